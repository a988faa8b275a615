namespace Renralio.Deviceshield.Deployment
{
    partial class GroupTabView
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
            this.headerPanel = new System.Windows.Forms.Panel();
            this.headerLabel = new System.Windows.Forms.Label();
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            this.computersListView = new System.Windows.Forms.ListView();
            this.computerColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.groupColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.clientColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.versionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.serviceColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.activeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.userColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.policyColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.White;
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Controls.Add(this.headerPictureBox);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(640, 104);
            this.headerPanel.TabIndex = 0;
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.headerLabel.Location = new System.Drawing.Point(110, 36);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(0, 29);
            this.headerLabel.TabIndex = 1;
            // 
            // headerPictureBox
            // 
            this.headerPictureBox.Location = new System.Drawing.Point(4, 4);
            this.headerPictureBox.Name = "headerPictureBox";
            this.headerPictureBox.Size = new System.Drawing.Size(96, 96);
            this.headerPictureBox.TabIndex = 0;
            this.headerPictureBox.TabStop = false;
            // 
            // computersListView
            // 
            this.computersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.computerColumnHeader,
            this.groupColumnHeader,
            this.clientColumnHeader,
            this.versionColumnHeader,
            this.serviceColumnHeader,
            this.activeColumnHeader,
            this.userColumnHeader,
            this.policyColumnHeader});
            this.computersListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.computersListView.FullRowSelect = true;
            this.computersListView.HideSelection = false;
            this.computersListView.Location = new System.Drawing.Point(0, 104);
            this.computersListView.Name = "computersListView";
            this.computersListView.Size = new System.Drawing.Size(640, 296);
            this.computersListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.computersListView.TabIndex = 1;
            this.computersListView.View = System.Windows.Forms.View.Details;
            // 
            // column headers
            // 
            this.computerColumnHeader.Text = "Computer";
            this.computerColumnHeader.Width = 120;
            this.groupColumnHeader.Text = "Group";
            this.groupColumnHeader.Width = 100;
            this.clientColumnHeader.Text = "DeviceShield Client";
            this.clientColumnHeader.Width = 120;
            this.versionColumnHeader.Text = "Client Version";
            this.versionColumnHeader.Width = 90;
            this.serviceColumnHeader.Text = "Client Service";
            this.serviceColumnHeader.Width = 90;
            this.activeColumnHeader.Text = "Last Active";
            this.activeColumnHeader.Width = 130;
            this.userColumnHeader.Text = "Logged In User";
            this.userColumnHeader.Width = 110;
            this.policyColumnHeader.Text = "Policy";
            this.policyColumnHeader.Width = 100;
            // 
            // GroupTabView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.computersListView);
            this.Controls.Add(this.headerPanel);
            this.Name = "GroupTabView";
            this.Size = new System.Drawing.Size(640, 400);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.PictureBox headerPictureBox;
        private System.Windows.Forms.ListView computersListView;
        private System.Windows.Forms.ColumnHeader computerColumnHeader;
        private System.Windows.Forms.ColumnHeader groupColumnHeader;
        private System.Windows.Forms.ColumnHeader clientColumnHeader;
        private System.Windows.Forms.ColumnHeader versionColumnHeader;
        private System.Windows.Forms.ColumnHeader serviceColumnHeader;
        private System.Windows.Forms.ColumnHeader activeColumnHeader;
        private System.Windows.Forms.ColumnHeader userColumnHeader;
        private System.Windows.Forms.ColumnHeader policyColumnHeader;
    }
}
