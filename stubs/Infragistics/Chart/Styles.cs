// Stands in for the Infragistics WinForms chart (Infragistics.UltraChart.Shared.Styles): the
// enumerations the chart's settings take, and the style of the text shown for invalid data.
using System.Drawing;

namespace Infragistics.UltraChart.Shared.Styles
{
    /// <summary>Kind of chart drawn.</summary>
    public enum ChartType
    {
        ColumnChart,
        BarChart,
        LineChart,
        PieChart
    }

    /// <summary>How a paint element fills its area.</summary>
    public enum PaintElementType
    {
        None
    }

    /// <summary>How axis labels that would overlap are laid out.</summary>
    public enum AxisLabelLayoutBehaviors
    {
        Auto
    }

    /// <summary>Direction in which text runs.</summary>
    public enum TextOrientation
    {
        Horizontal,
        VerticalLeftFacing
    }

    /// <summary>Dash pattern of a grid line.</summary>
    public enum LineDrawStyle
    {
        Solid,
        DashDot
    }

    /// <summary>How the tick marks of a value axis are spaced.</summary>
    public enum AxisTickStyle
    {
        /// <summary>Round steps chosen for the axis length.</summary>
        Smart,
        /// <summary>A tick at every tenth of the data range.</summary>
        Percentage
    }

    /// <summary>Preset text of axis labels.</summary>
    public enum AxisItemLabelFormat
    {
        ItemLabel,
        DataValue
    }

    /// <summary>How the colours of the data items are chosen.</summary>
    public enum ColorModels
    {
        CustomLinear,
        LinearGradient
    }

    /// <summary>Direction of the gradient effect.</summary>
    public enum GradientStyle
    {
        Diagonal
    }

    /// <summary>Where the legend sits.</summary>
    public enum LegendLocation
    {
        Bottom
    }

    /// <summary>Preset text of pie slice labels.</summary>
    public enum PieLabelFormat
    {
        LabelAndDataValue,
        PercentageOfSeriesSum
    }

    /// <summary>What part of the chart must be drawn anew.</summary>
    public enum CacheLevel
    {
        LayerLevelCache
    }

    /// <summary>Font, colour and placing of a text block.</summary>
    public class LabelStyle
    {
        public LabelStyle()
        {
            this.FontColor = Color.Black;
            this.FontSizeBestFit = true;
            this.HorizontalAlign = StringAlignment.Center;
            this.VerticalAlign = StringAlignment.Center;
        }

        /// <summary>Font of the text; null takes the control's font.</summary>
        public Font Font { get; set; }

        public Color FontColor { get; set; }

        /// <summary>When true the font is made smaller until the text fits.</summary>
        public bool FontSizeBestFit { get; set; }

        public StringAlignment HorizontalAlign { get; set; }

        public StringAlignment VerticalAlign { get; set; }

        /// <summary>Pixels the text is moved down.</summary>
        public int Dy { get; set; }
    }
}
