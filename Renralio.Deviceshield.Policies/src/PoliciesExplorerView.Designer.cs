namespace Renralio.Deviceshield.Policies
{
    partial class PoliciesExplorerView
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.Override override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            this.policiesTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.policyMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newPolicyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deletePolicyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.policiesTree)).BeginInit();
            this.policyMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // policiesTree
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.policiesTree.Appearance = appearance1;
            this.policiesTree.ContextMenuStrip = this.policyMenuStrip;
            this.policiesTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.policiesTree.HideSelection = false;
            this.policiesTree.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.policiesTree.Location = new System.Drawing.Point(0, 0);
            this.policiesTree.Name = "policiesTree";
            this.policiesTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            override1.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
            this.policiesTree.Override = override1;
            scrollBarLook1.ViewStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle.Office2007;
            this.policiesTree.ScrollBarLook = scrollBarLook1;
            this.policiesTree.Size = new System.Drawing.Size(222, 275);
            this.policiesTree.TabIndex = 0;
            this.policiesTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.policiesTree_AfterSelect);
            // 
            // policyMenuStrip
            // 
            this.policyMenuStrip.BackColor = System.Drawing.Color.White;
            this.policyMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newPolicyToolStripMenuItem,
            this.deletePolicyToolStripMenuItem});
            this.policyMenuStrip.Name = "policyMenuStrip";
            this.policyMenuStrip.Size = new System.Drawing.Size(159, 48);
            // 
            // newPolicyToolStripMenuItem
            // 
            this.newPolicyToolStripMenuItem.Image = global::Renralio.Deviceshield.Policies.Properties.Resources.newpolicy16;
            this.newPolicyToolStripMenuItem.Name = "newPolicyToolStripMenuItem";
            this.newPolicyToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.newPolicyToolStripMenuItem.Text = "&New Policy...";
            this.newPolicyToolStripMenuItem.Click += new System.EventHandler(this.newPolicyToolStripMenuItem_Click);
            // 
            // deletePolicyToolStripMenuItem
            // 
            this.deletePolicyToolStripMenuItem.Image = global::Renralio.Deviceshield.Policies.Properties.Resources.deletepolicy16;
            this.deletePolicyToolStripMenuItem.Name = "deletePolicyToolStripMenuItem";
            this.deletePolicyToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.deletePolicyToolStripMenuItem.Text = "&Delete Policy...";
            this.deletePolicyToolStripMenuItem.Click += new System.EventHandler(this.deletePolicyToolStripMenuItem_Click);
            // 
            // PoliciesExplorerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.policiesTree);
            this.Name = "PoliciesExplorerView";
            this.Size = new System.Drawing.Size(222, 275);
            ((System.ComponentModel.ISupportInitialize)(this.policiesTree)).EndInit();
            this.policyMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinTree.UltraTree policiesTree;
        private System.Windows.Forms.ContextMenuStrip policyMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem newPolicyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deletePolicyToolStripMenuItem;
    }
}
