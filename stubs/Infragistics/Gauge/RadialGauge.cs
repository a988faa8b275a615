// Stands in for the Infragistics WinForms gauge (Infragistics.UltraGauge.Resources): the radial
// gauge with its dial, scales, numeric axes, tick marks, labels and needles, drawn with
// System.Drawing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace Infragistics.UltraGauge.Resources
{
    /// <summary>A gauge shown by a gauge control.</summary>
    public abstract class Gauge
    {
        /// <summary>The control that shows the gauge; set when the gauge is added to it.</summary>
        internal IGaugeComponent Component { get; set; }

        internal abstract void Draw(Graphics g, Rectangle bounds);
    }

    /// <summary>
    /// A round dial with scales around its centre: angles are in degrees clockwise from the right
    /// (270 is the top), extents in percent of the dial's radius.
    /// </summary>
    public class RadialGauge : Gauge
    {
        private readonly RadialGaugeDial dial = new RadialGaugeDial();
        private readonly RadialGaugeDial overDial = new RadialGaugeDial();
        private readonly RadialGaugeScaleCollection scales;

        public RadialGauge()
        {
            this.scales = new RadialGaugeScaleCollection(this);
        }

        /// <summary>The face drawn under the scales.</summary>
        public RadialGaugeDial Dial { get { return this.dial; } }

        /// <summary>The glass drawn over the scales and needles.</summary>
        public RadialGaugeDial OverDial { get { return this.overDial; } }

        public RadialGaugeScaleCollection Scales { get { return this.scales; } }

        internal override void Draw(Graphics g, Rectangle bounds)
        {
            float size = Math.Min(bounds.Width, bounds.Height) - 2;
            if (size < 4)
            {
                return;
            }
            RectangleF face = new RectangleF(bounds.X + (bounds.Width - size) / 2, bounds.Y + (bounds.Height - size) / 2, size, size);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(face);
                this.dial.BrushElements.Fill(g, path, face);
                this.dial.StrokeElement.Draw(g, path, face);
                PointF centre = new PointF(face.X + size / 2, face.Y + size / 2);
                float radius = size / 2;
                foreach (RadialGaugeScale scale in this.scales)
                {
                    scale.DrawScale(g, centre, radius, face);
                }
                foreach (RadialGaugeScale scale in this.scales)
                {
                    scale.DrawMarkers(g, centre, radius, face);
                }
                this.overDial.BrushElements.Fill(g, path, face);
            }
        }
    }

    /// <summary>The face or glass of a radial gauge.</summary>
    public class RadialGaugeDial
    {
        private readonly BrushElementCollection brushElements = new BrushElementCollection();
        private readonly StrokeElement strokeElement = new StrokeElement();

        public BrushElementCollection BrushElements { get { return this.brushElements; } }

        public StrokeElement StrokeElement { get { return this.strokeElement; } }
    }

    public class RadialGaugeScaleCollection : Collection<RadialGaugeScale>
    {
        private readonly RadialGauge gauge;

        internal RadialGaugeScaleCollection(RadialGauge gauge)
        {
            this.gauge = gauge;
        }

        protected override void InsertItem(int index, RadialGaugeScale item)
        {
            item.Gauge = this.gauge;
            base.InsertItem(index, item);
        }
    }

    /// <summary>A value range laid around the dial from <see cref="StartAngle"/> to <see cref="EndAngle"/>.</summary>
    public class RadialGaugeScale : IHaveAxis
    {
        private readonly Collection<Axis> axes = new Collection<Axis>();
        private readonly RadialGaugeLabelAppearance labels = new RadialGaugeLabelAppearance();
        private readonly RadialGaugeTickmarkAppearance majorTickmarks = new RadialGaugeTickmarkAppearance();
        private readonly RadialGaugeTickmarkAppearance minorTickmarks = new RadialGaugeTickmarkAppearance();
        private readonly RadialGaugeMarkerCollection markers;

        public RadialGaugeScale()
        {
            this.markers = new RadialGaugeMarkerCollection(this);
            this.StartAngle = 135;
            this.EndAngle = 405;
        }

        internal RadialGauge Gauge { get; set; }

        /// <summary>The axis that maps values to angles; the first one is used.</summary>
        public Collection<Axis> Axes { get { return this.axes; } }

        public double StartAngle { get; set; }

        public double EndAngle { get; set; }

        public string Key { get; set; }

        public RadialGaugeLabelAppearance Labels { get { return this.labels; } }

        public RadialGaugeTickmarkAppearance MajorTickmarks { get { return this.majorTickmarks; } }

        public RadialGaugeTickmarkAppearance MinorTickmarks { get { return this.minorTickmarks; } }

        public RadialGaugeMarkerCollection Markers { get { return this.markers; } }

        public Axis GetAxis()
        {
            return this.axes.Count > 0 ? this.axes[0] : null;
        }

        /// <summary>The angle of <paramref name="value"/> in degrees.</summary>
        internal double AngleOf(double value)
        {
            Axis axis = this.GetAxis();
            double fraction = axis == null ? 0 : axis.Fraction(value);
            return this.StartAngle + (this.EndAngle - this.StartAngle) * fraction;
        }

        internal static PointF At(PointF centre, float distance, double angle)
        {
            double rad = angle * Math.PI / 180;
            return new PointF(centre.X + (float)(Math.Cos(rad) * distance), centre.Y + (float)(Math.Sin(rad) * distance));
        }

        /// <summary>Draws the minor and major tick marks and the value labels.</summary>
        internal void DrawScale(Graphics g, PointF centre, float radius, RectangleF face)
        {
            Axis axis = this.GetAxis();
            if (axis == null)
            {
                return;
            }
            double interval = axis.Interval();
            if (this.minorTickmarks.Frequency > 0 && this.minorTickmarks.BrushElements.Count > 0)
            {
                this.DrawTickmarks(g, this.minorTickmarks, axis.Values(interval * this.minorTickmarks.Frequency), centre, radius, face);
            }
            List<double> majors = axis.Values(interval);
            this.DrawTickmarks(g, this.majorTickmarks, majors, centre, radius, face);
            if (this.labels.BrushElements.Count == 0)
            {
                return;
            }
            using (Font font = this.labels.Font == null ? null : (Font)this.labels.Font.Clone())
            using (Brush brush = this.labels.BrushElements[0].CreateBrush(face))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                for (int i = this.labels.PostInitial; i < majors.Count; i++)
                {
                    string labelText = majors[i].ToString("0.##", CultureInfo.CurrentCulture);
                    double angle = this.AngleOf(majors[i]);
                    PointF at = At(centre, radius * this.labels.Extent / 100f, angle);
                    GraphicsState state = g.Save();
                    g.TranslateTransform(at.X, at.Y);
                    if (this.labels.Orientation != RadialLabelOrientation.Horizontal)
                    {
                        g.RotateTransform((float)(this.labels.Orientation == RadialLabelOrientation.Angular ? angle + 90 : angle));
                    }
                    g.DrawString(labelText, font ?? SystemFonts.DefaultFont, brush, PointF.Empty, format);
                    g.Restore(state);
                }
            }
        }

        private void DrawTickmarks(Graphics g, RadialGaugeTickmarkAppearance tickmarks, List<double> values, PointF centre, float radius, RectangleF face)
        {
            if (tickmarks.BrushElements.Count == 0)
            {
                return;
            }
            foreach (double value in values)
            {
                double angle = this.AngleOf(value);
                using (GraphicsPath path = Spoke(centre, radius, angle, new float[] { tickmarks.StartExtent, tickmarks.EndExtent }, new float[] { tickmarks.EndWidth, tickmarks.EndWidth }))
                {
                    RectangleF bounds = path.GetBounds();
                    tickmarks.BrushElements.Fill(g, path, bounds);
                    tickmarks.StrokeElement.Draw(g, path, bounds);
                }
            }
        }

        internal void DrawMarkers(Graphics g, PointF centre, float radius, RectangleF face)
        {
            foreach (RadialGaugeMarker marker in this.markers)
            {
                marker.Draw(g, centre, radius, this.AngleOf(marker.Value));
            }
        }

        /// <summary>
        /// A shape along the ray at <paramref name="angle"/>: at each extent (percent of the
        /// radius) it is as wide as the matching width (pixels).
        /// </summary>
        internal static GraphicsPath Spoke(PointF centre, float radius, double angle, float[] extents, float[] widths)
        {
            double rad = angle * Math.PI / 180;
            PointF across = new PointF((float)-Math.Sin(rad), (float)Math.Cos(rad));
            PointF[] points = new PointF[extents.Length * 2];
            for (int i = 0; i < extents.Length; i++)
            {
                PointF at = At(centre, radius * extents[i] / 100f, angle);
                float half = Math.Max(0.5f, widths[i] / 2);
                points[i] = new PointF(at.X + across.X * half, at.Y + across.Y * half);
                points[points.Length - 1 - i] = new PointF(at.X - across.X * half, at.Y - across.Y * half);
            }
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(points);
            return path;
        }
    }

    /// <summary>Value labels of a scale.</summary>
    public class RadialGaugeLabelAppearance
    {
        private readonly BrushElementCollection brushElements = new BrushElementCollection();

        public RadialGaugeLabelAppearance()
        {
            this.Extent = 70;
        }

        /// <summary>The first element's brush paints the text.</summary>
        public BrushElementCollection BrushElements { get { return this.brushElements; } }

        /// <summary>Distance of the labels from the centre, in percent of the radius.</summary>
        public float Extent { get; set; }

        public Font Font { get; set; }

        public RadialLabelOrientation Orientation { get; set; }

        /// <summary>How many labels at the start of the scale are left out.</summary>
        public int PostInitial { get; set; }

        /// <summary>Widest a label may grow, in percent; labels here are drawn at their font size.</summary>
        public float SpanMaximum { get; set; }
    }

    /// <summary>Tick marks of a scale.</summary>
    public class RadialGaugeTickmarkAppearance
    {
        private readonly BrushElementCollection brushElements = new BrushElementCollection();
        private readonly StrokeElement strokeElement = new StrokeElement();

        public BrushElementCollection BrushElements { get { return this.brushElements; } }

        public StrokeElement StrokeElement { get { return this.strokeElement; } }

        /// <summary>Inner end of each mark, in percent of the radius.</summary>
        public float StartExtent { get; set; }

        /// <summary>Outer end of each mark, in percent of the radius.</summary>
        public float EndExtent { get; set; }

        /// <summary>Width of each mark in pixels.</summary>
        public float EndWidth { get; set; }

        /// <summary>For minor marks, their step as a share of the axis interval (0.2 puts four between majors).</summary>
        public double Frequency { get; set; }
    }

    /// <summary>Maps the values of a scale to the share of its sweep.</summary>
    public abstract class Axis
    {
        internal abstract double Fraction(double value);

        /// <summary>The step between major tick marks.</summary>
        internal abstract double Interval();

        /// <summary>The values from the start to the end of the axis at <paramref name="step"/>.</summary>
        internal abstract List<double> Values(double step);
    }

    /// <summary>An axis from 0 to <see cref="EndValue"/>.</summary>
    public class NumericAxis : Axis
    {
        public NumericAxis()
        {
            this.EndValue = 100;
        }

        public double EndValue { get; set; }

        /// <summary>The step between major tick marks; 0 picks a round step giving about twelve.</summary>
        public double TickmarkInterval { get; set; }

        internal override double Fraction(double value)
        {
            // Not clamped: on a scale that sweeps a full circle a value past the end goes on round
            // (hour 14.5 of a 12-hour scale points at half past two).
            return this.EndValue == 0 ? 0 : value / this.EndValue;
        }

        internal override double Interval()
        {
            if (this.TickmarkInterval > 0)
            {
                return this.TickmarkInterval;
            }
            double raw = Math.Abs(this.EndValue) / 12;
            if (raw <= 0)
            {
                return 1;
            }
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double fraction = raw / magnitude;
            return (fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10) * magnitude;
        }

        internal override List<double> Values(double step)
        {
            List<double> values = new List<double>();
            for (int i = 0; step > 0 && i * step <= this.EndValue + step / 1000; i++)
            {
                values.Add(i * step);
            }
            return values;
        }
    }

    public class RadialGaugeMarkerCollection : Collection<RadialGaugeMarker>
    {
        private readonly RadialGaugeScale scale;

        internal RadialGaugeMarkerCollection(RadialGaugeScale scale)
        {
            this.scale = scale;
        }

        protected override void InsertItem(int index, RadialGaugeMarker item)
        {
            item.Scale = this.scale;
            base.InsertItem(index, item);
        }
    }

    /// <summary>Something that points at a value of a scale.</summary>
    public abstract class RadialGaugeMarker
    {
        private double value;

        internal RadialGaugeScale Scale { get; set; }

        /// <summary>The value pointed at; a change redraws the control.</summary>
        public double Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
                if (this.Scale != null && this.Scale.Gauge != null && this.Scale.Gauge.Component != null)
                {
                    this.Scale.Gauge.Component.OnMarkerValueChanged(new MarkerEventArgs());
                }
            }
        }

        internal abstract void Draw(Graphics g, PointF centre, float radius, double angle);
    }

    /// <summary>
    /// A needle from the centre: at its start (the centre), mid and end extents it is as wide as
    /// the matching width, in pixels or percent of the radius; its anchors are hubs over and under it.
    /// </summary>
    public class RadialGaugeNeedle : RadialGaugeMarker
    {
        private readonly BrushElementCollection brushElements = new BrushElementCollection();
        private readonly StrokeElement strokeElement = new StrokeElement();
        private readonly NeedleAnchor anchor = new NeedleAnchor();
        private readonly NeedleAnchor backAnchor = new NeedleAnchor();

        public NeedleAnchor Anchor { get { return this.anchor; } }

        public NeedleAnchor BackAnchor { get { return this.backAnchor; } }

        public BrushElementCollection BrushElements { get { return this.brushElements; } }

        public StrokeElement StrokeElement { get { return this.strokeElement; } }

        public float StartWidth { get; set; }

        public float MidWidth { get; set; }

        public float MidExtent { get; set; }

        public float EndExtent { get; set; }

        public float EndWidth { get; set; }

        public Measure WidthMeasure { get; set; }

        internal override void Draw(Graphics g, PointF centre, float radius, double angle)
        {
            float scale = this.WidthMeasure == Measure.Percent ? radius / 100f : 1f;
            this.DrawAnchor(g, this.backAnchor, centre);
            using (GraphicsPath path = RadialGaugeScale.Spoke(centre, radius, angle,
                new float[] { 0, this.MidExtent, this.EndExtent },
                new float[] { this.StartWidth * scale, this.MidWidth * scale, this.EndWidth * scale }))
            {
                RectangleF bounds = path.GetBounds();
                this.brushElements.Fill(g, path, bounds);
                this.strokeElement.Draw(g, path, bounds);
            }
            this.DrawAnchor(g, this.anchor, centre);
        }

        /// <summary>A hub at the centre, in the needle's brush and outline.</summary>
        private void DrawAnchor(Graphics g, NeedleAnchor hub, PointF centre)
        {
            if (hub.Radius <= 0)
            {
                return;
            }
            RectangleF bounds = new RectangleF(centre.X - hub.Radius, centre.Y - hub.Radius, 2 * hub.Radius, 2 * hub.Radius);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(bounds);
                this.brushElements.Fill(g, path, bounds);
                this.strokeElement.Draw(g, path, bounds);
            }
        }
    }

    /// <summary>A round hub of a needle.</summary>
    public class NeedleAnchor
    {
        /// <summary>Radius in pixels.</summary>
        public float Radius { get; set; }
    }
}
