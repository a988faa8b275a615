// Stands in for the Infragistics WinForms gauge (Infragistics.UltraGauge.Resources): the brush
// elements that fill and outline the parts of a gauge.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
    /// <summary>A fill for a part of a gauge, placed in <see cref="RelativeBounds"/> of the part when they are set.</summary>
    public abstract class BrushElement
    {
        /// <summary>Where the element fills, relative to the part; empty fills the whole part.</summary>
        public Rectangle RelativeBounds { get; set; }

        /// <summary>Whether <see cref="RelativeBounds"/> is in pixels or in percent of the part.</summary>
        public Measure RelativeBoundsMeasure { get; set; }

        /// <summary>Fills <paramref name="path"/>, the shape of a part lying in <paramref name="bounds"/>, moved into the element's relative bounds.</summary>
        internal void Fill(Graphics g, GraphicsPath path, RectangleF bounds)
        {
            RectangleF target = bounds;
            if (!this.RelativeBounds.IsEmpty)
            {
                Rectangle r = this.RelativeBounds;
                target = this.RelativeBoundsMeasure == Measure.Percent
                    ? new RectangleF(bounds.X + bounds.Width * r.X / 100f, bounds.Y + bounds.Height * r.Y / 100f, bounds.Width * r.Width / 100f, bounds.Height * r.Height / 100f)
                    : new RectangleF(bounds.X + r.X, bounds.Y + r.Y, r.Width, r.Height);
            }
            using (GraphicsPath shape = (GraphicsPath)path.Clone())
            {
                if (target != bounds && bounds.Width > 0 && bounds.Height > 0)
                {
                    using (Matrix matrix = new Matrix())
                    {
                        matrix.Translate(target.X, target.Y);
                        matrix.Scale(target.Width / bounds.Width, target.Height / bounds.Height);
                        matrix.Translate(-bounds.X, -bounds.Y);
                        shape.Transform(matrix);
                    }
                }
                this.FillShape(g, shape, target);
            }
        }

        internal virtual void FillShape(Graphics g, GraphicsPath shape, RectangleF bounds)
        {
            using (Brush brush = this.CreateBrush(bounds))
            {
                g.FillPath(brush, shape);
            }
        }

        /// <summary>A brush that paints this element over <paramref name="bounds"/>.</summary>
        internal abstract Brush CreateBrush(RectangleF bounds);

        /// <summary>Keeps a brush rectangle at least a pixel wide and high.</summary>
        internal static RectangleF NonEmpty(RectangleF bounds)
        {
            return new RectangleF(bounds.X, bounds.Y, Math.Max(1, bounds.Width), Math.Max(1, bounds.Height));
        }
    }

    public class BrushElementCollection : Collection<BrushElement>
    {
        /// <summary>Fills the shape with each element in turn.</summary>
        internal void Fill(Graphics g, GraphicsPath path, RectangleF bounds)
        {
            foreach (BrushElement element in this)
            {
                element.Fill(g, path, bounds);
            }
        }
    }

    /// <summary>Elements filled one over the other.</summary>
    public class BrushElementGroup : BrushElement
    {
        private readonly BrushElementCollection brushElements = new BrushElementCollection();

        public BrushElementCollection BrushElements
        {
            get { return this.brushElements; }
        }

        internal override void FillShape(Graphics g, GraphicsPath shape, RectangleF bounds)
        {
            this.brushElements.Fill(g, shape, bounds);
        }

        /// <summary>The brush of the first element, or a transparent one.</summary>
        internal override Brush CreateBrush(RectangleF bounds)
        {
            return this.brushElements.Count > 0 ? this.brushElements[0].CreateBrush(bounds) : new SolidBrush(Color.Transparent);
        }
    }

    public class SolidFillBrushElement : BrushElement
    {
        public Color Color { get; set; }

        internal override Brush CreateBrush(RectangleF bounds)
        {
            return new SolidBrush(this.Color);
        }
    }

    /// <summary>A gradient from <see cref="StartColor"/> to <see cref="EndColor"/>.</summary>
    public class SimpleGradientBrushElement : BrushElement
    {
        public Color StartColor { get; set; }

        public Color EndColor { get; set; }

        public Gradient GradientStyle { get; set; }

        internal override Brush CreateBrush(RectangleF bounds)
        {
            bounds = NonEmpty(bounds);
            switch (this.GradientStyle)
            {
                case Gradient.Circular:
                case Gradient.Elliptical:
                case Gradient.Rectangular:
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        if (this.GradientStyle == Gradient.Rectangular)
                        {
                            path.AddRectangle(bounds);
                        }
                        else
                        {
                            path.AddEllipse(bounds);
                        }
                        PathGradientBrush radial = new PathGradientBrush(path);
                        radial.CenterColor = this.StartColor;
                        radial.SurroundColors = new Color[] { this.EndColor };
                        return radial;
                    }
            }
            LinearGradientMode mode = this.GradientStyle == Gradient.Vertical || this.GradientStyle == Gradient.VerticalBump ? LinearGradientMode.Vertical
                : this.GradientStyle == Gradient.BackwardDiagonal ? LinearGradientMode.BackwardDiagonal
                : this.GradientStyle == Gradient.ForwardDiagonal ? LinearGradientMode.ForwardDiagonal
                : LinearGradientMode.Horizontal;
            LinearGradientBrush linear = new LinearGradientBrush(RectangleF.Inflate(bounds, 1, 1), this.StartColor, this.EndColor, mode);
            if (this.GradientStyle == Gradient.HorizontalBump || this.GradientStyle == Gradient.VerticalBump)
            {
                linear.SetBlendTriangularShape(0.5f);
            }
            return linear;
        }
    }

    /// <summary>A colour of a multi-stop gradient at <see cref="Stop"/> (0 at the rim, 1 at the centre).</summary>
    public class ColorStop
    {
        public Color Color { get; set; }

        public float Stop { get; set; }
    }

    public class ColorStopCollection : Collection<ColorStop>
    {
    }

    /// <summary>An elliptical gradient through several colour stops, from the rim to <see cref="CenterPoint"/>.</summary>
    public class MultiStopRadialGradientBrushElement : BrushElement
    {
        private readonly ColorStopCollection colorStops = new ColorStopCollection();

        public MultiStopRadialGradientBrushElement()
        {
            this.CenterPoint = new PointF(50, 50);
        }

        /// <summary>Centre of the gradient in percent of the filled area.</summary>
        public PointF CenterPoint { get; set; }

        /// <summary>Share of the area (0 to 1 on each axis) that takes the centre colour.</summary>
        public PointF FocusScales { get; set; }

        public ColorStopCollection ColorStops
        {
            get { return this.colorStops; }
        }

        internal override Brush CreateBrush(RectangleF bounds)
        {
            bounds = NonEmpty(bounds);
            List<ColorStop> stops = new List<ColorStop>(this.colorStops);
            stops.Sort((a, b) => a.Stop.CompareTo(b.Stop));
            if (stops.Count == 0)
            {
                return new SolidBrush(Color.Transparent);
            }
            PathGradientBrush brush;
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(bounds);
                brush = new PathGradientBrush(path);
            }
            brush.CenterPoint = new PointF(bounds.X + bounds.Width * this.CenterPoint.X / 100f, bounds.Y + bounds.Height * this.CenterPoint.Y / 100f);
            brush.FocusScales = this.FocusScales;
            // The blend runs from the rim (0) to the centre (1); the ends take the nearest stop's colour.
            List<Color> colors = new List<Color>();
            List<float> positions = new List<float>();
            if (stops[0].Stop > 0)
            {
                colors.Add(stops[0].Color);
                positions.Add(0);
            }
            foreach (ColorStop stop in stops)
            {
                colors.Add(stop.Color);
                positions.Add(Math.Max(0, Math.Min(1, stop.Stop)));
            }
            if (positions[positions.Count - 1] < 1)
            {
                colors.Add(stops[stops.Count - 1].Color);
                positions.Add(1);
            }
            if (colors.Count == 1)
            {
                colors.Add(colors[0]);
                positions.Add(1);
            }
            ColorBlend blend = new ColorBlend(colors.Count);
            blend.Colors = colors.ToArray();
            blend.Positions = positions.ToArray();
            brush.InterpolationColors = blend;
            return brush;
        }
    }

    /// <summary>The outline of a part, drawn with the brush of each element.</summary>
    public class StrokeElement
    {
        private readonly BrushElementCollection brushElements = new BrushElementCollection();

        public BrushElementCollection BrushElements
        {
            get { return this.brushElements; }
        }

        internal void Draw(Graphics g, GraphicsPath path, RectangleF bounds)
        {
            foreach (BrushElement element in this.brushElements)
            {
                using (Brush brush = element.CreateBrush(bounds))
                using (Pen pen = new Pen(brush, 1))
                {
                    g.DrawPath(pen, path);
                }
            }
        }
    }
}
