// Stands in for the Infragistics WinForms chart (Infragistics.Win.UltraWinChart.UltraChart): draws
// the bound table as a column, bar, line or pie chart with System.Drawing.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.Win.UltraWinChart
{
    /// <summary>
    /// Reads a table the way the chart shows it (one item per row, labelled by the first text or
    /// date column, valued by the numeric columns) and draws it.
    /// </summary>
    internal sealed class ChartPainter
    {
        private static readonly Regex Token = new Regex("<(ITEM_LABEL|DATA_VALUE|PERCENT_VALUE)(?::([^>]*))?>");

        private readonly UltraChart chart;
        private readonly List<object> labels = new List<object>();
        private readonly List<string> valueColumns = new List<string>();
        private readonly List<double[]> values = new List<double[]>();
        private readonly bool dateLabels;
        private readonly bool integral = true;

        public ChartPainter(UltraChart chart, DataTable table)
        {
            this.chart = chart;
            if (table == null || table.Rows.Count == 0)
            {
                this.Problem = chart.EmptyChartText;
                return;
            }
            DataColumn labelColumn = null;
            List<DataColumn> numeric = new List<DataColumn>();
            foreach (DataColumn column in table.Columns)
            {
                if (IsNumeric(column.DataType))
                {
                    numeric.Add(column);
                    this.valueColumns.Add(column.ColumnName);
                    this.integral &= column.DataType != typeof(double) && column.DataType != typeof(float) && column.DataType != typeof(decimal);
                }
                else if (labelColumn == null)
                {
                    labelColumn = column;
                }
            }
            if (numeric.Count == 0)
            {
                this.Problem = "The data holds no numeric column to chart.";
                return;
            }
            this.dateLabels = labelColumn != null && labelColumn.DataType == typeof(DateTime);
            foreach (DataRow row in table.Rows)
            {
                object label = labelColumn == null ? (object)(this.labels.Count + 1) : row[labelColumn];
                this.labels.Add(label == DBNull.Value ? string.Empty : label);
                double[] rowValues = new double[numeric.Count];
                for (int i = 0; i < numeric.Count; i++)
                {
                    object value = row[numeric[i]];
                    rowValues[i] = value == DBNull.Value ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
                }
                this.values.Add(rowValues);
            }
            if (chart.ChartType == ChartType.PieChart && this.PieSum() <= 0)
            {
                this.Problem = "A pie chart needs positive values.";
            }
        }

        /// <summary>Why the data cannot be charted, or null.</summary>
        public string Problem { get; private set; }

        #region Invalid data

        /// <summary>Draws the invalid-data text in its label style.</summary>
        public void DrawInvalid(Graphics g, Rectangle bounds, ChartDataInvalidEventArgs e)
        {
            this.DrawFrame(g, bounds);
            LabelStyle style = e.LabelStyle;
            Rectangle area = Rectangle.Inflate(bounds, -5, -5);
            area.Y += style.Dy;
            area.Height -= style.Dy;
            Font font = style.Font ?? this.chart.Font;
            bool ownFont = false;
            while (style.FontSizeBestFit && font.SizeInPoints > 6 && g.MeasureString(e.Text ?? string.Empty, font, area.Width).Height > area.Height)
            {
                Font smaller = new Font(font.FontFamily, font.SizeInPoints - 1, font.Style);
                if (ownFont)
                {
                    font.Dispose();
                }
                font = smaller;
                ownFont = true;
            }
            using (SolidBrush brush = new SolidBrush(style.FontColor))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = style.HorizontalAlign;
                format.LineAlignment = style.VerticalAlign;
                g.DrawString(e.Text ?? string.Empty, font, brush, area, format);
            }
            if (ownFont)
            {
                font.Dispose();
            }
        }

        #endregion

        /// <summary>Draws the frame, the titles and the chart of the chart type.</summary>
        public void Draw(Graphics g, Rectangle bounds)
        {
            this.DrawFrame(g, bounds);
            Rectangle area = this.DrawTitles(g, Rectangle.Inflate(bounds, -5, -5));
            if (area.Width < 10 || area.Height < 10)
            {
                return;
            }
            switch (this.chart.ChartType)
            {
                case ChartType.PieChart:
                    this.DrawPie(g, area);
                    break;
                // Every chart type other than PieChart comes here, and this method draws lines
                // only for LineChart and draws columns or bars for every other type. Area, scatter
                // and other chart types therefore appear as columns in this stub, unlike
                // UltraChart, which draws each chart type in its own form.
                default:
                    this.DrawAxisChart(g, area);
                    break;
            }
        }

        private void DrawFrame(Graphics g, Rectangle bounds)
        {
            using (SolidBrush back = new SolidBrush(this.chart.BackColor))
            {
                g.FillRectangle(back, bounds);
            }
            using (Pen pen = new Pen(this.chart.Border.Color))
            {
                g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
        }

        /// <summary>Draws the top, bottom and left titles and returns the area left between them.</summary>
        private Rectangle DrawTitles(Graphics g, Rectangle area)
        {
            TitleAppearance top = this.chart.TitleTop;
            if (top.Visible && !string.IsNullOrEmpty(top.Text))
            {
                Font font = top.Font ?? this.chart.Font;
                int height = (int)Math.Ceiling(g.MeasureString(top.Text, font, area.Width).Height);
                DrawText(g, top.Text, font, Color.Black, new RectangleF(area.X, area.Y, area.Width, height), top.HorizontalAlign, StringAlignment.Near, TextOrientation.Horizontal);
                area = new Rectangle(area.X, area.Y + height + 4, area.Width, area.Height - height - 4);
            }
            TitleAppearance bottom = this.chart.TitleBottom;
            if (bottom.Visible && !string.IsNullOrEmpty(bottom.Text))
            {
                Font font = bottom.Font ?? this.chart.Font;
                int height = (int)Math.Ceiling(g.MeasureString(bottom.Text, font, area.Width).Height);
                DrawText(g, bottom.Text, font, Color.Black, new RectangleF(area.X, area.Bottom - height, area.Width, height), bottom.HorizontalAlign, StringAlignment.Far, TextOrientation.Horizontal);
                area.Height -= height + 4;
            }
            TitleAppearance left = this.chart.TitleLeft;
            if (left.Visible && !string.IsNullOrEmpty(left.Text))
            {
                Font font = left.Font ?? this.chart.Font;
                int width = (int)Math.Ceiling(g.MeasureString(left.Text, font, area.Height).Height);
                DrawText(g, left.Text, font, Color.Black, new RectangleF(area.X, area.Y, width, area.Height), left.HorizontalAlign, StringAlignment.Near, TextOrientation.VerticalLeftFacing);
                area = new Rectangle(area.X + width + 4, area.Y, area.Width - width - 4, area.Height);
            }
            return area;
        }

        #region Column, bar and line charts

        /// <summary>
        /// Column and line charts put the rows along X and the values up Y; bar charts put the
        /// rows down Y and the values along X.
        /// </summary>
        private void DrawAxisChart(Graphics g, Rectangle area)
        {
            bool bars = this.chart.ChartType == ChartType.BarChart;
            AxisAppearance x = this.chart.Axis.X;
            AxisAppearance y = this.chart.Axis.Y;
            AxisAppearance valueAxis = bars ? x : y;
            AxisAppearance itemAxis = bars ? y : x;
            int bottomBand = x.Visible ? x.Extent : 0;
            int leftBand = y.Visible ? y.Extent : 0;
            Rectangle plot = new Rectangle(area.X + leftBand, area.Y, Math.Max(1, area.Width - leftBand - 4), Math.Max(1, area.Height - bottomBand));
            Color plotBack = this.chart.Axis.BackColor;
            if (plotBack.A > 0)
            {
                using (SolidBrush brush = new SolidBrush(plotBack))
                {
                    g.FillRectangle(brush, plot);
                }
            }

            // The value axis runs from its origin (bottom or left) to its far end, less the far margin.
            float valueLength = (bars ? plot.Width : plot.Height) * (float)(1 - valueAxis.Margin.Far.Value / 100);
            double min = double.MaxValue, max = double.MinValue;
            foreach (double[] row in this.values)
            {
                foreach (double v in row)
                {
                    min = Math.Min(min, v);
                    max = Math.Max(max, v);
                }
            }
            if (this.chart.Data.ZeroAligned)
            {
                min = Math.Min(min, 0);
                max = Math.Max(max, 0);
            }
            if (max - min < 1e-9)
            {
                max = min + 1;
            }
            List<double> ticks = this.Ticks(valueAxis.TickmarkStyle, ref min, ref max, valueLength);
            double low = min, span = max - min;
            Func<double, float> valuePos = v => bars
                ? plot.Left + (float)((v - low) / span) * valueLength
                : plot.Bottom - (float)((v - low) / span) * valueLength;

            int count = this.labels.Count;
            float itemLength = bars ? plot.Height : plot.Width;
            float slot = itemLength / count;
            float[] itemPos = new float[count];
            for (int i = 0; i < count; i++)
            {
                itemPos[i] = bars ? plot.Top + slot * (i + 0.5f) : plot.Left + slot * (i + 0.5f);
            }
            if (this.chart.ChartType == ChartType.LineChart && this.dateLabels && !this.chart.LineChart.TreatDateTimeAsString && count > 1)
            {
                // Points are spaced by their dates, between the first and last item centres.
                long first = ((DateTime)this.labels[0]).Ticks, last = ((DateTime)this.labels[count - 1]).Ticks;
                for (int i = 0; i < count && last > first; i++)
                {
                    long t = this.labels[i] is DateTime ? ((DateTime)this.labels[i]).Ticks : first;
                    itemPos[i] = plot.Left + slot / 2 + (float)((double)(t - first) / (last - first)) * (itemLength - slot);
                }
            }

            // Grid lines: the value axis at its ticks, the item axis at its items.
            List<float> valueLines = ticks.ConvertAll(t => valuePos(t));
            List<float> minorValueLines = new List<float>();
            for (int i = 1; i < ticks.Count; i++)
            {
                minorValueLines.Add(valuePos((ticks[i - 1] + ticks[i]) / 2));
            }
            List<float> minorItemLines = new List<float>();
            for (int i = 1; i < count; i++)
            {
                minorItemLines.Add((itemPos[i - 1] + itemPos[i]) / 2);
            }
            DrawGridLines(g, plot, valueAxis.MinorGridLines, minorValueLines, !bars);
            DrawGridLines(g, plot, valueAxis.MajorGridLines, valueLines, !bars);
            DrawGridLines(g, plot, itemAxis.MinorGridLines, minorItemLines, bars);
            DrawGridLines(g, plot, itemAxis.MajorGridLines, new List<float>(itemPos), bars);

            if (this.chart.ChartType == ChartType.LineChart)
            {
                this.DrawLines(g, itemPos, valuePos);
            }
            else
            {
                this.DrawBars(g, bars, itemPos, slot, valuePos(Math.Max(low, Math.Min(max, 0))), valuePos);
            }

            // Axis lines along the left and bottom of the plot area.
            if (x.Visible && x.LineThickness > 0)
            {
                using (Pen pen = new Pen(Color.DimGray, x.LineThickness))
                {
                    g.DrawLine(pen, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
                }
            }
            if (y.Visible && y.LineThickness > 0)
            {
                using (Pen pen = new Pen(Color.DimGray, y.LineThickness))
                {
                    g.DrawLine(pen, plot.Left, plot.Top, plot.Left, plot.Bottom);
                }
            }

            // Labels in the bands beside the axes.
            string[] valueTexts = ticks.ConvertAll(t => FormatText(valueAxis.Labels.ItemFormatString, t, t, null)).ToArray();
            string[] itemTexts = new string[count];
            for (int i = 0; i < count; i++)
            {
                itemTexts[i] = FormatText(itemAxis.Labels.ItemFormatString, this.labels[i], this.values[i][0], null);
            }
            Rectangle xBand = new Rectangle(plot.Left, plot.Bottom + x.Labels.Layout.Padding, plot.Width, bottomBand - x.Labels.Layout.Padding);
            Rectangle yBand = new Rectangle(area.X, plot.Top, leftBand - y.Labels.Layout.Padding, plot.Height);
            if (bars)
            {
                this.DrawAxisLabels(g, x, xBand, valueLines.ToArray(), valueTexts, true);
                this.DrawAxisLabels(g, y, yBand, itemPos, itemTexts, false);
            }
            else
            {
                this.DrawAxisLabels(g, x, xBand, itemPos, itemTexts, true);
                this.DrawAxisLabels(g, y, yBand, valueLines.ToArray(), valueTexts, false);
            }
        }

        /// <summary>Tick values from <paramref name="min"/> to <paramref name="max"/>; Smart rounds the range out to its step.</summary>
        private List<double> Ticks(AxisTickStyle style, ref double min, ref double max, float length)
        {
            double step;
            if (style == AxisTickStyle.Percentage)
            {
                step = (max - min) / 10;
            }
            else
            {
                double raw = (max - min) / Math.Max(2, length / 40);
                double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
                double fraction = raw / magnitude;
                step = (fraction <= 1 ? 1 : fraction <= 2 ? 2 : fraction <= 5 ? 5 : 10) * magnitude;
                if (this.integral)
                {
                    step = Math.Max(1, Math.Round(step));
                }
                // The lowest value keeps one step below it, so that its item does not vanish on the axis.
                double lowest = min;
                min = Math.Floor(min / step) * step;
                if (min == lowest && lowest != 0)
                {
                    min = lowest > 0 ? Math.Max(0, min - step) : min - step;
                }
                max = Math.Ceiling(max / step) * step;
            }
            List<double> ticks = new List<double>();
            for (int i = 0; min + i * step <= max + step / 1000; i++)
            {
                ticks.Add(min + i * step);
            }
            return ticks;
        }

        private void DrawBars(Graphics g, bool bars, float[] itemPos, float slot, float basePos, Func<double, float> valuePos)
        {
            int columns = this.valueColumns.Count;
            float groupWidth = slot * 0.7f;
            float barWidth = groupWidth / columns;
            bool colourByRow = columns == 1 && !this.chart.Data.SwapRowsAndColumns;
            for (int i = 0; i < this.values.Count; i++)
            {
                for (int j = 0; j < columns; j++)
                {
                    float start = itemPos[i] - groupWidth / 2 + j * barWidth;
                    float end = valuePos(this.values[i][j]);
                    RectangleF rect = bars
                        ? RectangleF.FromLTRB(Math.Min(basePos, end), start, Math.Max(basePos, end), start + barWidth)
                        : RectangleF.FromLTRB(start, Math.Min(basePos, end), start + barWidth, Math.Max(basePos, end));
                    if (rect.Width < 1 || rect.Height < 1)
                    {
                        continue;
                    }
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        path.AddRectangle(rect);
                        this.FillItem(g, path, colourByRow ? this.ItemColor(i, this.values.Count) : this.ItemColor(j, columns));
                    }
                }
            }
        }

        /// <summary>One line per value column through the rows.</summary>
        private void DrawLines(Graphics g, float[] itemPos, Func<double, float> valuePos)
        {
            int columns = this.valueColumns.Count;
            for (int j = 0; j < columns; j++)
            {
                PointF[] points = new PointF[this.values.Count];
                for (int i = 0; i < points.Length; i++)
                {
                    points[i] = new PointF(itemPos[i], valuePos(this.values[i][j]));
                }
                Color color = this.ItemColor(j, columns);
                using (Pen pen = new Pen(Color.FromArgb(255, color), 2))
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(255, color)))
                {
                    if (points.Length > 1)
                    {
                        g.DrawLines(pen, points);
                    }
                    foreach (PointF point in points)
                    {
                        g.FillEllipse(brush, point.X - 2.5f, point.Y - 2.5f, 5, 5);
                    }
                }
            }
        }

        private static void DrawGridLines(Graphics g, Rectangle plot, GridlinesAppearance lines, List<float> positions, bool horizontal)
        {
            if (!lines.Visible || positions.Count == 0)
            {
                return;
            }
            using (Pen pen = new Pen(Color.FromArgb(lines.AlphaLevel, lines.Color)))
            {
                pen.DashStyle = lines.DrawStyle == LineDrawStyle.DashDot ? DashStyle.DashDot : DashStyle.Solid;
                foreach (float p in positions)
                {
                    if (horizontal)
                    {
                        g.DrawLine(pen, plot.Left, p, plot.Right, p);
                    }
                    else
                    {
                        g.DrawLine(pen, p, plot.Top, p, plot.Bottom);
                    }
                }
            }
        }

        /// <summary>
        /// Draws the labels of an axis centred on their positions in the band beside it; labels
        /// that would overlap are thinned out.
        /// </summary>
        private void DrawAxisLabels(Graphics g, AxisAppearance axis, Rectangle band, float[] positions, string[] texts, bool alongX)
        {
            AxisLabelAppearance labels = axis.Labels;
            if (!axis.Visible || !labels.Visible || positions.Length == 0 || band.Width <= 0 || band.Height <= 0)
            {
                return;
            }
            Font font = labels.Font ?? this.chart.Font;
            bool upright = labels.Orientation == TextOrientation.Horizontal;
            // Room each label needs along the axis.
            float need = 0;
            foreach (string text in texts)
            {
                SizeF size = g.MeasureString(text, font);
                need = Math.Max(need, alongX == upright ? size.Width : size.Height);
            }
            float spacing = positions.Length > 1 ? Math.Abs(positions[1] - positions[0]) : (alongX ? band.Width : band.Height);
            int step = Math.Max(1, (int)Math.Ceiling((need + 2) / Math.Max(1, spacing)));
            float room = need + 2;
            GraphicsState state = g.Save();
            g.SetClip(alongX ? new Rectangle(band.X - (int)room, band.Y, band.Width + 2 * (int)room, band.Height) : new Rectangle(band.X, band.Y - (int)room, band.Width, band.Height + 2 * (int)room));
            for (int i = 0; i < positions.Length; i += step)
            {
                RectangleF rect = alongX
                    ? new RectangleF(positions[i] - room / 2, band.Y, room, band.Height)
                    : new RectangleF(band.X, positions[i] - room / 2, band.Width, room);
                DrawText(g, texts[i], font, labels.FontColor, rect, labels.HorizontalAlign, labels.VerticalAlign, labels.Orientation);
            }
            g.Restore(state);
        }

        #endregion

        #region Pie chart

        private double PieSum()
        {
            double sum = 0;
            foreach (double[] row in this.values)
            {
                sum += Math.Max(0, row[0]);
            }
            return sum;
        }

        /// <summary>One slice per row with a positive value in the first value column, labelled outside.</summary>
        private void DrawPie(Graphics g, Rectangle area)
        {
            PieChartAppearance pie = this.chart.PieChart;
            double sum = this.PieSum();
            Font font = this.chart.Font;
            string[] texts = new string[this.values.Count];
            float labelWidth = 0, labelHeight = 0;
            for (int i = 0; i < texts.Length; i++)
            {
                double value = this.values[i][0];
                texts[i] = FormatText(pie.Labels.FormatString, this.labels[i], value, value / sum * 100);
                SizeF size = g.MeasureString(texts[i], font);
                labelWidth = Math.Max(labelWidth, size.Width);
                labelHeight = Math.Max(labelHeight, size.Height);
            }
            float breakShare = pie.BreakAllSlices ? pie.BreakDistancePercentage / 100f : 0;
            float outer = Math.Min((area.Width - 2 * (labelWidth + 6)) / 2, (area.Height - 2 * (labelHeight + 4)) / 2);
            outer = Math.Max(outer, Math.Min(area.Width, area.Height) / 4f);
            float radius = Math.Max(4, outer / (1 + breakShare));
            PointF centre = new PointF(area.X + area.Width / 2f, area.Y + area.Height / 2f);
            float angle = 0;
            using (SolidBrush textBrush = new SolidBrush(Color.Black))
            {
                for (int i = 0; i < this.values.Count; i++)
                {
                    double value = this.values[i][0];
                    if (value <= 0)
                    {
                        continue;
                    }
                    float sweep = (float)(value / sum * 360);
                    double mid = (angle + sweep / 2) * Math.PI / 180;
                    float shift = radius * breakShare;
                    PointF c = new PointF(centre.X + (float)Math.Cos(mid) * shift, centre.Y + (float)Math.Sin(mid) * shift);
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        if (sweep >= 359.99f)
                        {
                            path.AddEllipse(c.X - radius, c.Y - radius, 2 * radius, 2 * radius);
                        }
                        else
                        {
                            path.AddPie(c.X - radius, c.Y - radius, 2 * radius, 2 * radius, angle, sweep);
                        }
                        this.FillItem(g, path, this.ItemColor(i, this.values.Count));
                    }
                    float labelRadius = radius + shift + 4;
                    PointF at = new PointF(centre.X + (float)Math.Cos(mid) * labelRadius, centre.Y + (float)Math.Sin(mid) * labelRadius);
                    // The label sits outside the slice, on the side it points to, kept inside the area.
                    SizeF size = g.MeasureString(texts[i], font);
                    float left = Math.Cos(mid) >= 0 ? at.X : at.X - size.Width;
                    float top = Math.Abs(Math.Sin(mid)) < 0.3 ? at.Y - size.Height / 2 : (Math.Sin(mid) > 0 ? at.Y : at.Y - size.Height);
                    left = Math.Max(area.Left, Math.Min(left, area.Right - size.Width));
                    top = Math.Max(area.Top, Math.Min(top, area.Bottom - size.Height));
                    g.DrawString(texts[i], font, textBrush, left, top);
                    angle += sweep;
                }
            }
        }

        #endregion

        #region Colours, effects and text

        /// <summary>Colour <paramref name="index"/> of <paramref name="count"/>, spread evenly from ColorBegin to ColorEnd.</summary>
        private Color ItemColor(int index, int count)
        {
            // Only ColorBegin, ColorEnd and AlphaLevel are read, and each item gets a straight
            // blend between the two colours. For example, index 1 of 3 sits halfway between them.
            // UltraChart instead picks item colours by the colour model's ModelStyle.
            ColorAppearance model = this.chart.ColorModel;
            float t = count > 1 ? (float)index / (count - 1) : 0;
            Color a = model.ColorBegin, b = model.ColorEnd;
            return Color.FromArgb(model.AlphaLevel,
                (int)(a.R + (b.R - a.R) * t), (int)(a.G + (b.G - a.G) * t), (int)(a.B + (b.B - a.B) * t));
        }

        /// <summary>Fills a data item in its colour with the chart's shadow and gradient effects, and outlines it.</summary>
        private void FillItem(Graphics g, GraphicsPath path, Color color)
        {
            RectangleF bounds = path.GetBounds();
            ShadowEffect shadow = null;
            bool gradient = false;
            foreach (ChartEffect effect in this.chart.Effects.Effects)
            {
                shadow = effect as ShadowEffect ?? shadow;
                gradient |= effect is GradientEffect;
            }
            if (shadow != null)
            {
                double rad = shadow.Angle * Math.PI / 180;
                GraphicsState state = g.Save();
                g.TranslateTransform((float)Math.Cos(rad) * 3, (float)Math.Sin(rad) * 3);
                using (SolidBrush brush = new SolidBrush(shadow.Color))
                {
                    g.FillPath(brush, path);
                }
                g.Restore(state);
            }
            Brush fill = gradient && bounds.Width >= 1 && bounds.Height >= 1
                ? (Brush)new LinearGradientBrush(RectangleF.Inflate(bounds, 1, 1), Lighten(color), color, 45f)
                : new SolidBrush(color);
            using (fill)
            using (Pen pen = new Pen(Color.FromArgb(color.A, ControlPaint.Dark(Color.FromArgb(255, color)))))
            {
                g.FillPath(fill, path);
                g.DrawPath(pen, path);
            }
        }

        private static Color Lighten(Color color)
        {
            return Color.FromArgb(color.A, color.R + (255 - color.R) * 2 / 3, color.G + (255 - color.G) * 2 / 3, color.B + (255 - color.B) * 2 / 3);
        }

        /// <summary>
        /// Replaces &lt;ITEM_LABEL&gt;, &lt;DATA_VALUE&gt; and &lt;PERCENT_VALUE&gt;, each with an
        /// optional ":format", by the label, value and percent of an item.
        /// </summary>
        internal static string FormatText(string pattern, object label, double? value, double? percent)
        {
            return Token.Replace(pattern ?? string.Empty, m =>
            {
                string format = m.Groups[2].Success ? m.Groups[2].Value : null;
                switch (m.Groups[1].Value)
                {
                    case "ITEM_LABEL":
                        IFormattable formattable = label as IFormattable;
                        return formattable != null && format != null ? formattable.ToString(format, CultureInfo.CurrentCulture) : Convert.ToString(label, CultureInfo.CurrentCulture);
                    case "DATA_VALUE":
                        return value.HasValue ? value.Value.ToString(format ?? "0.##", CultureInfo.CurrentCulture) : string.Empty;
                    default:
                        return percent.HasValue ? percent.Value.ToString(format ?? "0.##", CultureInfo.CurrentCulture) : string.Empty;
                }
            });
        }

        /// <summary>Draws text aligned in a rectangle; vertical text reads upwards and is aligned in its own direction.</summary>
        private static void DrawText(Graphics g, string text, Font font, Color color, RectangleF rect, StringAlignment horizontal, StringAlignment vertical, TextOrientation orientation)
        {
            using (SolidBrush brush = new SolidBrush(color))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = horizontal;
                format.LineAlignment = vertical;
                format.Trimming = StringTrimming.EllipsisCharacter;
                if (orientation == TextOrientation.Horizontal)
                {
                    g.DrawString(text, font, brush, rect, format);
                    return;
                }
                GraphicsState state = g.Save();
                g.TranslateTransform(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                g.RotateTransform(-90);
                g.DrawString(text, font, brush, new RectangleF(-rect.Height / 2, -rect.Width / 2, rect.Height, rect.Width), format);
                g.Restore(state);
            }
        }

        private static bool IsNumeric(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return true;
                default:
                    return false;
            }
        }

        #endregion
    }
}
