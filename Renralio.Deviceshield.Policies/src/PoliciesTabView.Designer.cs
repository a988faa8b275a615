namespace Renralio.Deviceshield.Policies
{
    partial class PoliciesTabView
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Status");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Read");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Write");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("Encrypt");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn5 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            this.rulesListView = new Infragistics.Win.UltraWinListView.UltraListView();
            this.rulesContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.portRuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceRuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceModelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileTypeRuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editRuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteRuleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.rulesListView)).BeginInit();
            this.rulesContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // rulesListView
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(216)))), ((int)(((byte)(255)))));
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
            this.rulesListView.Appearance = appearance1;
            this.rulesListView.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rulesListView.ContextMenuStrip = this.rulesContextMenu;
            this.rulesListView.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance22.FontData.Name = "Arial";
            appearance22.FontData.SizeInPoints = 10F;
            appearance22.ForeColor = System.Drawing.Color.Navy;
            appearance22.Image = global::Renralio.Deviceshield.Policies.Properties.Resources.addrule96;
            this.rulesListView.GroupAppearance = appearance22;
            this.rulesListView.GroupHeaderMargins.Bottom = 4;
            this.rulesListView.GroupHeaderMargins.Top = 8;
            this.rulesListView.GroupHeadersVisible = Infragistics.Win.DefaultableBoolean.True;
            this.rulesListView.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.rulesListView.ItemSettings.DefaultImage = global::Renralio.Deviceshield.Policies.Properties.Resources.addrule96;
            this.rulesListView.ItemSettings.HideSelection = false;
            appearance23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            appearance23.FontData.BoldAsString = "True";
            appearance23.FontData.SizeInPoints = 10F;
            appearance23.FontData.UnderlineAsString = "False";
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.rulesListView.ItemSettings.HotTrackingAppearance = appearance23;
            this.rulesListView.ItemSettings.SubItemsVisibleInToolTipByDefault = true;
            this.rulesListView.Location = new System.Drawing.Point(0, 0);
            this.rulesListView.MainColumn.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            this.rulesListView.MainColumn.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            this.rulesListView.MainColumn.AllowSorting = Infragistics.Win.DefaultableBoolean.True;
            this.rulesListView.MainColumn.DataType = typeof(string);
            this.rulesListView.MainColumn.Key = "Rule";
            this.rulesListView.MainColumn.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.True;
            this.rulesListView.MainColumn.Sorting = Infragistics.Win.UltraWinListView.Sorting.Ascending;
            this.rulesListView.MainColumn.Text = "Rule";
            this.rulesListView.MainColumn.VisiblePositionInDetailsView = 1;
            this.rulesListView.Name = "rulesListView";
            this.rulesListView.ScrollBarLook.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Flat;
            this.rulesListView.Size = new System.Drawing.Size(420, 357);
            ultraListViewSubItemColumn1.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn1.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewSubItemColumn1.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn1.DataType = typeof(string);
            ultraListViewSubItemColumn1.Key = "Status";
            ultraListViewSubItemColumn1.Text = "Status";
            ultraListViewSubItemColumn1.VisiblePositionInDetailsView = 2;
            ultraListViewSubItemColumn2.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn2.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewSubItemColumn2.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn2.DataType = typeof(string);
            ultraListViewSubItemColumn2.Key = "Read";
            ultraListViewSubItemColumn2.Text = "Read";
            ultraListViewSubItemColumn2.VisiblePositionInDetailsView = 3;
            ultraListViewSubItemColumn3.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn3.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewSubItemColumn3.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn3.DataType = typeof(string);
            ultraListViewSubItemColumn3.Key = "Write";
            ultraListViewSubItemColumn3.Text = "Write";
            ultraListViewSubItemColumn3.VisiblePositionInDetailsView = 4;
            ultraListViewSubItemColumn4.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn4.AllowSizing = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewSubItemColumn4.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn4.DataType = typeof(string);
            ultraListViewSubItemColumn4.Key = "Encrypt";
            ultraListViewSubItemColumn4.Text = "Encrypt";
            ultraListViewSubItemColumn4.VisiblePositionInDetailsView = 5;
            ultraListViewSubItemColumn5.AllowMoving = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn5.AllowSizing = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn5.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BorderColor = System.Drawing.Color.Transparent;
            appearance24.BorderColor2 = System.Drawing.Color.Transparent;
            ultraListViewSubItemColumn5.HeaderAppearance = appearance24;
            ultraListViewSubItemColumn5.VisibleInDetailsView = Infragistics.Win.DefaultableBoolean.True;
            ultraListViewSubItemColumn5.VisibleInToolTip = Infragistics.Win.DefaultableBoolean.False;
            ultraListViewSubItemColumn5.VisiblePositionInDetailsView = 0;
            ultraListViewSubItemColumn5.Width = 32;
            this.rulesListView.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2,
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4,
            ultraListViewSubItemColumn5});
            this.rulesListView.TabIndex = 0;
            this.rulesListView.Text = "rulesListView";
            this.rulesListView.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.rulesListView.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.rulesListView.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(228)))), ((int)(((byte)(248)))));
            appearance25.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(235)))));
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance25.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(147)))), ((int)(((byte)(162)))));
            appearance25.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(147)))), ((int)(((byte)(162)))));
            appearance25.FontData.BoldAsString = "True";
            appearance25.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.rulesListView.ViewSettingsDetails.ColumnHeaderAppearance = appearance25;
            this.rulesListView.ViewSettingsDetails.ColumnHeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.rulesListView.ViewSettingsDetails.FullRowSelect = true;
            this.rulesListView.ViewSettingsIcons.ImageSize = new System.Drawing.Size(32, 32);
            this.rulesListView.ViewSettingsList.ImageSize = new System.Drawing.Size(64, 64);
            this.rulesListView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rulesListView_MouseUp);
            this.rulesListView.ItemSelectionChanged += new Infragistics.Win.UltraWinListView.ItemSelectionChangedEventHandler(this.rulesListView_ItemSelectionChanged);
            this.rulesListView.ItemDoubleClick += new Infragistics.Win.UltraWinListView.ItemDoubleClickEventHandler(this.rulesListView_ItemDoubleClick);
            // 
            // rulesContextMenu
            // 
            this.rulesContextMenu.BackColor = System.Drawing.Color.White;
            this.rulesContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.editRuleToolStripMenuItem,
            this.deleteRuleToolStripMenuItem});
            this.rulesContextMenu.Name = "rulesContextMenu";
            this.rulesContextMenu.Size = new System.Drawing.Size(153, 70);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.portRuleToolStripMenuItem,
            this.deviceRuleToolStripMenuItem,
            this.deviceModelToolStripMenuItem,
            this.fileTypeRuleToolStripMenuItem});
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newToolStripMenuItem.Text = "&New...";
            // 
            // portRuleToolStripMenuItem
            // 
            this.portRuleToolStripMenuItem.Image = global::Renralio.Deviceshield.Policies.Properties.Resources.computerport16add;
            this.portRuleToolStripMenuItem.Name = "portRuleToolStripMenuItem";
            this.portRuleToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.portRuleToolStripMenuItem.Text = "&Port Rule";
            this.portRuleToolStripMenuItem.Click += new System.EventHandler(this.portRuleToolStripMenuItem_Click);
            // 
            // deviceRuleToolStripMenuItem
            // 
            this.deviceRuleToolStripMenuItem.Image = global::Renralio.Deviceshield.Policies.Properties.Resources.devicetype16add;
            this.deviceRuleToolStripMenuItem.Name = "deviceRuleToolStripMenuItem";
            this.deviceRuleToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.deviceRuleToolStripMenuItem.Text = "&Device Rule";
            this.deviceRuleToolStripMenuItem.Click += new System.EventHandler(this.deviceRuleToolStripMenuItem_Click);
            // 
            // deviceModelToolStripMenuItem
            // 
            this.deviceModelToolStripMenuItem.Image = global::Renralio.Deviceshield.Policies.Properties.Resources.devicemodel16add;
            this.deviceModelToolStripMenuItem.Name = "deviceModelToolStripMenuItem";
            this.deviceModelToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.deviceModelToolStripMenuItem.Text = "&Device Model Rule";
            this.deviceModelToolStripMenuItem.Click += new System.EventHandler(this.deviceModelToolStripMenuItem_Click);
            // 
            // fileTypeRuleToolStripMenuItem
            // 
            this.fileTypeRuleToolStripMenuItem.Image = global::Renralio.Deviceshield.Policies.Properties.Resources.filetype19add;
            this.fileTypeRuleToolStripMenuItem.Name = "fileTypeRuleToolStripMenuItem";
            this.fileTypeRuleToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.fileTypeRuleToolStripMenuItem.Text = "&File Type Rule";
            this.fileTypeRuleToolStripMenuItem.Click += new System.EventHandler(this.fileTypeRuleToolStripMenuItem_Click);
            // 
            // editRuleToolStripMenuItem
            // 
            this.editRuleToolStripMenuItem.Image = global::Renralio.Deviceshield.Policies.Properties.Resources.editrule16;
            this.editRuleToolStripMenuItem.Name = "editRuleToolStripMenuItem";
            this.editRuleToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.editRuleToolStripMenuItem.Text = "Edit Rule...";
            this.editRuleToolStripMenuItem.Click += new System.EventHandler(this.editRuleToolStripMenuItem_Click);
            // 
            // deleteRuleToolStripMenuItem
            // 
            this.deleteRuleToolStripMenuItem.Image = global::Renralio.Deviceshield.Policies.Properties.Resources.rule16delete;
            this.deleteRuleToolStripMenuItem.Name = "deleteRuleToolStripMenuItem";
            this.deleteRuleToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteRuleToolStripMenuItem.Text = "&Delete Rule...";
            this.deleteRuleToolStripMenuItem.Click += new System.EventHandler(this.deleteRuleToolStripMenuItem_Click);
            // 
            // PoliciesTabView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rulesListView);
            this.Name = "PoliciesTabView";
            this.Size = new System.Drawing.Size(420, 357);
            ((System.ComponentModel.ISupportInitialize)(this.rulesListView)).EndInit();
            this.rulesContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinListView.UltraListView rulesListView;
        private System.Windows.Forms.ContextMenuStrip rulesContextMenu;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem portRuleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceRuleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceModelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileTypeRuleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteRuleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editRuleToolStripMenuItem;

    }
}
