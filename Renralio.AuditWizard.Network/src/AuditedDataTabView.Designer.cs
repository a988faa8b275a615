namespace Renralio.AuditWizard.Network
{
    partial class AuditedDataTabView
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
            this.headerLabel = new System.Windows.Forms.Label();
            this.itemsListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.itemsColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            //
            // headerLabel
            //
            this.headerLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.headerLabel.Size = new System.Drawing.Size(500, 36);
            this.headerLabel.TabIndex = 0;
            this.headerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // itemsListView
            //
            this.itemsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.itemsColumnHeader});
            this.itemsListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemsListView.FullRowSelect = true;
            this.itemsListView.Name = "itemsListView";
            this.itemsListView.TabIndex = 1;
            this.itemsListView.View = System.Windows.Forms.View.Details;
            //
            // nameColumnHeader
            //
            this.nameColumnHeader.Text = "Name";
            this.nameColumnHeader.Width = 320;
            //
            // itemsColumnHeader
            //
            this.itemsColumnHeader.Text = "Items";
            this.itemsColumnHeader.Width = 80;
            //
            // AuditedDataTabView
            //
            this.Controls.Add(this.itemsListView);
            this.Controls.Add(this.headerLabel);
            this.Name = "AuditedDataTabView";
            this.Size = new System.Drawing.Size(500, 400);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.ListView itemsListView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader itemsColumnHeader;
    }
}
