// Stands in for the ObjectBuilder of Microsoft's Composite UI Application Block (CAB): marks the
// constructor that the builder calls.
using System;

namespace Microsoft.Practices.ObjectBuilder
{
    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class InjectionConstructorAttribute : Attribute
    {
    }
}
