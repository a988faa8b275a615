/*
 * Displays one chart-based report as a Windows Forms user control. The constructor stores the
 * report kind, filter, filter value and date range, then calls RefreshReport. RefreshReport
 * chooses a stored procedure from the report kind and filter, sets the chart title, fetches a
 * DataTable for the stored date range, applies axis and label settings for that kind, and binds
 * the table to the chart. Activity data first passes through GenerateFullActivityReport, which
 * adds a zero-count row for each day that has no data. A context menu on the chart opens a print
 * preview of the chart's print document.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Renralio.Deviceshield.Data;
using Infragistics.Win.Printing;
using Infragistics.Shared.Serialization;

namespace Renralio.Deviceshield.Reporting
{
    public class ChartReport : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinChart.UltraChart reportingChart;
        private UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        private Infragistics.Win.IGControls.IGContextMenu chartReportContextMenu;
        private System.Windows.Forms.MenuItem printMenuItem;
        /// <summary>
        /// The constructor arguments are kept in these fields, and RefreshReport reads them again
        /// on every call.
        /// </summary>
        private ReportFilter reportFilter;
        private ReportType reportType;
        /// <summary>
        /// For the User and Computer filters this value is appended to the title and passed to the
        /// stored procedure. The All filter ignores it.
        /// </summary>
        private string reportFilterValue;
        /// <summary>
        /// Copied onto the data access object as the query range, and also used as the first day of
        /// the loop in GenerateFullActivityReport.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;

        /// <summary>
        /// Disposes the designer container, which owns the print preview dialog, before the base
        /// control tears itself down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.GradientEffect gradientEffect1 = new Infragistics.UltraChart.Resources.Appearance.GradientEffect();
            Infragistics.UltraChart.Resources.Appearance.ShadowEffect shadowEffect1 = new Infragistics.UltraChart.Resources.Appearance.ShadowEffect();
            this.reportingChart = new Infragistics.Win.UltraWinChart.UltraChart();
            this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.chartReportContextMenu = new Infragistics.Win.IGControls.IGContextMenu();
            this.printMenuItem = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.reportingChart)).BeginInit();
            this.SuspendLayout();
            // 
            // reportingChart
            // 
            this.reportingChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.BarChart;
            this.reportingChart.Axis.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(220)));
            paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement1.Fill = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(248)), ((System.Byte)(220)));
            this.reportingChart.Axis.PE = paintElement1;
            this.reportingChart.Axis.X.Extent = 20;
            this.reportingChart.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.reportingChart.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.reportingChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportingChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.reportingChart.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.reportingChart.Axis.X.Labels.Layout.Padding = 0;
            this.reportingChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportingChart.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.reportingChart.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.reportingChart.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.reportingChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportingChart.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.reportingChart.Axis.X.Labels.SeriesLabels.Layout.Padding = 0;
            this.reportingChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportingChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportingChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportingChart.Axis.X.LineThickness = 1;
            this.reportingChart.Axis.X.MajorGridLines.AlphaLevel = ((System.Byte)(255));
            this.reportingChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportingChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.reportingChart.Axis.X.MajorGridLines.Visible = false;
            this.reportingChart.Axis.X.MinorGridLines.AlphaLevel = ((System.Byte)(255));
            this.reportingChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportingChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.reportingChart.Axis.X.MinorGridLines.Visible = false;
            this.reportingChart.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.reportingChart.Axis.X.Visible = true;
            this.reportingChart.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.reportingChart.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.reportingChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.reportingChart.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.reportingChart.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.reportingChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportingChart.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.reportingChart.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.reportingChart.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.reportingChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.reportingChart.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.reportingChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.reportingChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportingChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportingChart.Axis.X2.Labels.Visible = false;
            this.reportingChart.Axis.X2.LineThickness = 1;
            this.reportingChart.Axis.X2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
            this.reportingChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportingChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.reportingChart.Axis.X2.MajorGridLines.Visible = true;
            this.reportingChart.Axis.X2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
            this.reportingChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportingChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.reportingChart.Axis.X2.MinorGridLines.Visible = false;
            this.reportingChart.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.reportingChart.Axis.X2.Visible = false;
            this.reportingChart.Axis.Y.Extent = 20;
            this.reportingChart.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.reportingChart.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this.reportingChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.reportingChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.reportingChart.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.reportingChart.Axis.Y.Labels.Layout.Padding = 4;
            this.reportingChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportingChart.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.reportingChart.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.reportingChart.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.reportingChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.reportingChart.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.reportingChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportingChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportingChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportingChart.Axis.Y.LineThickness = 1;
            this.reportingChart.Axis.Y.MajorGridLines.AlphaLevel = ((System.Byte)(255));
            this.reportingChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportingChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.reportingChart.Axis.Y.MajorGridLines.Visible = true;
            this.reportingChart.Axis.Y.Margin.Far.Value = 1.8867924528301887D;
            this.reportingChart.Axis.Y.MinorGridLines.AlphaLevel = ((System.Byte)(255));
            this.reportingChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportingChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.reportingChart.Axis.Y.MinorGridLines.Visible = false;
            this.reportingChart.Axis.Y.TickmarkInterval = ((double)(50));
            this.reportingChart.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.reportingChart.Axis.Y.Visible = true;
            this.reportingChart.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.reportingChart.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.reportingChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportingChart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.reportingChart.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.reportingChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportingChart.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.reportingChart.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.reportingChart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.reportingChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportingChart.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.reportingChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportingChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportingChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportingChart.Axis.Y2.Labels.Visible = false;
            this.reportingChart.Axis.Y2.LineThickness = 1;
            this.reportingChart.Axis.Y2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
            this.reportingChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportingChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.reportingChart.Axis.Y2.MajorGridLines.Visible = true;
            this.reportingChart.Axis.Y2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
            this.reportingChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportingChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.reportingChart.Axis.Y2.MinorGridLines.Visible = false;
            this.reportingChart.Axis.Y2.TickmarkInterval = ((double)(50));
            this.reportingChart.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.reportingChart.Axis.Y2.Visible = false;
            this.reportingChart.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.reportingChart.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.reportingChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportingChart.Axis.Z.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.reportingChart.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.reportingChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportingChart.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.reportingChart.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.reportingChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportingChart.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.reportingChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportingChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportingChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportingChart.Axis.Z.Labels.Visible = false;
            this.reportingChart.Axis.Z.LineThickness = 1;
            this.reportingChart.Axis.Z.MajorGridLines.AlphaLevel = ((System.Byte)(255));
            this.reportingChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportingChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.reportingChart.Axis.Z.MajorGridLines.Visible = true;
            this.reportingChart.Axis.Z.MinorGridLines.AlphaLevel = ((System.Byte)(255));
            this.reportingChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportingChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.reportingChart.Axis.Z.MinorGridLines.Visible = false;
            this.reportingChart.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.reportingChart.Axis.Z.Visible = false;
            this.reportingChart.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.reportingChart.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.reportingChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportingChart.Axis.Z2.Labels.ItemFormatString = "";
            this.reportingChart.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.reportingChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportingChart.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.reportingChart.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.reportingChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.reportingChart.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.reportingChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.reportingChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportingChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.reportingChart.Axis.Z2.Labels.Visible = false;
            this.reportingChart.Axis.Z2.LineThickness = 1;
            this.reportingChart.Axis.Z2.MajorGridLines.AlphaLevel = ((System.Byte)(255));
            this.reportingChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.reportingChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.reportingChart.Axis.Z2.MajorGridLines.Visible = true;
            this.reportingChart.Axis.Z2.MinorGridLines.AlphaLevel = ((System.Byte)(255));
            this.reportingChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.reportingChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.DashDot;
            this.reportingChart.Axis.Z2.MinorGridLines.Visible = false;
            this.reportingChart.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.reportingChart.Axis.Z2.Visible = false;
            this.reportingChart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.reportingChart.ColorModel.AlphaLevel = ((System.Byte)(150));
            this.reportingChart.ColorModel.ColorBegin = System.Drawing.Color.Red;
            this.reportingChart.ColorModel.ColorEnd = System.Drawing.Color.RoyalBlue;
            this.reportingChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.CustomLinear;
            this.reportingChart.Dock = System.Windows.Forms.DockStyle.Fill;
            gradientEffect1.Style = Infragistics.UltraChart.Shared.Styles.GradientStyle.Diagonal;
            shadowEffect1.Angle = 45;
            shadowEffect1.Color = System.Drawing.Color.Silver;
            this.reportingChart.Effects.Effects.Add(gradientEffect1);
            this.reportingChart.Effects.Effects.Add(shadowEffect1);
            this.reportingChart.EmptyChartText = "No results returned.  Please change the the date range to include available data" +
                ".";
            this.reportingChart.Legend.BorderColor = System.Drawing.Color.RoyalBlue;
            this.reportingChart.Legend.Location = Infragistics.UltraChart.Shared.Styles.LegendLocation.Bottom;
            this.reportingChart.Legend.SpanPercentage = 10;
            this.reportingChart.Location = new System.Drawing.Point(0, 0);
            this.reportingChart.Name = "reportingChart";
            this.reportingChart.Size = new System.Drawing.Size(300, 290);
            this.reportingChart.TabIndex = 2;
            this.reportingChart.TitleBottom.Visible = false;
            this.reportingChart.TitleTop.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.reportingChart.TitleTop.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.reportingChart.TitleTop.Text = "Device Model Report for User:  sampleuser";
            this.reportingChart.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.reportingChart.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            // 
            // ultraPrintPreviewDialog1
            // 
            this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
            this.ultraPrintPreviewDialog1.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2007;
            // 
            // chartReportContextMenu
            // 
            this.chartReportContextMenu.ImageList = null;
            this.chartReportContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                   this.printMenuItem});
            this.chartReportContextMenu.Style = Infragistics.Win.IGControls.MenuStyle.Office2007;
            // 
            // printMenuItem
            // 
            this.printMenuItem.Index = 0;
            this.printMenuItem.Text = "Print...";
            this.printMenuItem.Click += new System.EventHandler(this.printMenuItem_Click);
            // 
            // ChartReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.reportingChart);
            this.Name = "ChartReport";
            this.Size = new System.Drawing.Size(300, 290);
            ((System.ComponentModel.ISupportInitialize)(this.reportingChart)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// InitializeComponent must run first because it creates reportingChart. The chartType
        /// argument then replaces the designer's BarChart setting.
        /// </summary>
        public ChartReport(ReportType reportType, ReportFilter reportFilter, Infragistics.UltraChart.Shared.Styles.ChartType chartType, DateTime startDate, DateTime endDate, string reportFilterValue)
        {
            InitializeComponent();

            this.startDate = startDate;
            this.endDate = endDate;
            this.reportFilter = reportFilter;
            this.reportType = reportType;
            this.reportFilterValue = reportFilterValue;
            this.reportingChart.ChartType = chartType;
            this.Dock = DockStyle.Fill;
            this.reportingChart.InvalidDataReceived += new Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventHandler(reportingChart_InvalidDataReceived);
            // Runs the query during construction, so all fields and the chart type must already be
            // assigned before this call.
            this.RefreshReport();
        }
        #region Event Handlers
        
        /// <summary>
        /// Replaces the chart's no-data message with the current title followed by a note, using
        /// the title's font and centred near the top. RefreshReport sets the title before it binds
        /// data, so the message names the report that was asked for.
        /// </summary>
        private void reportingChart_InvalidDataReceived(object sender, Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventArgs e)
        {
            e.Text = this.reportingChart.TitleTop.Text + "\n\nNo data available for the selected dates";
            e.LabelStyle.VerticalAlign = System.Drawing.StringAlignment.Near;
            e.LabelStyle.Dy = 8;
            e.LabelStyle.FontSizeBestFit = false;
            e.LabelStyle.FontColor = System.Drawing.Color.Black;
            e.LabelStyle.HorizontalAlign = System.Drawing.StringAlignment.Center;
            e.LabelStyle.Font = this.reportingChart.TitleTop.Font;
        }
        /// <summary>
        /// A new data access object is created on each call. Settings are written over the current
        /// chart state rather than reset, so each report kind only changes the properties it lists.
        /// </summary>
        public void RefreshReport()
        {
            ReportingDataAccess da = new ReportingDataAccess();
            da.StartDate = this.startDate;
            da.EndDate = this.endDate;
            this.reportingChart.ContextMenu = this.chartReportContextMenu;
            // reportData stays null if the report kind or filter reaches a default branch, and a
            // null data source is then bound.
            DataTable reportData = null;
            switch (reportType)
            {
                case ReportType.Activity:
                    switch (reportFilter)
                    {
                        case ReportFilter.All:
                            this.reportingChart.TitleTop.Text = "Activity Report";
                            reportData = da.GetReport(ReportingStoredProcedures.Activity);
                            break;
                        case ReportFilter.User:
                            this.reportingChart.TitleTop.Text = "Activity Report For User: " + this.reportFilterValue;
                            reportData = da.GetReport(ReportingStoredProcedures.ActivityUser, this.reportFilterValue);
                            break;
                        case ReportFilter.Computer:
                            this.reportingChart.TitleTop.Text = "Activity Report For Computer: " + this.reportFilterValue;
                            reportData = da.GetReport(ReportingStoredProcedures.ActivityComputer, this.reportFilterValue);
                            break;
                        default:
                            break;
                    }
                    // Expands the activity rows to one row per day across the whole range, so days
                    // with no activity appear as zero instead of being skipped.
                    reportData = this.GenerateFullActivityReport(reportData);
                    // The X labels are formatted as dates. Extent 50 and padding 4 below make room
                    // for these longer labels.
                    this.reportingChart.Axis.X.Labels.ItemFormatString  = "<ITEM_LABEL:MM-dd-yy>";
                    this.reportingChart.Data.ZeroAligned = true;
                    // Percentage tick style with an interval of 1 and the "0" format gives integer
                    // labels on the count axis.
                    this.reportingChart.Axis.Y.TickmarkStyle = AxisTickStyle.Percentage;
                    this.reportingChart.Axis.Y.TickmarkInterval = 1;
                    this.reportingChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:0>";
                    this.reportingChart.LineChart.TreatDateTimeAsString = false;
                    this.reportingChart.Data.SwapRowsAndColumns = true;
                    this.reportingChart.Axis.X.Extent = 50;
                    this.reportingChart.Axis.X.Labels.Layout.Padding = 4;
                    break;
                case ReportType.DeviceModel:
                    switch (reportFilter)
                    {
                        case ReportFilter.All:
                            this.reportingChart.TitleTop.Text = "Device Model Report";
                            reportData = da.GetReport(ReportingStoredProcedures.DeviceModel);
                            break;
                        case ReportFilter.User:
                            this.reportingChart.TitleTop.Text = "Device Model Report For User: " + this.reportFilterValue;
                            reportData = da.GetReport(ReportingStoredProcedures.DeviceModelUser, this.reportFilterValue);
                            break;
                        case ReportFilter.Computer:
                            this.reportingChart.TitleTop.Text = "Device Model Report For Computer: " + this.reportFilterValue;
                            reportData = da.GetReport(ReportingStoredProcedures.DeviceModelComputer, this.reportFilterValue);
                            break;
                        default:
                            break;
                        
                    }
                    // For this kind, the X axis is formatted as the value axis: integer labels,
                    // ticks every 1 and vertical grid lines. The Y grid lines are switched off.
                    this.reportingChart.Axis.X.Labels.ItemFormatString  = "<DATA_VALUE:0>";
                    this.reportingChart.Axis.X.TickmarkInterval = 1;
                    this.reportingChart.Data.ZeroAligned = true;
                    this.reportingChart.Axis.X.Labels.Orientation = TextOrientation.VerticalLeftFacing;
                    this.reportingChart.Axis.X.TickmarkStyle = AxisTickStyle.Percentage;
                    this.reportingChart.Axis.Y.Labels.ItemFormat = AxisItemLabelFormat.DataValue;
                    this.reportingChart.Axis.X.MajorGridLines.Visible = true;
                    this.reportingChart.Axis.Y.MajorGridLines.Visible = false;
                    break;
                case ReportType.DeviceType:
                    switch (reportFilter)
                    {
                        case ReportFilter.All:
                            this.reportingChart.TitleTop.Text = "Device Type Report";
                            reportData = da.GetReport(ReportingStoredProcedures.DeviceType);
                            break;
                        case ReportFilter.User:
                            this.reportingChart.TitleTop.Text = "Device Type Report For User: " + this.reportFilterValue;
                            reportData = da.GetReport(ReportingStoredProcedures.DeviceTypeUser, this.reportFilterValue);
                            break;
                        case ReportFilter.Computer:
                            this.reportingChart.TitleTop.Text = "Device Type Report For Computer: " + this.reportFilterValue;
                            reportData = da.GetReport(ReportingStoredProcedures.DeviceTypeComputer, this.reportFilterValue);
                            break;
                        default:
                            break;
                        
                    }
                    // Every slice is pulled out by 5 percent. Each label shows the item label and
                    // its integer value, so an item A with value 12 reads "A (12)".
                    this.reportingChart.PieChart.BreakAllSlices = true;
                    this.reportingChart.PieChart.BreakDistancePercentage = 5;
                    this.reportingChart.PieChart.Labels.Format = PieLabelFormat.LabelAndDataValue;
                    this.reportingChart.PieChart.Labels.FormatString = "<ITEM_LABEL> (<DATA_VALUE:#0>)";
                    break;
                case ReportType.Files:
                     switch (reportFilter)
                    {
                        case ReportFilter.All:
                            this.reportingChart.TitleTop.Text = "Files Report";
                            reportData = da.GetReport(ReportingStoredProcedures.Files);
                            break;
                        case ReportFilter.User:
                            this.reportingChart.TitleTop.Text = "Files Report For User: " + this.reportFilterValue;
                            reportData = da.GetReport(ReportingStoredProcedures.FilesUser, this.reportFilterValue);
                            break;
                        case ReportFilter.Computer:
                            this.reportingChart.TitleTop.Text = "Files Report For Computer: " + this.reportFilterValue;
                            reportData = da.GetReport(ReportingStoredProcedures.FilesComputer, this.reportFilterValue);
                            break;
                        default:
                            break;
                        
                    }
                    // The Y labels are integer counts with an interval of 1, and the X labels are
                    // rotated to read vertically.
                    this.reportingChart.Axis.Y.Labels.ItemFormatString  = "<DATA_VALUE:0>";
                    this.reportingChart.Axis.X.Labels.Orientation = TextOrientation.VerticalLeftFacing;
                    this.reportingChart.Axis.Y.TickmarkInterval = 1;
                    this.reportingChart.Data.ZeroAligned = true;
                    this.reportingChart.Axis.Y.TickmarkStyle = AxisTickStyle.Percentage;
                    this.reportingChart.Axis.X.Labels.ItemFormat = AxisItemLabelFormat.DataValue;
                    break;
                default:
                    break;
                    
            }
            // The new source is bound first and then Refresh is called to redraw the chart with
            // it.
            this.reportingChart.DataSource = reportData;
            this.reportingChart.Refresh();
        }
        /// <summary>
        /// Expects column 0 to hold dates and column 1 to hold counts, one row per day, in
        /// ascending date order. A cursor walks through the input rows while the loop steps one day
        /// at a time from startDate to endDate inclusive, comparing only the date part. Example:
        /// for days 1 to 4, with input rows for day 2 (count 5) and day 4 (count 7), the output
        /// counts are 0, 5, 0, 7.
        /// </summary>
        private DataTable GenerateFullActivityReport(DataTable reportData)
        {
            int index = 0;
            int dateColumnIndex = 0;
            int countColumnIndex = 1;
            // An empty table is returned unchanged, with no zero-filled days.
            if (reportData.Rows.Count > 0)
            {
                DataTable newReportData = new DataTable();
                newReportData.Columns.Add("_DATE", typeof(System.DateTime));
                newReportData.Columns.Add("count", typeof(int));
                DateTime reportDataDate = (DateTime)reportData.Rows[index][dateColumnIndex];
                for (DateTime dt = startDate; dt.Date <= endDate.Date; dt = dt.AddDays(1)) 
                {
                    // A day that does not match the date at the cursor gets a zero count, and the
                    // cursor does not move. An input row dated before startDate is never matched,
                    // so rows after it are never reached.
                    if (dt.Date != reportDataDate.Date)
                    {
                        newReportData.Rows.Add(new object[] {dt, 0});
                    }
                    else
                    {
                        // The matched row keeps the input row's own DateTime, time part included,
                        // rather than the loop's day.
                        newReportData.Rows.Add(new object[] {reportDataDate, reportData.Rows[index][countColumnIndex]});
                        // The cursor stops on the last input row. Later days cannot match its date
                        // again, so they are all filled with zero.
                        if (index < (reportData.Rows.Count - 1))
                        {
                            index++;
                            reportDataDate = (DateTime)reportData.Rows[index][dateColumnIndex];
                        }
                    }
                }
                return newReportData;
            }
            return reportData;
        }
        #endregion

        /// <summary>
        /// Hands the chart's PrintDocument to the preview dialog and shows it modally.
        /// </summary>
        private void printMenuItem_Click(object sender, EventArgs e)
        {
            this.ultraPrintPreviewDialog1.Document = this.reportingChart.PrintDocument;
            this.ultraPrintPreviewDialog1.ShowDialog();
        }

        private void refreshMenuItem_Click(object sender, EventArgs e)
        {
            this.RefreshReport();
        }
    }
}
