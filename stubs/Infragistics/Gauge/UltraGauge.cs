// Stands in for the Infragistics WinForms gauge (Infragistics.Win.UltraWinGauge.UltraGauge): a
// control that draws its radial gauges with System.Drawing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Infragistics.UltraGauge.Resources;

namespace Infragistics.Win.UltraWinGauge
{
    /// <summary>Draws its gauges, one over the other, in its client area.</summary>
    public class UltraGauge : Control, IGaugeComponent
    {
        private readonly GaugeCollection gauges = new GaugeCollection();
        private readonly GaugeEffectCollection effects = new GaugeEffectCollection();
        private readonly GaugeAnnotationCollection annotations = new GaugeAnnotationCollection();

        public UltraGauge()
        {
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            this.gauges.ItemAdded += this.Gauges_ItemAdded;
        }

        public GaugeCollection Gauges
        {
            get { return this.gauges; }
        }

        #region IGaugeComponent

        string IGaugeComponent.Version
        {
            get { return typeof(UltraGauge).Assembly.GetName().Version.ToString(); }
        }

        SmoothingMode IGaugeComponent.SmoothingMode
        {
            get { return SmoothingMode.AntiAlias; }
        }

        TextRenderingHint IGaugeComponent.TextRenderingHint
        {
            get { return TextRenderingHint.AntiAlias; }
        }

        GaugeEffectCollection IGaugeComponent.Effects
        {
            get { return this.effects; }
        }

        GaugeAnnotationCollection IGaugeComponent.Annotations
        {
            get { return this.annotations; }
        }

        bool IGaugeComponent.DesignMode
        {
            get { return this.DesignMode; }
        }

        void IGaugeComponent.OnRenderLabel(RenderLabelEventArgs e)
        {
        }

        void IGaugeComponent.OnMarkerValueChanged(MarkerEventArgs e)
        {
            this.Invalidate();
        }

        #endregion

        private void Gauges_ItemAdded(object sender, GaugeCollectionItemAddedEventArgs e)
        {
            e.Gauge.Component = this;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            IGaugeComponent component = this;
            e.Graphics.SmoothingMode = component.SmoothingMode;
            e.Graphics.TextRenderingHint = component.TextRenderingHint;
            foreach (Gauge gauge in this.gauges)
            {
                gauge.Draw(e.Graphics, this.ClientRectangle);
            }
        }
    }
}
