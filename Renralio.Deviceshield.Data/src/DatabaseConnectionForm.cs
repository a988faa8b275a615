using System;
using System.Windows.Forms;

namespace Renralio.Deviceshield.Data
{
    /// <summary>
    /// Shown when the database server can't be reached: the user can correct the server name,
    /// which becomes the connection's ServerName before the caller tries again.
    /// </summary>
    public partial class DatabaseConnectionForm : Form
    {
        public DatabaseConnectionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the server name that was tried.
        /// </summary>
        public void SetServerValue(string serverName)
        {
            this.serverTextBox.Text = serverName;
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            DeviceshieldConnection.Instance.ServerName = this.serverTextBox.Text.Trim();
            this.Close();
        }
    }
}
