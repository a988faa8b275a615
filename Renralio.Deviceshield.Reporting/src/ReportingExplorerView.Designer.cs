namespace Renralio.Deviceshield.Reporting
{
    partial class ReportingExplorerView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportingExplorerView));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup reportTypeExplorerBarGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance ultraAppearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraAppearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup reportScopeExplorerBarGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance ultraAppearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance ultraAppearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup dateRangeExplorerBarGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance ultraAppearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup generateReportGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook ultraScrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			this.ultraExplorerBarContainerControl3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.customComboBox = new System.Windows.Forms.ComboBox();
			this.customRadioButton = new System.Windows.Forms.RadioButton();
			this.detailedRadioButton = new System.Windows.Forms.RadioButton();
			this.graphicalRadioButton = new System.Windows.Forms.RadioButton();
			this.ultraExplorerBarContainerControl2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.computerComboBox = new System.Windows.Forms.ComboBox();
			this.usersComboBox = new System.Windows.Forms.ComboBox();
			this.computerRadioButton = new System.Windows.Forms.RadioButton();
			this.userRadioButton = new System.Windows.Forms.RadioButton();
			this.networkRadioButton = new System.Windows.Forms.RadioButton();
			this.ultraExplorerBarContainerControl1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.dateRangeControl = new Renralio.Deviceshield.Reporting.DateRangeControl();
			this.rangeRadioButton = new System.Windows.Forms.RadioButton();
			this.todayRadioButton = new System.Windows.Forms.RadioButton();
			this.allRadioButton = new System.Windows.Forms.RadioButton();
			this.ultraExplorerBarContainerControl4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
			this.label1 = new System.Windows.Forms.Label();
			this.generateButton = new Infragistics.Win.Misc.UltraButton();
			this.reportingExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.ultraExplorerBarContainerControl3.SuspendLayout();
			this.ultraExplorerBarContainerControl2.SuspendLayout();
			this.ultraExplorerBarContainerControl1.SuspendLayout();
			this.ultraExplorerBarContainerControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportingExplorerBar)).BeginInit();
			this.reportingExplorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraExplorerBarContainerControl3
			// 
			this.ultraExplorerBarContainerControl3.Controls.Add(this.customComboBox);
			this.ultraExplorerBarContainerControl3.Controls.Add(this.customRadioButton);
			this.ultraExplorerBarContainerControl3.Controls.Add(this.detailedRadioButton);
			this.ultraExplorerBarContainerControl3.Controls.Add(this.graphicalRadioButton);
			this.ultraExplorerBarContainerControl3.Location = new System.Drawing.Point(19, 47);
			this.ultraExplorerBarContainerControl3.Name = "ultraExplorerBarContainerControl3";
			this.ultraExplorerBarContainerControl3.Size = new System.Drawing.Size(186, 98);
			this.ultraExplorerBarContainerControl3.TabIndex = 1;
			// 
			// customComboBox
			// 
			this.customComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.customComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.customComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.customComboBox.Enabled = false;
			this.customComboBox.FormattingEnabled = true;
			this.customComboBox.Location = new System.Drawing.Point(20, 72);
			this.customComboBox.Name = "customComboBox";
			this.customComboBox.Size = new System.Drawing.Size(163, 21);
			this.customComboBox.Sorted = true;
			this.customComboBox.TabIndex = 27;
			this.customComboBox.SelectedValueChanged += new System.EventHandler(this.customComboBox_SelectedValueChanged);
			// 
			// customRadioButton
			// 
			this.customRadioButton.Image = global::Renralio.Deviceshield.Reporting.Properties.Resources.reporthistory16;
			this.customRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.customRadioButton.Location = new System.Drawing.Point(3, 42);
			this.customRadioButton.Name = "customRadioButton";
			this.customRadioButton.Size = new System.Drawing.Size(114, 24);
			this.customRadioButton.TabIndex = 2;
			this.customRadioButton.Text = "Custom";
			this.customRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.customRadioButton.UseVisualStyleBackColor = true;
			this.customRadioButton.CheckedChanged += new System.EventHandler(this.customRadioButton_CheckedChanged);
			// 
			// detailedRadioButton
			// 
			this.detailedRadioButton.Image = global::Renralio.Deviceshield.Reporting.Properties.Resources.detailedhistory16;
			this.detailedRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.detailedRadioButton.Location = new System.Drawing.Point(3, 21);
			this.detailedRadioButton.Name = "detailedRadioButton";
			this.detailedRadioButton.Size = new System.Drawing.Size(105, 24);
			this.detailedRadioButton.TabIndex = 1;
			this.detailedRadioButton.Text = "Detailed";
			this.detailedRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.detailedRadioButton.UseVisualStyleBackColor = true;
			// 
			// graphicalRadioButton
			// 
			this.graphicalRadioButton.Checked = true;
			this.graphicalRadioButton.Image = global::Renralio.Deviceshield.Reporting.Properties.Resources.pie_chart16;
			this.graphicalRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.graphicalRadioButton.Location = new System.Drawing.Point(3, 0);
			this.graphicalRadioButton.Name = "graphicalRadioButton";
			this.graphicalRadioButton.Size = new System.Drawing.Size(105, 24);
			this.graphicalRadioButton.TabIndex = 0;
			this.graphicalRadioButton.TabStop = true;
			this.graphicalRadioButton.Text = "Graphical";
			this.graphicalRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.graphicalRadioButton.UseVisualStyleBackColor = true;
			// 
			// ultraExplorerBarContainerControl2
			// 
			this.ultraExplorerBarContainerControl2.Controls.Add(this.computerComboBox);
			this.ultraExplorerBarContainerControl2.Controls.Add(this.usersComboBox);
			this.ultraExplorerBarContainerControl2.Controls.Add(this.computerRadioButton);
			this.ultraExplorerBarContainerControl2.Controls.Add(this.userRadioButton);
			this.ultraExplorerBarContainerControl2.Controls.Add(this.networkRadioButton);
			this.ultraExplorerBarContainerControl2.Location = new System.Drawing.Point(19, 203);
			this.ultraExplorerBarContainerControl2.Name = "ultraExplorerBarContainerControl2";
			this.ultraExplorerBarContainerControl2.Size = new System.Drawing.Size(169, 0);
			this.ultraExplorerBarContainerControl2.TabIndex = 4;
			this.ultraExplorerBarContainerControl2.Visible = false;
			// 
			// computerComboBox
			// 
			this.computerComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.computerComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.computerComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.computerComboBox.Enabled = false;
			this.computerComboBox.FormattingEnabled = true;
			this.computerComboBox.Location = new System.Drawing.Point(20, 99);
			this.computerComboBox.Name = "computerComboBox";
			this.computerComboBox.Size = new System.Drawing.Size(146, 21);
			this.computerComboBox.Sorted = true;
			this.computerComboBox.TabIndex = 10;
			// 
			// usersComboBox
			// 
			this.usersComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.usersComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.usersComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.usersComboBox.Enabled = false;
			this.usersComboBox.FormattingEnabled = true;
			this.usersComboBox.Location = new System.Drawing.Point(20, 47);
			this.usersComboBox.Name = "usersComboBox";
			this.usersComboBox.Size = new System.Drawing.Size(146, 21);
			this.usersComboBox.Sorted = true;
			this.usersComboBox.TabIndex = 7;
			// 
			// computerRadioButton
			// 
			this.computerRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.computerRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.computerRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.computerRadioButton.Image = global::Renralio.Deviceshield.Reporting.Properties.Resources.computerhistory16;
			this.computerRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.computerRadioButton.Location = new System.Drawing.Point(3, 74);
			this.computerRadioButton.Name = "computerRadioButton";
			this.computerRadioButton.Size = new System.Drawing.Size(105, 24);
			this.computerRadioButton.TabIndex = 26;
			this.computerRadioButton.Text = " Computer";
			this.computerRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.computerRadioButton.UseVisualStyleBackColor = false;
			this.computerRadioButton.CheckedChanged += new System.EventHandler(this.computerRadioButton_CheckedChanged);
			// 
			// userRadioButton
			// 
			this.userRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.userRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.userRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userRadioButton.Image = global::Renralio.Deviceshield.Reporting.Properties.Resources.reportuser16;
			this.userRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.userRadioButton.Location = new System.Drawing.Point(3, 21);
			this.userRadioButton.Name = "userRadioButton";
			this.userRadioButton.Size = new System.Drawing.Size(105, 24);
			this.userRadioButton.TabIndex = 25;
			this.userRadioButton.Text = " User";
			this.userRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.userRadioButton.UseVisualStyleBackColor = false;
			this.userRadioButton.CheckedChanged += new System.EventHandler(this.userRadioButton_CheckedChanged);
			// 
			// networkRadioButton
			// 
			this.networkRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.networkRadioButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.networkRadioButton.Checked = true;
			this.networkRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
			this.networkRadioButton.Image = global::Renralio.Deviceshield.Reporting.Properties.Resources.entire_network16;
			this.networkRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.networkRadioButton.Location = new System.Drawing.Point(3, 0);
			this.networkRadioButton.Name = "networkRadioButton";
			this.networkRadioButton.Size = new System.Drawing.Size(132, 24);
			this.networkRadioButton.TabIndex = 24;
			this.networkRadioButton.TabStop = true;
			this.networkRadioButton.Text = " Entire Network";
			this.networkRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.networkRadioButton.UseVisualStyleBackColor = false;
			// 
			// ultraExplorerBarContainerControl1
			// 
			this.ultraExplorerBarContainerControl1.Controls.Add(this.dateRangeControl);
			this.ultraExplorerBarContainerControl1.Controls.Add(this.rangeRadioButton);
			this.ultraExplorerBarContainerControl1.Controls.Add(this.todayRadioButton);
			this.ultraExplorerBarContainerControl1.Controls.Add(this.allRadioButton);
			this.ultraExplorerBarContainerControl1.Location = new System.Drawing.Point(19, 242);
			this.ultraExplorerBarContainerControl1.Name = "ultraExplorerBarContainerControl1";
			this.ultraExplorerBarContainerControl1.Size = new System.Drawing.Size(169, 0);
			this.ultraExplorerBarContainerControl1.TabIndex = 6;
			this.ultraExplorerBarContainerControl1.Visible = false;
			// 
			// dateRangeControl
			// 
			this.dateRangeControl.BackColor = System.Drawing.Color.Transparent;
			this.dateRangeControl.Enabled = false;
			this.dateRangeControl.Location = new System.Drawing.Point(0, 65);
			this.dateRangeControl.Name = "dateRangeControl";
			this.dateRangeControl.Size = new System.Drawing.Size(176, 64);
			this.dateRangeControl.TabIndex = 12;
			// 
			// rangeRadioButton
			// 
			this.rangeRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.rangeRadioButton.Image = global::Renralio.Deviceshield.Reporting.Properties.Resources.daterange16;
			this.rangeRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.rangeRadioButton.Location = new System.Drawing.Point(3, 42);
			this.rangeRadioButton.Name = "rangeRadioButton";
			this.rangeRadioButton.Size = new System.Drawing.Size(141, 24);
			this.rangeRadioButton.TabIndex = 11;
			this.rangeRadioButton.Text = "Date Range";
			this.rangeRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.rangeRadioButton.UseVisualStyleBackColor = false;
			this.rangeRadioButton.CheckedChanged += new System.EventHandler(this.rangeRadioButton_CheckedChanged);
			// 
			// todayRadioButton
			// 
			this.todayRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.todayRadioButton.Image = global::Renralio.Deviceshield.Reporting.Properties.Resources.today16;
			this.todayRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.todayRadioButton.Location = new System.Drawing.Point(3, 21);
			this.todayRadioButton.Name = "todayRadioButton";
			this.todayRadioButton.Size = new System.Drawing.Size(114, 24);
			this.todayRadioButton.TabIndex = 10;
			this.todayRadioButton.Text = "Today";
			this.todayRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.todayRadioButton.UseVisualStyleBackColor = false;
			// 
			// allRadioButton
			// 
			this.allRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.allRadioButton.Checked = true;
			this.allRadioButton.Image = ((System.Drawing.Image)(resources.GetObject("allRadioButton.Image")));
			this.allRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.allRadioButton.Location = new System.Drawing.Point(3, 0);
			this.allRadioButton.Name = "allRadioButton";
			this.allRadioButton.Size = new System.Drawing.Size(126, 24);
			this.allRadioButton.TabIndex = 9;
			this.allRadioButton.TabStop = true;
			this.allRadioButton.Text = "All Dates";
			this.allRadioButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.allRadioButton.UseVisualStyleBackColor = false;
			// 
			// ultraExplorerBarContainerControl4
			// 
			this.ultraExplorerBarContainerControl4.Controls.Add(this.label1);
			this.ultraExplorerBarContainerControl4.Controls.Add(this.generateButton);
			this.ultraExplorerBarContainerControl4.Location = new System.Drawing.Point(19, 281);
			this.ultraExplorerBarContainerControl4.Name = "ultraExplorerBarContainerControl4";
			this.ultraExplorerBarContainerControl4.Size = new System.Drawing.Size(186, 59);
			this.ultraExplorerBarContainerControl4.TabIndex = 7;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(183, 26);
			this.label1.TabIndex = 2;
			this.label1.Text = "Click \'Generate Report\' to create a new report with the settings above.";
			// 
			// generateButton
			// 
			this.generateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.generateButton.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.generateButton.Location = new System.Drawing.Point(83, 33);
			this.generateButton.Name = "generateButton";
			this.generateButton.Size = new System.Drawing.Size(103, 23);
			this.generateButton.TabIndex = 1;
			this.generateButton.Text = "Generate Report";
			this.generateButton.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.generateButton.Click += new System.EventHandler(this.generateButton_Click);
			// 
			// reportingExplorerBar
			// 
			this.reportingExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl3);
			this.reportingExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl2);
			this.reportingExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl1);
			this.reportingExplorerBar.Controls.Add(this.ultraExplorerBarContainerControl4);
			this.reportingExplorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
			reportTypeExplorerBarGroup.Container = this.ultraExplorerBarContainerControl3;
			ultraAppearance1.Image = global::Renralio.Deviceshield.Reporting.Properties.Resources.generalreporting32;
			reportTypeExplorerBarGroup.Settings.AppearancesLarge.HeaderAppearance = ultraAppearance1;
			ultraAppearance2.Image = global::Renralio.Deviceshield.Reporting.Properties.Resources.computerhistory16;
			reportTypeExplorerBarGroup.Settings.AppearancesSmall.HeaderAppearance = ultraAppearance2;
			reportTypeExplorerBarGroup.Settings.ContainerHeight = 98;
			reportTypeExplorerBarGroup.Text = "Report Type";
			reportScopeExplorerBarGroup.Container = this.ultraExplorerBarContainerControl2;
			reportScopeExplorerBarGroup.Expanded = false;
			ultraAppearance3.Image = global::Renralio.Deviceshield.Reporting.Properties.Resources.entire_network32;
			reportScopeExplorerBarGroup.Settings.AppearancesLarge.HeaderAppearance = ultraAppearance3;
			ultraAppearance4.Image = global::Renralio.Deviceshield.Reporting.Properties.Resources.reportuser16;
			reportScopeExplorerBarGroup.Settings.AppearancesSmall.HeaderAppearance = ultraAppearance4;
			reportScopeExplorerBarGroup.Settings.ContainerHeight = 125;
			reportScopeExplorerBarGroup.Text = "Report Scope";
			dateRangeExplorerBarGroup.Container = this.ultraExplorerBarContainerControl1;
			dateRangeExplorerBarGroup.Expanded = false;
			ultraAppearance5.Image = global::Renralio.Deviceshield.Reporting.Properties.Resources.daterange32;
			dateRangeExplorerBarGroup.Settings.AppearancesLarge.HeaderAppearance = ultraAppearance5;
			dateRangeExplorerBarGroup.Settings.ContainerHeight = 125;
			dateRangeExplorerBarGroup.Text = "Date Range";
			generateReportGroup.Container = this.ultraExplorerBarContainerControl4;
			appearance1.Image = global::Renralio.Deviceshield.Reporting.Properties.Resources.generate_report32;
			generateReportGroup.Settings.AppearancesLarge.HeaderAppearance = appearance1;
			generateReportGroup.Settings.ContainerHeight = 59;
			generateReportGroup.Settings.NavigationAllowHide = Infragistics.Win.DefaultableBoolean.False;
			generateReportGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
			generateReportGroup.Text = "Generate Report";
			this.reportingExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            reportTypeExplorerBarGroup,
            reportScopeExplorerBarGroup,
            dateRangeExplorerBarGroup,
            generateReportGroup});
			appearance2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.reportingExplorerBar.GroupSettings.AppearancesLarge.HeaderAppearance = appearance2;
			this.reportingExplorerBar.GroupSettings.BorderStyleItemArea = Infragistics.Win.UIElementBorderStyle.None;
			this.reportingExplorerBar.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.reportingExplorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
			this.reportingExplorerBar.GroupSpacing = 12;
			this.reportingExplorerBar.Location = new System.Drawing.Point(0, 0);
			this.reportingExplorerBar.Margins.Bottom = 6;
			this.reportingExplorerBar.Margins.Left = 6;
			this.reportingExplorerBar.Margins.Right = 6;
			this.reportingExplorerBar.Margins.Top = 6;
			this.reportingExplorerBar.Name = "reportingExplorerBar";
			ultraScrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
			this.reportingExplorerBar.ScrollBarLook = ultraScrollBarLook1;
			this.reportingExplorerBar.Size = new System.Drawing.Size(217, 478);
			this.reportingExplorerBar.TabIndex = 0;
			this.reportingExplorerBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.reportingExplorerBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.reportingExplorerBar_GroupCollapsing);
			// 
			// ReportingExplorerView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.reportingExplorerBar);
			this.Name = "ReportingExplorerView";
			this.Size = new System.Drawing.Size(217, 478);
			this.ultraExplorerBarContainerControl3.ResumeLayout(false);
			this.ultraExplorerBarContainerControl2.ResumeLayout(false);
			this.ultraExplorerBarContainerControl1.ResumeLayout(false);
			this.ultraExplorerBarContainerControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.reportingExplorerBar)).EndInit();
			this.reportingExplorerBar.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private DateRangeControl dateRangeControl;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar reportingExplorerBar;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl3;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl2;
        private System.Windows.Forms.ComboBox usersComboBox;
        private System.Windows.Forms.ComboBox computerComboBox;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
        private System.Windows.Forms.RadioButton rangeRadioButton;
        private System.Windows.Forms.RadioButton todayRadioButton;
        private System.Windows.Forms.RadioButton allRadioButton;
        private System.Windows.Forms.RadioButton computerRadioButton;
        private System.Windows.Forms.RadioButton userRadioButton;
        private System.Windows.Forms.RadioButton networkRadioButton;
        private System.Windows.Forms.RadioButton customRadioButton;
        private System.Windows.Forms.RadioButton detailedRadioButton;
        private System.Windows.Forms.RadioButton graphicalRadioButton;
        private System.Windows.Forms.ComboBox customComboBox;
        private Infragistics.Win.Misc.UltraButton generateButton;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl ultraExplorerBarContainerControl4;
        private System.Windows.Forms.Label label1;
    }
}
