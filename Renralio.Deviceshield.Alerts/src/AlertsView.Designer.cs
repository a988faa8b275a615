namespace Renralio.Deviceshield.Alerts
{
    partial class AlertsView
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
            this.alertsTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.alertsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleOperationColumnSet = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            this.multiOperationColumnSet = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            ((System.ComponentModel.ISupportInitialize)(this.alertsTree)).BeginInit();
            this.alertsContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // singleOperationColumnSet
            // 
            this.singleOperationColumnSet.Columns.Add("Scope");
            this.singleOperationColumnSet.Columns.Add("Trigger");
            this.singleOperationColumnSet.Columns.Add("LastAlert");
            // 
            // multiOperationColumnSet
            // 
            this.multiOperationColumnSet.Columns.Add("Scope");
            this.multiOperationColumnSet.Columns.Add("Trigger");
            this.multiOperationColumnSet.Columns.Add("HistoryRange");
            this.multiOperationColumnSet.Columns.Add("NextAlert");
            this.multiOperationColumnSet.Columns.Add("LastAlert");
            // 
            // alertsTree
            // 
            this.alertsTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.alertsTree.ContextMenuStrip = this.alertsContextMenu;
            this.alertsTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alertsTree.Location = new System.Drawing.Point(0, 0);
            this.alertsTree.Name = "alertsTree";
            this.alertsTree.Size = new System.Drawing.Size(416, 115);
            this.alertsTree.TabIndex = 0;
            this.alertsTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.alertsTree_KeyDown);
            this.alertsTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.alertsTree_MouseDown);
            // 
            // alertsContextMenu
            // 
            this.alertsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteMenuItem});
            this.alertsContextMenu.Name = "alertsContextMenu";
            this.alertsContextMenu.Size = new System.Drawing.Size(153, 26);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteMenuItem.Text = "Delete Alert";
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
            // 
            // AlertsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.alertsTree);
            this.Name = "AlertsView";
            this.Size = new System.Drawing.Size(416, 115);
            ((System.ComponentModel.ISupportInitialize)(this.alertsTree)).EndInit();
            this.alertsContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTree.UltraTree alertsTree;
        private System.Windows.Forms.ContextMenuStrip alertsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private Infragistics.Win.UltraWinTree.UltraTreeColumnSet singleOperationColumnSet;
        private Infragistics.Win.UltraWinTree.UltraTreeColumnSet multiOperationColumnSet;
    }
}
