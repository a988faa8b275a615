namespace Renralio.Deviceshield.Overview
{
    partial class RecentRecordsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            Infragistics.UltraGauge.Resources.RadialGauge radialGauge1 = new Infragistics.UltraGauge.Resources.RadialGauge();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup1 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement1 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecentRecordsView));
            Infragistics.UltraGauge.Resources.ColorStop colorStop1 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop2 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop3 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement2 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop4 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop5 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop6 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop7 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop8 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement1 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.BrushElementGroup brushElementGroup2 = new Infragistics.UltraGauge.Resources.BrushElementGroup();
            Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement multiStopRadialGradientBrushElement3 = new Infragistics.UltraGauge.Resources.MultiStopRadialGradientBrushElement();
            Infragistics.UltraGauge.Resources.ColorStop colorStop9 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop10 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop11 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.ColorStop colorStop12 = new Infragistics.UltraGauge.Resources.ColorStop();
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale1 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis1 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement2 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement1 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle1 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement2 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement3 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement4 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement5 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.UltraGauge.Resources.RadialGaugeScale radialGaugeScale2 = new Infragistics.UltraGauge.Resources.RadialGaugeScale();
            Infragistics.UltraGauge.Resources.NumericAxis numericAxis2 = new Infragistics.UltraGauge.Resources.NumericAxis();
            Infragistics.UltraGauge.Resources.RadialGaugeNeedle radialGaugeNeedle2 = new Infragistics.UltraGauge.Resources.RadialGaugeNeedle();
            Infragistics.UltraGauge.Resources.SimpleGradientBrushElement simpleGradientBrushElement3 = new Infragistics.UltraGauge.Resources.SimpleGradientBrushElement();
            Infragistics.UltraGauge.Resources.SolidFillBrushElement solidFillBrushElement6 = new Infragistics.UltraGauge.Resources.SolidFillBrushElement();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.clockGauge = new Infragistics.Win.UltraWinGauge.UltraGauge();
            this.headerLabel = new System.Windows.Forms.Label();
            this.dateLabel = new System.Windows.Forms.Label();
            this.resultLabel = new System.Windows.Forms.Label();
            this.userLabel = new System.Windows.Forms.Label();
            this.computerLabel = new System.Windows.Forms.Label();
            this.fileLabel = new System.Windows.Forms.Label();
            this.deviceTypeLabel = new System.Windows.Forms.Label();
            this.deviceModelLabel = new System.Windows.Forms.Label();
            this.headerGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.previousButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.backLabel = new System.Windows.Forms.Label();
            this.mainGroupBox = new Infragistics.Win.Misc.UltraGroupBox();
            this.resultPictureBox = new System.Windows.Forms.PictureBox();
            this.devicePictureBox = new System.Windows.Forms.PictureBox();
            this.userPictureBox = new System.Windows.Forms.PictureBox();
            this.computerPictureBox = new System.Windows.Forms.PictureBox();
            this.filePictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.headerGroupBox)).BeginInit();
            this.headerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainGroupBox)).BeginInit();
            this.mainGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.computerPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // clockGauge
            // 
            this.clockGauge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clockGauge.BackColor = System.Drawing.Color.Transparent;
            this.clockGauge.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            multiStopRadialGradientBrushElement1.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement1.CenterPoint")));
            colorStop1.Color = System.Drawing.Color.FromArgb(240, 240, 240);
            colorStop2.Color = System.Drawing.Color.FromArgb(195, 195, 195);
            colorStop2.Stop = 0.3413793F;
            colorStop3.Color = System.Drawing.Color.FromArgb(195, 195, 195);
            colorStop3.Stop = 1F;
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop1);
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop2);
            multiStopRadialGradientBrushElement1.ColorStops.Add(colorStop3);
            multiStopRadialGradientBrushElement1.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement1.FocusScales")));
            multiStopRadialGradientBrushElement2.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement2.CenterPoint")));
            colorStop4.Color = System.Drawing.Color.FromArgb(210, 210, 210);
            colorStop5.Color = System.Drawing.Color.FromArgb(225, 225, 225);
            colorStop5.Stop = 0.03989592F;
            colorStop6.Color = System.Drawing.Color.FromArgb(240, 240, 240);
            colorStop6.Stop = 0.05030356F;
            colorStop7.Color = System.Drawing.Color.FromArgb(240, 240, 240);
            colorStop7.Stop = 0.1006071F;
            colorStop8.Color = System.Drawing.Color.White;
            colorStop8.Stop = 1F;
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop4);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop5);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop6);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop7);
            multiStopRadialGradientBrushElement2.ColorStops.Add(colorStop8);
            multiStopRadialGradientBrushElement2.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement2.FocusScales")));
            multiStopRadialGradientBrushElement2.RelativeBounds = new System.Drawing.Rectangle(4, 4, 93, 93);
            multiStopRadialGradientBrushElement2.RelativeBoundsMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            brushElementGroup1.BrushElements.Add(multiStopRadialGradientBrushElement1);
            brushElementGroup1.BrushElements.Add(multiStopRadialGradientBrushElement2);
            radialGauge1.Dial.BrushElements.Add(brushElementGroup1);
            solidFillBrushElement1.Color = System.Drawing.Color.Silver;
            radialGauge1.Dial.StrokeElement.BrushElements.Add(solidFillBrushElement1);
            multiStopRadialGradientBrushElement3.CenterPoint = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement3.CenterPoint")));
            colorStop9.Color = System.Drawing.Color.FromArgb(50, 255, 255, 255);
            colorStop10.Color = System.Drawing.Color.FromArgb(150, 255, 255, 255);
            colorStop10.Stop = 0.3310345F;
            colorStop11.Color = System.Drawing.Color.Transparent;
            colorStop11.Stop = 0.3359606F;
            colorStop12.Color = System.Drawing.Color.Transparent;
            colorStop12.Stop = 1F;
            multiStopRadialGradientBrushElement3.ColorStops.Add(colorStop9);
            multiStopRadialGradientBrushElement3.ColorStops.Add(colorStop10);
            multiStopRadialGradientBrushElement3.ColorStops.Add(colorStop11);
            multiStopRadialGradientBrushElement3.ColorStops.Add(colorStop12);
            multiStopRadialGradientBrushElement3.FocusScales = ((System.Drawing.PointF)(resources.GetObject("multiStopRadialGradientBrushElement3.FocusScales")));
            brushElementGroup2.BrushElements.Add(multiStopRadialGradientBrushElement3);
            radialGauge1.OverDial.BrushElements.Add(brushElementGroup2);
            numericAxis1.EndValue = 12;
            radialGaugeScale1.Axes.Add(numericAxis1);
            radialGaugeScale1.EndAngle = 630;
            radialGaugeScale1.Key = "hour";
            solidFillBrushElement2.Color = System.Drawing.Color.FromArgb(64, 64, 64);
            radialGaugeScale1.Labels.BrushElements.Add(solidFillBrushElement2);
            radialGaugeScale1.Labels.Extent = 65;
            radialGaugeScale1.Labels.Font = new System.Drawing.Font("Trebuchet MS", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            radialGaugeScale1.Labels.Orientation = Infragistics.UltraGauge.Resources.RadialLabelOrientation.Horizontal;
            radialGaugeScale1.Labels.PostInitial = 1;
            radialGaugeScale1.Labels.SpanMaximum = 16;
            simpleGradientBrushElement1.EndColor = System.Drawing.Color.DimGray;
            simpleGradientBrushElement1.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.Vertical;
            simpleGradientBrushElement1.StartColor = System.Drawing.Color.DarkGray;
            radialGaugeScale1.MajorTickmarks.BrushElements.Add(simpleGradientBrushElement1);
            radialGaugeScale1.MajorTickmarks.EndExtent = 85;
            radialGaugeScale1.MajorTickmarks.EndWidth = 5;
            radialGaugeScale1.MajorTickmarks.StartExtent = 78;
            radialGaugeNeedle1.Anchor.Radius = 5;
            radialGaugeNeedle1.BackAnchor.Radius = 5;
            simpleGradientBrushElement2.EndColor = System.Drawing.Color.Silver;
            simpleGradientBrushElement2.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.Vertical;
            simpleGradientBrushElement2.StartColor = System.Drawing.Color.Black;
            radialGaugeNeedle1.BrushElements.Add(simpleGradientBrushElement2);
            radialGaugeNeedle1.EndExtent = 48;
            radialGaugeNeedle1.EndWidth = 1;
            radialGaugeNeedle1.MidExtent = 0;
            radialGaugeNeedle1.MidWidth = 4;
            radialGaugeNeedle1.StartWidth = 4;
            solidFillBrushElement3.Color = System.Drawing.Color.Silver;
            radialGaugeNeedle1.StrokeElement.BrushElements.Add(solidFillBrushElement3);
            radialGaugeNeedle1.Value = 22;
            radialGaugeScale1.Markers.Add(radialGaugeNeedle1);
            solidFillBrushElement4.Color = System.Drawing.Color.FromArgb(240, 240, 240);
            radialGaugeScale1.MinorTickmarks.BrushElements.Add(solidFillBrushElement4);
            radialGaugeScale1.MinorTickmarks.EndExtent = 83;
            radialGaugeScale1.MinorTickmarks.EndWidth = 1;
            radialGaugeScale1.MinorTickmarks.Frequency = 0.2;
            radialGaugeScale1.MinorTickmarks.StartExtent = 81;
            solidFillBrushElement5.Color = System.Drawing.Color.FromArgb(135, 135, 135);
            radialGaugeScale1.MinorTickmarks.StrokeElement.BrushElements.Add(solidFillBrushElement5);
            radialGaugeScale1.StartAngle = 270;
            numericAxis2.EndValue = 60;
            numericAxis2.TickmarkInterval = 0.5;
            radialGaugeScale2.Axes.Add(numericAxis2);
            radialGaugeScale2.EndAngle = 630;
            radialGaugeScale2.Key = "minute";
            radialGaugeNeedle2.Anchor.Radius = 5;
            radialGaugeNeedle2.BackAnchor.Radius = 5;
            simpleGradientBrushElement3.EndColor = System.Drawing.Color.Silver;
            simpleGradientBrushElement3.GradientStyle = Infragistics.UltraGauge.Resources.Gradient.Vertical;
            simpleGradientBrushElement3.StartColor = System.Drawing.Color.Black;
            radialGaugeNeedle2.BrushElements.Add(simpleGradientBrushElement3);
            radialGaugeNeedle2.EndExtent = 76;
            radialGaugeNeedle2.MidExtent = 0;
            radialGaugeNeedle2.MidWidth = 3;
            radialGaugeNeedle2.StartWidth = 3;
            solidFillBrushElement6.Color = System.Drawing.Color.Silver;
            radialGaugeNeedle2.StrokeElement.BrushElements.Add(solidFillBrushElement6);
            radialGaugeNeedle2.Value = 28;
            radialGaugeNeedle2.WidthMeasure = Infragistics.UltraGauge.Resources.Measure.Percent;
            radialGaugeScale2.Markers.Add(radialGaugeNeedle2);
            radialGaugeScale2.StartAngle = 270;
            radialGauge1.Scales.Add(radialGaugeScale1);
            radialGauge1.Scales.Add(radialGaugeScale2);
            this.clockGauge.Gauges.Add(radialGauge1);
            this.clockGauge.Location = new System.Drawing.Point(236, 52);
            this.clockGauge.Name = "clockGauge";
            this.clockGauge.Size = new System.Drawing.Size(176, 176);
            this.clockGauge.TabIndex = 4;
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.headerLabel.Location = new System.Drawing.Point(130, 12);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(149, 22);
            this.headerLabel.TabIndex = 2;
            this.headerLabel.Text = "Recent Records";
            // 
            // dateLabel
            // 
            this.dateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateLabel.AutoSize = true;
            this.dateLabel.BackColor = System.Drawing.Color.Transparent;
            this.dateLabel.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dateLabel.Location = new System.Drawing.Point(249, 231);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(160, 14);
            this.dateLabel.TabIndex = 5;
            this.dateLabel.Text = "November 20, 2007 12:32 AM";
            // 
            // resultLabel
            // 
            this.resultLabel.AutoEllipsis = true;
            this.resultLabel.BackColor = System.Drawing.Color.Transparent;
            this.resultLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resultLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.resultLabel.Location = new System.Drawing.Point(46, 63);
            this.resultLabel.Name = "resultLabel";
            this.resultLabel.Size = new System.Drawing.Size(209, 28);
            this.resultLabel.TabIndex = 6;
            this.resultLabel.Text = "Local to Removable Copy";
            this.resultLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // userLabel
            // 
            this.userLabel.AutoEllipsis = true;
            this.userLabel.BackColor = System.Drawing.Color.Transparent;
            this.userLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.userLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.userLabel.Location = new System.Drawing.Point(46, 101);
            this.userLabel.Name = "userLabel";
            this.userLabel.Size = new System.Drawing.Size(192, 28);
            this.userLabel.TabIndex = 15;
            this.userLabel.Text = "Username1";
            this.userLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // computerLabel
            // 
            this.computerLabel.AutoEllipsis = true;
            this.computerLabel.BackColor = System.Drawing.Color.Transparent;
            this.computerLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.computerLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.computerLabel.Location = new System.Drawing.Point(46, 139);
            this.computerLabel.Name = "computerLabel";
            this.computerLabel.Size = new System.Drawing.Size(192, 28);
            this.computerLabel.TabIndex = 16;
            this.computerLabel.Text = "Computername1";
            this.computerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fileLabel
            // 
            this.fileLabel.AutoEllipsis = true;
            this.fileLabel.BackColor = System.Drawing.Color.Transparent;
            this.fileLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fileLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fileLabel.Location = new System.Drawing.Point(46, 177);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Size = new System.Drawing.Size(200, 28);
            this.fileLabel.TabIndex = 18;
            this.fileLabel.Text = "customer_invoice.pdf";
            this.fileLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deviceTypeLabel
            // 
            this.deviceTypeLabel.AutoEllipsis = true;
            this.deviceTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.deviceTypeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceTypeLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deviceTypeLabel.Location = new System.Drawing.Point(46, 214);
            this.deviceTypeLabel.Name = "deviceTypeLabel";
            this.deviceTypeLabel.Size = new System.Drawing.Size(200, 18);
            this.deviceTypeLabel.TabIndex = 20;
            this.deviceTypeLabel.Text = "USB Storage Device";
            this.deviceTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // deviceModelLabel
            // 
            this.deviceModelLabel.AutoEllipsis = true;
            this.deviceModelLabel.BackColor = System.Drawing.Color.Transparent;
            this.deviceModelLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceModelLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.deviceModelLabel.Location = new System.Drawing.Point(47, 231);
            this.deviceModelLabel.Name = "deviceModelLabel";
            this.deviceModelLabel.Size = new System.Drawing.Size(199, 14);
            this.deviceModelLabel.TabIndex = 21;
            this.deviceModelLabel.Text = "SanDisk Cruzer Mirco U3 KVM-6Q23";
            this.deviceModelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // headerGroupBox
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(244, 252, 255);
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(200, 210, 248);
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.Color.FromArgb(170, 173, 187);
            this.headerGroupBox.ContentAreaAppearance = appearance1;
            this.headerGroupBox.Controls.Add(this.previousButton);
            this.headerGroupBox.Controls.Add(this.nextButton);
            this.headerGroupBox.Controls.Add(this.headerLabel);
            this.headerGroupBox.Controls.Add(this.backLabel);
            this.headerGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerGroupBox.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.headerGroupBox.Location = new System.Drawing.Point(2, 3);
            this.headerGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.headerGroupBox.Name = "headerGroupBox";
            this.headerGroupBox.Size = new System.Drawing.Size(412, 46);
            this.headerGroupBox.TabIndex = 22;
            this.headerGroupBox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // previousButton
            // 
            this.previousButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.previousButton.FlatAppearance.BorderSize = 0;
            this.previousButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.previousButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.previousButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.previousButton.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.next_button_24;
            this.previousButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.previousButton.Location = new System.Drawing.Point(307, 10);
            this.previousButton.Name = "previousButton";
            this.previousButton.Size = new System.Drawing.Size(89, 26);
            this.previousButton.TabIndex = 14;
            this.previousButton.Text = "Previous";
            this.previousButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.previousButton.UseVisualStyleBackColor = false;
            this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.FlatAppearance.BorderSize = 0;
            this.nextButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.nextButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.nextButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nextButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.nextButton.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.back_button_24;
            this.nextButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nextButton.Location = new System.Drawing.Point(16, 10);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(70, 26);
            this.nextButton.TabIndex = 13;
            this.nextButton.Text = "Next";
            this.nextButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.nextButton.UseVisualStyleBackColor = false;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // backLabel
            // 
            this.backLabel.AutoSize = true;
            this.backLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.backLabel.Location = new System.Drawing.Point(44, 16);
            this.backLabel.Name = "backLabel";
            this.backLabel.Size = new System.Drawing.Size(33, 14);
            this.backLabel.TabIndex = 10;
            this.backLabel.Text = "Back";
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderSolid;
            appearance2.BackColor2 = System.Drawing.Color.White;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(170, 173, 187);
            this.mainGroupBox.ContentAreaAppearance = appearance2;
            this.mainGroupBox.Controls.Add(this.resultPictureBox);
            this.mainGroupBox.Controls.Add(this.headerGroupBox);
            this.mainGroupBox.Controls.Add(this.deviceTypeLabel);
            this.mainGroupBox.Controls.Add(this.dateLabel);
            this.mainGroupBox.Controls.Add(this.deviceModelLabel);
            this.mainGroupBox.Controls.Add(this.resultLabel);
            this.mainGroupBox.Controls.Add(this.devicePictureBox);
            this.mainGroupBox.Controls.Add(this.userPictureBox);
            this.mainGroupBox.Controls.Add(this.fileLabel);
            this.mainGroupBox.Controls.Add(this.computerPictureBox);
            this.mainGroupBox.Controls.Add(this.filePictureBox);
            this.mainGroupBox.Controls.Add(this.userLabel);
            this.mainGroupBox.Controls.Add(this.computerLabel);
            this.mainGroupBox.Controls.Add(this.clockGauge);
            this.mainGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainGroupBox.Location = new System.Drawing.Point(0, 0);
            this.mainGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.mainGroupBox.Name = "mainGroupBox";
            this.mainGroupBox.Size = new System.Drawing.Size(416, 256);
            this.mainGroupBox.TabIndex = 23;
            this.mainGroupBox.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // resultPictureBox
            // 
            this.resultPictureBox.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.allowed_32;
            this.resultPictureBox.Location = new System.Drawing.Point(8, 61);
            this.resultPictureBox.Name = "resultPictureBox";
            this.resultPictureBox.Size = new System.Drawing.Size(32, 32);
            this.resultPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.resultPictureBox.TabIndex = 7;
            this.resultPictureBox.TabStop = false;
            // 
            // devicePictureBox
            // 
            this.devicePictureBox.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.devicemodel32;
            this.devicePictureBox.Location = new System.Drawing.Point(8, 213);
            this.devicePictureBox.Name = "devicePictureBox";
            this.devicePictureBox.Size = new System.Drawing.Size(32, 32);
            this.devicePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.devicePictureBox.TabIndex = 19;
            this.devicePictureBox.TabStop = false;
            // 
            // userPictureBox
            // 
            this.userPictureBox.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.policy32;
            this.userPictureBox.Location = new System.Drawing.Point(8, 99);
            this.userPictureBox.Name = "userPictureBox";
            this.userPictureBox.Size = new System.Drawing.Size(32, 32);
            this.userPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.userPictureBox.TabIndex = 13;
            this.userPictureBox.TabStop = false;
            // 
            // computerPictureBox
            // 
            this.computerPictureBox.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.computer32;
            this.computerPictureBox.Location = new System.Drawing.Point(8, 137);
            this.computerPictureBox.Name = "computerPictureBox";
            this.computerPictureBox.Size = new System.Drawing.Size(32, 32);
            this.computerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.computerPictureBox.TabIndex = 14;
            this.computerPictureBox.TabStop = false;
            // 
            // filePictureBox
            // 
            this.filePictureBox.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.filetype32;
            this.filePictureBox.Location = new System.Drawing.Point(8, 175);
            this.filePictureBox.Name = "filePictureBox";
            this.filePictureBox.Size = new System.Drawing.Size(32, 32);
            this.filePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.filePictureBox.TabIndex = 17;
            this.filePictureBox.TabStop = false;
            // 
            // RecentRecordsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mainGroupBox);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "RecentRecordsView";
            this.Size = new System.Drawing.Size(416, 256);
            this.SizeChanged += new System.EventHandler(this.RecentRecordsView_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.headerGroupBox)).EndInit();
            this.headerGroupBox.ResumeLayout(false);
            this.headerGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainGroupBox)).EndInit();
            this.mainGroupBox.ResumeLayout(false);
            this.mainGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.resultPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.devicePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.computerPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filePictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinGauge.UltraGauge clockGauge;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.Label resultLabel;
        private System.Windows.Forms.PictureBox resultPictureBox;
        private System.Windows.Forms.PictureBox userPictureBox;
        private System.Windows.Forms.PictureBox computerPictureBox;
        private System.Windows.Forms.Label userLabel;
        private System.Windows.Forms.Label computerLabel;
        private System.Windows.Forms.Label fileLabel;
        private System.Windows.Forms.PictureBox filePictureBox;
        private System.Windows.Forms.Label deviceTypeLabel;
        private System.Windows.Forms.PictureBox devicePictureBox;
        private System.Windows.Forms.Label deviceModelLabel;
        private Infragistics.Win.Misc.UltraGroupBox headerGroupBox;
        private Infragistics.Win.Misc.UltraGroupBox mainGroupBox;
        private System.Windows.Forms.Label backLabel;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Button previousButton;
    }
}
