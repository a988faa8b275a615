// Stands in for the Infragistics WinForms gauge (Infragistics.UltraGauge.Resources): the event data
// and collections that the gauge sources in Infragistics/UltraGauge name.
using System;
using System.Collections.ObjectModel;

namespace Infragistics.UltraGauge.Resources
{
    /// <summary>A gauge was added to a control's gauges.</summary>
    internal class GaugeCollectionItemAddedEventArgs : EventArgs
    {
        public GaugeCollectionItemAddedEventArgs(Gauge gauge)
        {
            this.Gauge = gauge;
        }

        public Gauge Gauge { get; private set; }
    }

    /// <summary>The value of a marker has changed.</summary>
    public class MarkerEventArgs : EventArgs
    {
    }

    /// <summary>A value label is about to be drawn.</summary>
    public class RenderLabelEventArgs : EventArgs
    {
    }

    /// <summary>The mouse acted on a drawn part of a gauge.</summary>
    public class GaugePrimitiveMouseEventArgs : EventArgs
    {
    }

    /// <summary>A range of a scale changed.</summary>
    public class RangeEventArgs : EventArgs
    {
    }

    /// <summary>The gauges of a control; each one added is announced to the control.</summary>
    public class GaugeCollection : Collection<Gauge>
    {
        internal event GaugeCollectionItemAddedEventHandler ItemAdded;

        protected override void InsertItem(int index, Gauge item)
        {
            base.InsertItem(index, item);
            if (this.ItemAdded != null)
            {
                this.ItemAdded(this, new GaugeCollectionItemAddedEventArgs(item));
            }
        }
    }

    /// <summary>Effects of a control; the stand-in draws none.</summary>
    public class GaugeEffectCollection : Collection<object>
    {
    }

    /// <summary>Annotations of a control; the stand-in draws none.</summary>
    public class GaugeAnnotationCollection : Collection<object>
    {
    }
}
