namespace Renralio.Deviceshield.Deployment
{
    partial class DeploymentExplorerView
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.deploymentTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.entireNetworkNode = new Infragistics.Win.UltraWinTree.UltraTreeNode(MiscStrings.EntireNetwork, MiscStrings.EntireNetwork);
            ((System.ComponentModel.ISupportInitialize)(this.deploymentTree)).BeginInit();
            this.SuspendLayout();
            // 
            // deploymentTree
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            this.deploymentTree.Appearance = appearance1;
            this.deploymentTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deploymentTree.HideSelection = false;
            this.deploymentTree.Location = new System.Drawing.Point(0, 0);
            this.deploymentTree.Name = "deploymentTree";
            this.deploymentTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.deploymentTree.Size = new System.Drawing.Size(222, 275);
            this.deploymentTree.TabIndex = 0;
            this.deploymentTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.deploymentTree_AfterSelect);
            // 
            // DeploymentExplorerView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.deploymentTree);
            this.Name = "DeploymentExplorerView";
            this.Size = new System.Drawing.Size(222, 275);
            ((System.ComponentModel.ISupportInitialize)(this.deploymentTree)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinTree.UltraTree deploymentTree;
        private Infragistics.Win.UltraWinTree.UltraTreeNode entireNetworkNode;
    }
}
