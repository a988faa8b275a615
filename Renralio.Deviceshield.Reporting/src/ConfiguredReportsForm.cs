/*
 * Lists the saved custom reports and deletes the one chosen. LoadReports reads the list through
 * ReportingDataAccess when the form is built and again after each delete. Delete is enabled only
 * while an item is chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renralio.Deviceshield.Data;

namespace Renralio.Deviceshield.Reporting
{
    /// <summary>
    /// Lists the saved custom reports; Delete removes the one chosen from the database.
    /// </summary>
    public class ConfiguredReportsForm : Form
    {
        private ListBox reportsListBox;
        private Button deleteButton;
        private Button closeButton;

        public ConfiguredReportsForm()
        {
            InitializeComponent();
            LoadReports();
        }

        private void LoadReports()
        {
            ReportingDataAccess accessor = new ReportingDataAccess();
            this.reportsListBox.Items.Clear();
            this.reportsListBox.Items.AddRange(accessor.GetCustomReports().ToArray());
            // The refilled list has nothing chosen, so Delete waits for a new choice.
            this.deleteButton.Enabled = false;
        }

        private void reportsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.deleteButton.Enabled = this.reportsListBox.SelectedItem != null;
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            ReportingDataAccess accessor = new ReportingDataAccess();
            accessor.DeleteCustomReport((string)this.reportsListBox.SelectedItem);
            // Reading the list again drops the deleted report from it.
            LoadReports();
        }

        private void InitializeComponent()
        {
            this.reportsListBox = new ListBox();
            this.deleteButton = new Button();
            this.closeButton = new Button();
            this.SuspendLayout();
            // 
            // reportsListBox
            // 
            this.reportsListBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.reportsListBox.Location = new Point(12, 12);
            this.reportsListBox.Name = "reportsListBox";
            this.reportsListBox.Size = new Size(260, 212);
            this.reportsListBox.TabIndex = 0;
            this.reportsListBox.SelectedIndexChanged += new EventHandler(this.reportsListBox_SelectedIndexChanged);
            // 
            // deleteButton
            // 
            this.deleteButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.deleteButton.Location = new Point(116, 232);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new Size(75, 23);
            this.deleteButton.TabIndex = 1;
            this.deleteButton.Text = "Delete";
            this.deleteButton.Click += new EventHandler(this.deleteButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.DialogResult = DialogResult.OK;
            this.closeButton.Location = new Point(197, 232);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            // 
            // ConfiguredReportsForm
            // 
            this.AcceptButton = this.closeButton;
            this.CancelButton = this.closeButton;
            this.ClientSize = new Size(284, 267);
            this.Controls.Add(this.reportsListBox);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfiguredReportsForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configured Reports";
            this.ResumeLayout(false);
        }
    }
}
