// Stands in for the Infragistics WinForms chart: the types that the UltraChart.cs and
// ReverseHitTest.cs sources in Infragistics/Win/UltraWinChart build on.
using System;
using System.ComponentModel;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources
{
    /// <summary>A chart that its parts can ask to be drawn anew.</summary>
    public interface IChartComponent
    {
        void Invalidate(CacheLevel level);
    }

    /// <summary>Description of a property, named by its key in the chart's strings.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string key)
            : base(key)
        {
        }
    }
}

namespace Infragistics.UltraChart.Layout.Presets
{
    /// <summary>A control whose settings can be kept as a preset.</summary>
    public interface ISupportPresetSerialization
    {
    }
}

namespace Infragistics.UltraChart.Core.Primitives
{
    /// <summary>A shape the chart draws.</summary>
    public class Primitive
    {
    }
}

namespace Infragistics.Shared.Serialization
{
    /// <summary>How a property is written when settings are kept.</summary>
    public enum PersistenceMode
    {
        InnerProperty
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PersistenceModeAttribute : Attribute
    {
        public PersistenceModeAttribute(PersistenceMode mode)
        {
        }
    }
}
