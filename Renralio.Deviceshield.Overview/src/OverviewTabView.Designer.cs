namespace Renralio.Deviceshield.Overview {
    partial class OverviewTabView {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement1 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement2 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            Infragistics.UltraChart.Resources.Appearance.PaintElement paintElement3 = new Infragistics.UltraChart.Resources.Appearance.PaintElement();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.recentRecordsView = new Renralio.Deviceshield.Overview.RecentRecordsView();
            this.alertsView = new Renralio.Deviceshield.Alerts.AlertsView();
            this.topUsedDevices = new Infragistics.Win.UltraWinChart.UltraChart();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.topUsersChart = new Infragistics.Win.UltraWinChart.UltraChart();
            this.topFileExtChart = new Infragistics.Win.UltraWinChart.UltraChart();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topUsedDevices)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.topUsersChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topFileExtChart)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel1MinSize = 416;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(584, 374);
            this.splitContainer1.SplitterDistance = 416;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 2;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.recentRecordsView);
            this.splitContainer3.Panel1MinSize = 256;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.alertsView);
            this.splitContainer3.Size = new System.Drawing.Size(416, 374);
            this.splitContainer3.SplitterDistance = 256;
            this.splitContainer3.SplitterWidth = 3;
            this.splitContainer3.TabIndex = 0;
            // 
            // recentRecordsView
            // 
            this.recentRecordsView.BackColor = System.Drawing.Color.Transparent;
            this.recentRecordsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recentRecordsView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.recentRecordsView.Location = new System.Drawing.Point(0, 0);
            this.recentRecordsView.Name = "recentRecordsView";
            this.recentRecordsView.Size = new System.Drawing.Size(416, 256);
            this.recentRecordsView.TabIndex = 0;
            // 
            // alertsView
            // 
            this.alertsView.BackColor = System.Drawing.Color.White;
            this.alertsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alertsView.Location = new System.Drawing.Point(0, 0);
            this.alertsView.Name = "alertsView";
            this.alertsView.Size = new System.Drawing.Size(416, 115);
            this.alertsView.TabIndex = 1;
            // 
            // topUsedDevices
            // 
            this.topUsedDevices.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.PieChart;
            this.topUsedDevices.Axis.BackColor = System.Drawing.Color.FromArgb(255, 248, 220);
            paintElement1.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement1.Fill = System.Drawing.Color.FromArgb(255, 248, 220);
            this.topUsedDevices.Axis.PE = paintElement1;
            this.topUsedDevices.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsedDevices.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.topUsedDevices.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsedDevices.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.topUsedDevices.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsedDevices.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsedDevices.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsedDevices.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.topUsedDevices.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.topUsedDevices.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsedDevices.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsedDevices.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsedDevices.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsedDevices.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsedDevices.Axis.X.LineThickness = 1;
            this.topUsedDevices.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topUsedDevices.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topUsedDevices.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsedDevices.Axis.X.MajorGridLines.Visible = true;
            this.topUsedDevices.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topUsedDevices.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topUsedDevices.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsedDevices.Axis.X.MinorGridLines.Visible = false;
            this.topUsedDevices.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topUsedDevices.Axis.X.Visible = true;
            this.topUsedDevices.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsedDevices.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.topUsedDevices.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsedDevices.Axis.X2.Labels.ItemFormatString = "";
            this.topUsedDevices.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsedDevices.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsedDevices.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsedDevices.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.topUsedDevices.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.topUsedDevices.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsedDevices.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsedDevices.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsedDevices.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsedDevices.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsedDevices.Axis.X2.Labels.Visible = false;
            this.topUsedDevices.Axis.X2.LineThickness = 1;
            this.topUsedDevices.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topUsedDevices.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topUsedDevices.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsedDevices.Axis.X2.MajorGridLines.Visible = true;
            this.topUsedDevices.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topUsedDevices.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topUsedDevices.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsedDevices.Axis.X2.MinorGridLines.Visible = false;
            this.topUsedDevices.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topUsedDevices.Axis.X2.Visible = false;
            this.topUsedDevices.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsedDevices.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this.topUsedDevices.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsedDevices.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.topUsedDevices.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsedDevices.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsedDevices.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsedDevices.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.topUsedDevices.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.topUsedDevices.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsedDevices.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsedDevices.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsedDevices.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsedDevices.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsedDevices.Axis.Y.LineThickness = 1;
            this.topUsedDevices.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topUsedDevices.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topUsedDevices.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsedDevices.Axis.Y.MajorGridLines.Visible = true;
            this.topUsedDevices.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topUsedDevices.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topUsedDevices.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsedDevices.Axis.Y.MinorGridLines.Visible = false;
            this.topUsedDevices.Axis.Y.TickmarkInterval = 10D;
            this.topUsedDevices.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topUsedDevices.Axis.Y.Visible = true;
            this.topUsedDevices.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsedDevices.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.topUsedDevices.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsedDevices.Axis.Y2.Labels.ItemFormatString = "";
            this.topUsedDevices.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsedDevices.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsedDevices.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsedDevices.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.topUsedDevices.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.topUsedDevices.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsedDevices.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsedDevices.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsedDevices.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsedDevices.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsedDevices.Axis.Y2.Labels.Visible = false;
            this.topUsedDevices.Axis.Y2.LineThickness = 1;
            this.topUsedDevices.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topUsedDevices.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topUsedDevices.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsedDevices.Axis.Y2.MajorGridLines.Visible = true;
            this.topUsedDevices.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topUsedDevices.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topUsedDevices.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsedDevices.Axis.Y2.MinorGridLines.Visible = false;
            this.topUsedDevices.Axis.Y2.TickmarkInterval = 10D;
            this.topUsedDevices.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topUsedDevices.Axis.Y2.Visible = false;
            this.topUsedDevices.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsedDevices.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.topUsedDevices.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsedDevices.Axis.Z.Labels.ItemFormatString = "";
            this.topUsedDevices.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsedDevices.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsedDevices.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsedDevices.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.topUsedDevices.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsedDevices.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsedDevices.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsedDevices.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsedDevices.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsedDevices.Axis.Z.Labels.Visible = false;
            this.topUsedDevices.Axis.Z.LineThickness = 1;
            this.topUsedDevices.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topUsedDevices.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topUsedDevices.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsedDevices.Axis.Z.MajorGridLines.Visible = true;
            this.topUsedDevices.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topUsedDevices.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topUsedDevices.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsedDevices.Axis.Z.MinorGridLines.Visible = false;
            this.topUsedDevices.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topUsedDevices.Axis.Z.Visible = false;
            this.topUsedDevices.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsedDevices.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.topUsedDevices.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsedDevices.Axis.Z2.Labels.ItemFormatString = "";
            this.topUsedDevices.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsedDevices.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsedDevices.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsedDevices.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.topUsedDevices.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsedDevices.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsedDevices.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsedDevices.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsedDevices.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsedDevices.Axis.Z2.Labels.Visible = false;
            this.topUsedDevices.Axis.Z2.LineThickness = 1;
            this.topUsedDevices.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topUsedDevices.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topUsedDevices.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsedDevices.Axis.Z2.MajorGridLines.Visible = true;
            this.topUsedDevices.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topUsedDevices.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topUsedDevices.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsedDevices.Axis.Z2.MinorGridLines.Visible = false;
            this.topUsedDevices.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topUsedDevices.Axis.Z2.Visible = false;
            this.topUsedDevices.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.topUsedDevices.Border.Color = System.Drawing.Color.FromArgb(170, 173, 187);
            this.topUsedDevices.ColorModel.AlphaLevel = ((byte)(150));
            this.topUsedDevices.ColorModel.ColorBegin = System.Drawing.Color.Pink;
            this.topUsedDevices.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
            this.topUsedDevices.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.LinearGradient;
            this.topUsedDevices.Data.UseRowLabelsColumn = true;
            this.topUsedDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topUsedDevices.Effects.Effects.Add(new Infragistics.UltraChart.Resources.Appearance.GradientEffect());
            this.topUsedDevices.Location = new System.Drawing.Point(0, 0);
            this.topUsedDevices.Name = "topUsedDevices";
            this.topUsedDevices.Size = new System.Drawing.Size(165, 185);
            this.topUsedDevices.TabIndex = 0;
            this.topUsedDevices.TitleBottom.Visible = false;
            this.topUsedDevices.TitleTop.Font = new System.Drawing.Font("Arial", 14.25F);
            this.topUsedDevices.TitleTop.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.topUsedDevices.TitleTop.Text = "Most Used Devices";
            this.topUsedDevices.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.topUsedDevices.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            this.topUsedDevices.InvalidDataReceived += new Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventHandler(this.topUsedDevices_InvalidDataReceived);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.topUsersChart);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.topUsedDevices);
            this.splitContainer2.Panel2.Controls.Add(this.topFileExtChart);
            this.splitContainer2.Size = new System.Drawing.Size(165, 374);
            this.splitContainer2.SplitterDistance = 186;
            this.splitContainer2.SplitterWidth = 3;
            this.splitContainer2.TabIndex = 0;
            // 
            // topUsersChart
            // 
            this.topUsersChart.Axis.BackColor = System.Drawing.Color.FromArgb(255, 248, 220);
            paintElement2.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement2.Fill = System.Drawing.Color.FromArgb(255, 248, 220);
            this.topUsersChart.Axis.PE = paintElement2;
            this.topUsersChart.Axis.X.Extent = 22;
            this.topUsersChart.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsersChart.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.topUsersChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsersChart.Axis.X.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.topUsersChart.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsersChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.topUsersChart.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsersChart.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.topUsersChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsersChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsersChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.Axis.X.LineThickness = 1;
            this.topUsersChart.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topUsersChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topUsersChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsersChart.Axis.X.MajorGridLines.Visible = false;
            this.topUsersChart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topUsersChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topUsersChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsersChart.Axis.X.MinorGridLines.Visible = false;
            this.topUsersChart.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topUsersChart.Axis.X.Visible = true;
            this.topUsersChart.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsersChart.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.topUsersChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.topUsersChart.Axis.X2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.topUsersChart.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsersChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.topUsersChart.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsersChart.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.topUsersChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsersChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsersChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.Axis.X2.Labels.Visible = false;
            this.topUsersChart.Axis.X2.LineThickness = 1;
            this.topUsersChart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topUsersChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topUsersChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsersChart.Axis.X2.MajorGridLines.Visible = true;
            this.topUsersChart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topUsersChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topUsersChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsersChart.Axis.X2.MinorGridLines.Visible = false;
            this.topUsersChart.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topUsersChart.Axis.X2.Visible = false;
            this.topUsersChart.Axis.Y.Extent = 27;
            this.topUsersChart.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsersChart.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this.topUsersChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.topUsersChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.topUsersChart.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsersChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsersChart.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsersChart.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.topUsersChart.Axis.Y.Labels.SeriesLabels.FormatString = "";
            this.topUsersChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.topUsersChart.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsersChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.topUsersChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.Axis.Y.LineThickness = 1;
            this.topUsersChart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topUsersChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topUsersChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsersChart.Axis.Y.MajorGridLines.Visible = true;
            this.topUsersChart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topUsersChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topUsersChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsersChart.Axis.Y.MinorGridLines.Visible = false;
            this.topUsersChart.Axis.Y.TickmarkInterval = 40D;
            this.topUsersChart.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topUsersChart.Axis.Y.Visible = true;
            this.topUsersChart.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsersChart.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.topUsersChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsersChart.Axis.Y2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.topUsersChart.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsersChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsersChart.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsersChart.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.topUsersChart.Axis.Y2.Labels.SeriesLabels.FormatString = "";
            this.topUsersChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsersChart.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsersChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.topUsersChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.Axis.Y2.Labels.Visible = false;
            this.topUsersChart.Axis.Y2.LineThickness = 1;
            this.topUsersChart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topUsersChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topUsersChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsersChart.Axis.Y2.MajorGridLines.Visible = true;
            this.topUsersChart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topUsersChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topUsersChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsersChart.Axis.Y2.MinorGridLines.Visible = false;
            this.topUsersChart.Axis.Y2.TickmarkInterval = 40D;
            this.topUsersChart.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topUsersChart.Axis.Y2.Visible = false;
            this.topUsersChart.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsersChart.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.topUsersChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsersChart.Axis.Z.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.topUsersChart.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsersChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsersChart.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsersChart.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.topUsersChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsersChart.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsersChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsersChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.Axis.Z.Labels.Visible = false;
            this.topUsersChart.Axis.Z.LineThickness = 1;
            this.topUsersChart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topUsersChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topUsersChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsersChart.Axis.Z.MajorGridLines.Visible = true;
            this.topUsersChart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topUsersChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topUsersChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsersChart.Axis.Z.MinorGridLines.Visible = false;
            this.topUsersChart.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topUsersChart.Axis.Z.Visible = false;
            this.topUsersChart.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsersChart.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.topUsersChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsersChart.Axis.Z2.Labels.ItemFormatString = "";
            this.topUsersChart.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsersChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsersChart.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topUsersChart.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.topUsersChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topUsersChart.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topUsersChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topUsersChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.Axis.Z2.Labels.Visible = false;
            this.topUsersChart.Axis.Z2.LineThickness = 1;
            this.topUsersChart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topUsersChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topUsersChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsersChart.Axis.Z2.MajorGridLines.Visible = true;
            this.topUsersChart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topUsersChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topUsersChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topUsersChart.Axis.Z2.MinorGridLines.Visible = false;
            this.topUsersChart.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topUsersChart.Axis.Z2.Visible = false;
            this.topUsersChart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.topUsersChart.Border.Color = System.Drawing.Color.FromArgb(170, 173, 187);
            this.topUsersChart.ColorModel.AlphaLevel = ((byte)(150));
            this.topUsersChart.ColorModel.ColorBegin = System.Drawing.Color.FromArgb(216, 228, 248);
            this.topUsersChart.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
            this.topUsersChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.LinearGradient;
            this.topUsersChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topUsersChart.Effects.Effects.Add(new Infragistics.UltraChart.Resources.Appearance.GradientEffect());
            this.topUsersChart.EmptyChartText = "";
            this.topUsersChart.Legend.Location = Infragistics.UltraChart.Shared.Styles.LegendLocation.Bottom;
            this.topUsersChart.Location = new System.Drawing.Point(0, 0);
            this.topUsersChart.Name = "topUsersChart";
            this.topUsersChart.Size = new System.Drawing.Size(165, 186);
            this.topUsersChart.TabIndex = 2;
            this.topUsersChart.TitleLeft.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.TitleTop.Font = new System.Drawing.Font("Arial", 14.25F);
            this.topUsersChart.TitleTop.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.topUsersChart.TitleTop.Text = "Most Active Users";
            this.topUsersChart.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.topUsersChart.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            this.topUsersChart.InvalidDataReceived += new Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventHandler(this.topUsersChart_InvalidDataReceived);
            // 
            // topFileExtChart
            // 
            this.topFileExtChart.ChartType = Infragistics.UltraChart.Shared.Styles.ChartType.BarChart;
            this.topFileExtChart.Axis.BackColor = System.Drawing.Color.FromArgb(255, 248, 220);
            paintElement3.ElementType = Infragistics.UltraChart.Shared.Styles.PaintElementType.None;
            paintElement3.Fill = System.Drawing.Color.FromArgb(255, 248, 220);
            this.topFileExtChart.Axis.PE = paintElement3;
            this.topFileExtChart.Axis.X.Extent = 20;
            this.topFileExtChart.Axis.X.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topFileExtChart.Axis.X.Labels.FontColor = System.Drawing.Color.DimGray;
            this.topFileExtChart.Axis.X.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.topFileExtChart.Axis.X.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.topFileExtChart.Axis.X.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topFileExtChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.topFileExtChart.Axis.X.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topFileExtChart.Axis.X.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.topFileExtChart.Axis.X.Labels.SeriesLabels.FormatString = "";
            this.topFileExtChart.Axis.X.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.topFileExtChart.Axis.X.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topFileExtChart.Axis.X.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.topFileExtChart.Axis.X.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.Axis.X.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.Axis.X.LineThickness = 1;
            this.topFileExtChart.Axis.X.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topFileExtChart.Axis.X.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topFileExtChart.Axis.X.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topFileExtChart.Axis.X.MajorGridLines.Visible = true;
            this.topFileExtChart.Axis.X.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topFileExtChart.Axis.X.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topFileExtChart.Axis.X.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topFileExtChart.Axis.X.MinorGridLines.Visible = false;
            this.topFileExtChart.Axis.X.TickmarkInterval = 40D;
            this.topFileExtChart.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topFileExtChart.Axis.X.Visible = true;
            this.topFileExtChart.Axis.X2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topFileExtChart.Axis.X2.Labels.FontColor = System.Drawing.Color.Gray;
            this.topFileExtChart.Axis.X2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.topFileExtChart.Axis.X2.Labels.ItemFormatString = "<DATA_VALUE:00.##>";
            this.topFileExtChart.Axis.X2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topFileExtChart.Axis.X2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.topFileExtChart.Axis.X2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topFileExtChart.Axis.X2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.topFileExtChart.Axis.X2.Labels.SeriesLabels.FormatString = "";
            this.topFileExtChart.Axis.X2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.topFileExtChart.Axis.X2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topFileExtChart.Axis.X2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.topFileExtChart.Axis.X2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.Axis.X2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.Axis.X2.LineThickness = 1;
            this.topFileExtChart.Axis.X2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topFileExtChart.Axis.X2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topFileExtChart.Axis.X2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topFileExtChart.Axis.X2.MajorGridLines.Visible = true;
            this.topFileExtChart.Axis.X2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topFileExtChart.Axis.X2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topFileExtChart.Axis.X2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topFileExtChart.Axis.X2.MinorGridLines.Visible = false;
            this.topFileExtChart.Axis.X2.TickmarkInterval = 40D;
            this.topFileExtChart.Axis.X2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topFileExtChart.Axis.X2.Visible = false;
            this.topFileExtChart.Axis.Y.Extent = 20;
            this.topFileExtChart.Axis.Y.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topFileExtChart.Axis.Y.Labels.FontColor = System.Drawing.Color.DimGray;
            this.topFileExtChart.Axis.Y.Labels.HorizontalAlign = System.Drawing.StringAlignment.Far;
            this.topFileExtChart.Axis.Y.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.topFileExtChart.Axis.Y.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topFileExtChart.Axis.Y.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topFileExtChart.Axis.Y.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topFileExtChart.Axis.Y.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.topFileExtChart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.Axis.Y.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topFileExtChart.Axis.Y.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.topFileExtChart.Axis.Y.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.Axis.Y.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.Axis.Y.LineThickness = 1;
            this.topFileExtChart.Axis.Y.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topFileExtChart.Axis.Y.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topFileExtChart.Axis.Y.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topFileExtChart.Axis.Y.MajorGridLines.Visible = false;
            this.topFileExtChart.Axis.Y.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topFileExtChart.Axis.Y.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topFileExtChart.Axis.Y.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topFileExtChart.Axis.Y.MinorGridLines.Visible = false;
            this.topFileExtChart.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topFileExtChart.Axis.Y.Visible = true;
            this.topFileExtChart.Axis.Y2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topFileExtChart.Axis.Y2.Labels.FontColor = System.Drawing.Color.Gray;
            this.topFileExtChart.Axis.Y2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topFileExtChart.Axis.Y2.Labels.ItemFormatString = "<ITEM_LABEL>";
            this.topFileExtChart.Axis.Y2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topFileExtChart.Axis.Y2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topFileExtChart.Axis.Y2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topFileExtChart.Axis.Y2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.topFileExtChart.Axis.Y2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.Axis.Y2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topFileExtChart.Axis.Y2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.topFileExtChart.Axis.Y2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.Axis.Y2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.Axis.Y2.LineThickness = 1;
            this.topFileExtChart.Axis.Y2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topFileExtChart.Axis.Y2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topFileExtChart.Axis.Y2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topFileExtChart.Axis.Y2.MajorGridLines.Visible = true;
            this.topFileExtChart.Axis.Y2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topFileExtChart.Axis.Y2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topFileExtChart.Axis.Y2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topFileExtChart.Axis.Y2.MinorGridLines.Visible = false;
            this.topFileExtChart.Axis.Y2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topFileExtChart.Axis.Y2.Visible = false;
            this.topFileExtChart.Axis.Z.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topFileExtChart.Axis.Z.Labels.FontColor = System.Drawing.Color.DimGray;
            this.topFileExtChart.Axis.Z.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topFileExtChart.Axis.Z.Labels.ItemFormatString = "";
            this.topFileExtChart.Axis.Z.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topFileExtChart.Axis.Z.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topFileExtChart.Axis.Z.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topFileExtChart.Axis.Z.Labels.SeriesLabels.FontColor = System.Drawing.Color.DimGray;
            this.topFileExtChart.Axis.Z.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topFileExtChart.Axis.Z.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topFileExtChart.Axis.Z.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topFileExtChart.Axis.Z.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.Axis.Z.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.Axis.Z.LineThickness = 1;
            this.topFileExtChart.Axis.Z.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topFileExtChart.Axis.Z.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topFileExtChart.Axis.Z.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topFileExtChart.Axis.Z.MajorGridLines.Visible = true;
            this.topFileExtChart.Axis.Z.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topFileExtChart.Axis.Z.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topFileExtChart.Axis.Z.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topFileExtChart.Axis.Z.MinorGridLines.Visible = false;
            this.topFileExtChart.Axis.Z.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topFileExtChart.Axis.Z.Visible = false;
            this.topFileExtChart.Axis.Z2.Labels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topFileExtChart.Axis.Z2.Labels.FontColor = System.Drawing.Color.Gray;
            this.topFileExtChart.Axis.Z2.Labels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topFileExtChart.Axis.Z2.Labels.ItemFormatString = "";
            this.topFileExtChart.Axis.Z2.Labels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topFileExtChart.Axis.Z2.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            this.topFileExtChart.Axis.Z2.Labels.SeriesLabels.Font = new System.Drawing.Font("Verdana", 7F);
            this.topFileExtChart.Axis.Z2.Labels.SeriesLabels.FontColor = System.Drawing.Color.Gray;
            this.topFileExtChart.Axis.Z2.Labels.SeriesLabels.HorizontalAlign = System.Drawing.StringAlignment.Near;
            this.topFileExtChart.Axis.Z2.Labels.SeriesLabels.Layout.Behavior = Infragistics.UltraChart.Shared.Styles.AxisLabelLayoutBehaviors.Auto;
            this.topFileExtChart.Axis.Z2.Labels.SeriesLabels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;
            this.topFileExtChart.Axis.Z2.Labels.SeriesLabels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.Axis.Z2.Labels.VerticalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.Axis.Z2.LineThickness = 1;
            this.topFileExtChart.Axis.Z2.MajorGridLines.AlphaLevel = ((byte)(255));
            this.topFileExtChart.Axis.Z2.MajorGridLines.Color = System.Drawing.Color.Gainsboro;
            this.topFileExtChart.Axis.Z2.MajorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topFileExtChart.Axis.Z2.MajorGridLines.Visible = true;
            this.topFileExtChart.Axis.Z2.MinorGridLines.AlphaLevel = ((byte)(255));
            this.topFileExtChart.Axis.Z2.MinorGridLines.Color = System.Drawing.Color.LightGray;
            this.topFileExtChart.Axis.Z2.MinorGridLines.DrawStyle = Infragistics.UltraChart.Shared.Styles.LineDrawStyle.Solid;
            this.topFileExtChart.Axis.Z2.MinorGridLines.Visible = false;
            this.topFileExtChart.Axis.Z2.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            this.topFileExtChart.Axis.Z2.Visible = false;
            this.topFileExtChart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.topFileExtChart.Border.Color = System.Drawing.Color.FromArgb(170, 173, 187);
            this.topFileExtChart.ColorModel.AlphaLevel = ((byte)(150));
            this.topFileExtChart.ColorModel.ColorBegin = System.Drawing.Color.Pink;
            this.topFileExtChart.ColorModel.ColorEnd = System.Drawing.Color.DarkRed;
            this.topFileExtChart.ColorModel.ModelStyle = Infragistics.UltraChart.Shared.Styles.ColorModels.LinearGradient;
            this.topFileExtChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topFileExtChart.Effects.Effects.Add(new Infragistics.UltraChart.Resources.Appearance.GradientEffect());
            this.topFileExtChart.Location = new System.Drawing.Point(0, 0);
            this.topFileExtChart.Name = "topFileExtChart";
            this.topFileExtChart.Size = new System.Drawing.Size(165, 185);
            this.topFileExtChart.TabIndex = 2;
            this.topFileExtChart.TitleBottom.Visible = false;
            this.topFileExtChart.TitleTop.Font = new System.Drawing.Font("Arial", 14.25F);
            this.topFileExtChart.TitleTop.HorizontalAlign = System.Drawing.StringAlignment.Center;
            this.topFileExtChart.TitleTop.Text = "Top Files Types Used";
            this.topFileExtChart.Tooltips.HighlightFillColor = System.Drawing.Color.DimGray;
            this.topFileExtChart.Tooltips.HighlightOutlineColor = System.Drawing.Color.DarkGray;
            this.topFileExtChart.InvalidDataReceived += new Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventHandler(this.topFileExtChart_InvalidDataReceived);
            // 
            // OverviewTabView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 246, 254);
            this.Controls.Add(this.splitContainer1);
            this.Name = "OverviewTabView";
            this.Size = new System.Drawing.Size(584, 374);
            this.Resize += new System.EventHandler(this.OverviewTabView_Resize);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.topUsedDevices)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.topUsersChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topFileExtChart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private Infragistics.Win.UltraWinChart.UltraChart topUsedDevices;
        private Infragistics.Win.UltraWinChart.UltraChart topUsersChart;
        private Infragistics.Win.UltraWinChart.UltraChart topFileExtChart;
        private Overview.RecentRecordsView recentRecordsView;
        private Alerts.AlertsView alertsView;
    }
}
