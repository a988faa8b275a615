namespace Renralio.Deviceshield.Overview
{
    partial class OverviewExplorerView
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

        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem12 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem13 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem14 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.overviewExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.overviewExplorerBar)).BeginInit();
            this.SuspendLayout();
            // 
            // overviewExplorerBar
            // 
            this.overviewExplorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.last_records_16;
            ultraExplorerBarItem1.Settings.AppearancesSmall.Appearance = appearance1;
            ultraExplorerBarItem1.Text = "Last Record at 4:21 PM";
            appearance2.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.upload_16;
            ultraExplorerBarItem2.Settings.AppearancesSmall.Appearance = appearance2;
            ultraExplorerBarItem2.Text = "Uploaded: 12 files (2.4 MB)";
            appearance3.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.download_16;
            ultraExplorerBarItem3.Settings.AppearancesSmall.Appearance = appearance3;
            ultraExplorerBarItem3.Text = "Downloaded: 25 files (7.9 MB)";
            appearance4.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.most_active_user_16;
            ultraExplorerBarItem4.Settings.AppearancesSmall.Appearance = appearance4;
            ultraExplorerBarItem4.Text = "Most Active User: Jdoe";
            appearance5.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.most_active_file_16;
            ultraExplorerBarItem5.Settings.AppearancesSmall.Appearance = appearance5;
            ultraExplorerBarItem5.Text = "Most Common File: MP3";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2,
            ultraExplorerBarItem3,
            ultraExplorerBarItem4,
            ultraExplorerBarItem5});
            ultraExplorerBarGroup1.Text = "Today's Statistics";
            ultraExplorerBarGroup1.ToolTipText = "View statistical information from the data gathered today";
            appearance6.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.upload_16;
            ultraExplorerBarItem6.Settings.AppearancesSmall.Appearance = appearance6;
            ultraExplorerBarItem6.Text = "Uploaded: 119 files (27 MB)";
            appearance7.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.download_16;
            ultraExplorerBarItem7.Settings.AppearancesSmall.Appearance = appearance7;
            ultraExplorerBarItem7.Text = "Downloaded: 172 files (73 MB)";
            appearance8.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.most_active_user_16;
            ultraExplorerBarItem8.Settings.AppearancesSmall.Appearance = appearance8;
            ultraExplorerBarItem8.Text = "Most Active User: Rroe";
            appearance9.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.most_active_file_16;
            ultraExplorerBarItem9.Settings.AppearancesSmall.Appearance = appearance9;
            ultraExplorerBarItem9.Text = "Most Common File: DOC";
            ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem6,
            ultraExplorerBarItem7,
            ultraExplorerBarItem8,
            ultraExplorerBarItem9});
            ultraExplorerBarGroup2.Text = "This Month's Statistics";
            appearance10.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.first_records_16;
            ultraExplorerBarItem10.Settings.AppearancesSmall.Appearance = appearance10;
            ultraExplorerBarItem10.Text = "First Record on 11/02/2007";
            appearance11.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.upload_16;
            ultraExplorerBarItem11.Settings.AppearancesSmall.Appearance = appearance11;
            ultraExplorerBarItem11.Text = "Uploaded: 1464 files (827 MB)";
            appearance12.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.download_16;
            ultraExplorerBarItem12.Settings.AppearancesSmall.Appearance = appearance12;
            ultraExplorerBarItem12.Text = "Downloaded: 3012 files (1.6 GB)";
            appearance13.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.most_active_user_16;
            ultraExplorerBarItem13.Settings.AppearancesSmall.Appearance = appearance13;
            ultraExplorerBarItem13.Text = "Most Active User: Rroe";
            appearance14.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.most_active_file_16;
            ultraExplorerBarItem14.Settings.AppearancesSmall.Appearance = appearance14;
            ultraExplorerBarItem14.Text = "Most Common File: EXE";
            ultraExplorerBarGroup3.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem10,
            ultraExplorerBarItem11,
            ultraExplorerBarItem12,
            ultraExplorerBarItem13,
            ultraExplorerBarItem14});
            ultraExplorerBarGroup3.Text = "Total Statistics";
            this.overviewExplorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
            this.overviewExplorerBar.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.LargeImages;
            this.overviewExplorerBar.Location = new System.Drawing.Point(0, 0);
            this.overviewExplorerBar.Name = "overviewExplorerBar";
            this.overviewExplorerBar.Size = new System.Drawing.Size(237, 337);
            this.overviewExplorerBar.TabIndex = 0;
            this.overviewExplorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.True;
            this.overviewExplorerBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.overviewExplorerBar.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2007;
            // 
            // OverviewExplorerView
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.overviewExplorerBar);
            this.Name = "OverviewExplorerView";
            this.Size = new System.Drawing.Size(237, 337);
            ((System.ComponentModel.ISupportInitialize)(this.overviewExplorerBar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar overviewExplorerBar;
    }
}
