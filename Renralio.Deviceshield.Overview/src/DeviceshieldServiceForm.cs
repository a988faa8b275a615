using System;
using System.Net;
using System.ServiceProcess;
using System.Windows.Forms;

namespace Renralio.Deviceshield.Overview
{
    /// <summary>
    /// The DeviceShield System Service settings: the service's state and version, the address
    /// that clients reach this server at (its name, the client port and the WAN address), the
    /// service's installation and its logon account. Everything goes through the Dashboard's
    /// controller.
    /// </summary>
    public partial class DeviceshieldServiceForm : Form
    {
        private OverviewWorkItemController controller;

        public DeviceshieldServiceForm(OverviewWorkItemController controller)
        {
            this.InitializeComponent();
            this.controller = controller;

            this.serverNameLabel.Text = this.controller.GetServerName();
            this.serverPortLabel.Text = this.controller.GetServerPort();
            this.versionLabel.Text = this.controller.GetSystemServiceVersion();
            try
            {
                this.wanAddressLabel.Text = this.controller.GetWanIpAddress();
            }
            catch (WebException e)
            {
                this.wanAddressLabel.Text = "Not available (" + e.Message + ")";
            }
            this.ShowServiceStatus();
        }

        /// <summary>
        /// Shows whether the service is installed and its state. Install is offered only while it
        /// is not installed, the logon change only once it is.
        /// </summary>
        private void ShowServiceStatus()
        {
            ServiceController systemService = this.controller.GetSystemService();
            if (systemService == null)
            {
                this.statusLabel.Text = "Not installed";
            }
            else
            {
                this.statusLabel.Text = systemService.Status.ToString();
            }
            this.installButton.Enabled = systemService == null;
            this.logonButton.Enabled = systemService != null;
        }

        private void installButton_Click(object sender, EventArgs e)
        {
            this.controller.InstallSystemService();
            this.ShowServiceStatus();
        }

        /// <summary>
        /// The controller shows why a change failed.
        /// </summary>
        private void logonButton_Click(object sender, EventArgs e)
        {
            if (this.controller.ChangeSystemServiceLogon(this.userNameTextBox.Text, this.passwordTextBox.Text))
            {
                MessageBox.Show("The DeviceShield System Service now logs on as " + this.userNameTextBox.Text + ". The change takes effect when the service is started again.",
                    "DeviceShield System Service", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
