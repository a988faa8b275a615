// Stands in for Microsoft's Composite UI Application Block (CAB): marks a constructor parameter or
// a property that the work item fills with itself, a service or an item of the asked type.
using System;

namespace Microsoft.Practices.CompositeUI
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property)]
    public sealed class ServiceDependencyAttribute : Attribute
    {
    }
}
