// Stands in for Microsoft's Composite UI Application Block (CAB): marks a view class as a smart
// part (a view shown in the shell's panes).
using System;

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class SmartPartAttribute : Attribute
    {
    }
}
