// Stands in for the ObjectBuilder of Microsoft's Composite UI Application Block (CAB): marks a
// constructor parameter or a property that gets a newly built object of its type.
using System;

namespace Microsoft.Practices.ObjectBuilder
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public sealed class CreateNewAttribute : Attribute
    {
    }
}
