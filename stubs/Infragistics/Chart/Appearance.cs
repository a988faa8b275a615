// Stands in for the Infragistics WinForms chart (Infragistics.UltraChart.Resources.Appearance):
// the setting objects of UltraChart that the designers fill and the chart reads when it draws.
using System.Collections.ObjectModel;
using System.Drawing;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Resources.Appearance
{
    /// <summary>The plot area and its six axes.</summary>
    public class ChartGridAppearance
    {
        private readonly AxisAppearance x = new AxisAppearance();
        private readonly AxisAppearance x2 = new AxisAppearance();
        private readonly AxisAppearance y = new AxisAppearance();
        private readonly AxisAppearance y2 = new AxisAppearance();
        private readonly AxisAppearance z = new AxisAppearance();
        private readonly AxisAppearance z2 = new AxisAppearance();

        public ChartGridAppearance()
        {
            this.PE = new PaintElement();
        }

        /// <summary>Background of the plot area.</summary>
        public Color BackColor { get; set; }

        public PaintElement PE { get; set; }

        public AxisAppearance X { get { return this.x; } }

        public AxisAppearance X2 { get { return this.x2; } }

        public AxisAppearance Y { get { return this.y; } }

        public AxisAppearance Y2 { get { return this.y2; } }

        /// <summary>Depth axis of three-dimensional charts; not drawn by the two-dimensional types.</summary>
        public AxisAppearance Z { get { return this.z; } }

        public AxisAppearance Z2 { get { return this.z2; } }
    }

    /// <summary>One axis: its band of labels, line, tick marks and grid lines.</summary>
    public class AxisAppearance
    {
        private readonly AxisLabelAppearance labels = new AxisLabelAppearance();
        private readonly GridlinesAppearance majorGridLines = new GridlinesAppearance();
        private readonly GridlinesAppearance minorGridLines = new GridlinesAppearance();
        private readonly AxisMargin margin = new AxisMargin();

        public AxisAppearance()
        {
            this.Extent = 30;
            this.LineThickness = 1;
            this.Visible = true;
            this.majorGridLines.Visible = true;
            this.majorGridLines.Color = Color.Gainsboro;
            this.minorGridLines.Color = Color.LightGray;
        }

        /// <summary>Pixels of the band that holds the axis labels.</summary>
        public int Extent { get; set; }

        public AxisLabelAppearance Labels { get { return this.labels; } }

        public int LineThickness { get; set; }

        public GridlinesAppearance MajorGridLines { get { return this.majorGridLines; } }

        public GridlinesAppearance MinorGridLines { get { return this.minorGridLines; } }

        public AxisMargin Margin { get { return this.margin; } }

        /// <summary>Data step between tick marks of a data-interval axis; the two tick styles used here compute their own.</summary>
        public double TickmarkInterval { get; set; }

        public AxisTickStyle TickmarkStyle { get; set; }

        public bool Visible { get; set; }
    }

    /// <summary>Labels of the items (or tick values) of an axis.</summary>
    public class AxisLabelAppearance
    {
        private readonly AxisLabelLayoutAppearance layout = new AxisLabelLayoutAppearance();
        private readonly AxisSeriesLabelAppearance seriesLabels = new AxisSeriesLabelAppearance();
        private AxisItemLabelFormat itemFormat;

        public AxisLabelAppearance()
        {
            this.FontColor = Color.Black;
            this.ItemFormatString = "<ITEM_LABEL>";
            this.Visible = true;
        }

        /// <summary>Font of the labels; null takes the chart's font.</summary>
        public Font Font { get; set; }

        public Color FontColor { get; set; }

        public StringAlignment HorizontalAlign { get; set; }

        public StringAlignment VerticalAlign { get; set; }

        /// <summary>Text of each label: &lt;ITEM_LABEL[:format]&gt; and &lt;DATA_VALUE[:format]&gt; are replaced.</summary>
        public string ItemFormatString { get; set; }

        /// <summary>Sets <see cref="ItemFormatString"/> to the preset of the format.</summary>
        public AxisItemLabelFormat ItemFormat
        {
            get
            {
                return this.itemFormat;
            }
            set
            {
                this.itemFormat = value;
                this.ItemFormatString = value == AxisItemLabelFormat.DataValue ? "<DATA_VALUE:00.##>" : "<ITEM_LABEL>";
            }
        }

        public AxisLabelLayoutAppearance Layout { get { return this.layout; } }

        public TextOrientation Orientation { get; set; }

        /// <summary>Labels of the series; the stand-in labels one item per row.</summary>
        public AxisSeriesLabelAppearance SeriesLabels { get { return this.seriesLabels; } }

        public bool Visible { get; set; }
    }

    /// <summary>Labels of the series of an axis.</summary>
    public class AxisSeriesLabelAppearance
    {
        private readonly AxisLabelLayoutAppearance layout = new AxisLabelLayoutAppearance();

        public Font Font { get; set; }

        public Color FontColor { get; set; }

        public string FormatString { get; set; }

        public StringAlignment HorizontalAlign { get; set; }

        public StringAlignment VerticalAlign { get; set; }

        public TextOrientation Orientation { get; set; }

        public AxisLabelLayoutAppearance Layout { get { return this.layout; } }
    }

    /// <summary>Layout of a band of labels.</summary>
    public class AxisLabelLayoutAppearance
    {
        /// <summary>Labels that would overlap are thinned out.</summary>
        public AxisLabelLayoutBehaviors Behavior { get; set; }

        /// <summary>Pixels between the axis line and its labels.</summary>
        public int Padding { get; set; }
    }

    /// <summary>Grid lines drawn across the plot area at the ticks of an axis.</summary>
    public class GridlinesAppearance
    {
        public GridlinesAppearance()
        {
            this.AlphaLevel = 255;
        }

        public byte AlphaLevel { get; set; }

        public Color Color { get; set; }

        public LineDrawStyle DrawStyle { get; set; }

        public bool Visible { get; set; }
    }

    /// <summary>Room left at the ends of an axis.</summary>
    public class AxisMargin
    {
        private readonly AxisMarginAppearance far = new AxisMarginAppearance();

        /// <summary>The end of the axis away from the origin.</summary>
        public AxisMarginAppearance Far { get { return this.far; } }
    }

    public class AxisMarginAppearance
    {
        /// <summary>Percent of the axis length left empty.</summary>
        public double Value { get; set; }
    }

    /// <summary>Colours of the data items, spread from <see cref="ColorBegin"/> to <see cref="ColorEnd"/>.</summary>
    public class ColorAppearance
    {
        public ColorAppearance()
        {
            this.AlphaLevel = 255;
            this.ColorBegin = Color.SteelBlue;
            this.ColorEnd = Color.DarkOrange;
        }

        public byte AlphaLevel { get; set; }

        public Color ColorBegin { get; set; }

        public Color ColorEnd { get; set; }

        public ColorModels ModelStyle { get; set; }
    }

    /// <summary>Effects applied to the data items as they are drawn.</summary>
    public class EffectsAppearance
    {
        private readonly Collection<ChartEffect> effects = new Collection<ChartEffect>();

        public Collection<ChartEffect> Effects { get { return this.effects; } }
    }

    /// <summary>An effect applied to the data items.</summary>
    public abstract class ChartEffect
    {
    }

    /// <summary>Fills each item with a gradient from a lighter shade to its colour.</summary>
    public class GradientEffect : ChartEffect
    {
        public GradientStyle Style { get; set; }
    }

    /// <summary>Draws a shadow behind each item, cast towards <see cref="Angle"/>.</summary>
    public class ShadowEffect : ChartEffect
    {
        public ShadowEffect()
        {
            this.Angle = 45;
            this.Color = Color.Gray;
        }

        /// <summary>Degrees, clockwise from the right.</summary>
        public int Angle { get; set; }

        public Color Color { get; set; }
    }

    /// <summary>The legend; it is not shown by the charts of this stand-in.</summary>
    public class LegendAppearance
    {
        public Color BorderColor { get; set; }

        public LegendLocation Location { get; set; }

        public int SpanPercentage { get; set; }
    }

    /// <summary>A title at one side of the chart.</summary>
    public class TitleAppearance
    {
        public TitleAppearance()
        {
            this.Text = string.Empty;
            this.Visible = true;
        }

        /// <summary>Font of the title; null takes the chart's font.</summary>
        public Font Font { get; set; }

        public StringAlignment HorizontalAlign { get; set; }

        public string Text { get; set; }

        public bool Visible { get; set; }
    }

    /// <summary>Colours of an item under the mouse; the stand-in shows no tooltips.</summary>
    public class TooltipsAppearance
    {
        public Color HighlightFillColor { get; set; }

        public Color HighlightOutlineColor { get; set; }
    }

    /// <summary>How the bound table is read.</summary>
    public class DataAppearance
    {
        /// <summary>When true the items take their colours by value column instead of by row.</summary>
        public bool SwapRowsAndColumns { get; set; }

        /// <summary>The first text or date column labels the rows either way.</summary>
        public bool UseRowLabelsColumn { get; set; }

        /// <summary>When true the value axis always includes zero.</summary>
        public bool ZeroAligned { get; set; }
    }

    public class LineChartAppearance
    {
        public LineChartAppearance()
        {
            this.TreatDateTimeAsString = true;
        }

        /// <summary>When false and the rows are labelled by dates, the points are spaced by time.</summary>
        public bool TreatDateTimeAsString { get; set; }
    }

    public class PieChartAppearance
    {
        private readonly PieLabelAppearance labels = new PieLabelAppearance();

        /// <summary>When true every slice is moved out from the centre.</summary>
        public bool BreakAllSlices { get; set; }

        /// <summary>How far broken slices move out, in percent of the radius.</summary>
        public int BreakDistancePercentage { get; set; }

        public PieLabelAppearance Labels { get { return this.labels; } }
    }

    /// <summary>Labels of the pie slices.</summary>
    public class PieLabelAppearance
    {
        private PieLabelFormat format;

        public PieLabelAppearance()
        {
            this.Format = PieLabelFormat.PercentageOfSeriesSum;
        }

        /// <summary>Sets <see cref="FormatString"/> to the preset of the format.</summary>
        public PieLabelFormat Format
        {
            get
            {
                return this.format;
            }
            set
            {
                this.format = value;
                this.FormatString = value == PieLabelFormat.LabelAndDataValue ? "<ITEM_LABEL>: <DATA_VALUE:#0.##>" : "<PERCENT_VALUE:#0.00>%";
            }
        }

        /// <summary>Text of each slice label: &lt;ITEM_LABEL&gt;, &lt;DATA_VALUE[:format]&gt; and &lt;PERCENT_VALUE[:format]&gt; are replaced.</summary>
        public string FormatString { get; set; }
    }

    /// <summary>The border around the control.</summary>
    public class BorderAppearance
    {
        public BorderAppearance()
        {
            this.Color = Color.Gray;
        }

        public Color Color { get; set; }
    }

    /// <summary>A fill; the type None leaves the area to the owner's colour.</summary>
    public class PaintElement
    {
        public PaintElementType ElementType { get; set; }

        public Color Fill { get; set; }
    }

    /// <summary>Settings of one chart type; the chart draws from its own data, so binding the
    /// appearance to a chart keeps nothing.</summary>
    public abstract class ChartTypeAppearance
    {
        protected ChartTypeAppearance(IChartComponent component)
        {
        }

        public void SetComponent(IChartComponent component)
        {
        }

        /// <summary>True when a setting differs from its default; these types hold none.</summary>
        public virtual bool ShouldSerialize()
        {
            return false;
        }

        /// <summary>Puts the settings back to their defaults; these types hold none.</summary>
        public virtual void Reset()
        {
        }
    }

    public class SplineChart3DAppearance : ChartTypeAppearance
    {
        public SplineChart3DAppearance(IChartComponent component)
            : base(component)
        {
        }
    }

    public class SplineAreaChart3DAppearance : ChartTypeAppearance
    {
        public SplineAreaChart3DAppearance(IChartComponent component)
            : base(component)
        {
        }
    }
}
