using System;
using System.Windows.Forms;

namespace Renralio.Deviceshield.Deployment
{
    /// <summary>
    /// The window a client operation runs behind: the worker thread adds its lines and tells it
    /// when it is complete. Cancel stops the operation, Close closes the window once complete.
    /// </summary>
    public partial class DeploymentStatusForm : Form
    {
        private DeploymentWorkItemController controller;

        public DeploymentStatusForm(DeploymentWorkItemController controller)
        {
            InitializeComponent();
            this.controller = controller;
            // The worker thread writes from its start, before the window is shown, so the window
            // is made now for its calls to be passed to this thread.
            this.CreateHandle();
        }

        /// <summary>
        /// Adds a line; may be called from any thread.
        /// </summary>
        public void AddLine(string line)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(this.AddLine), line);
                return;
            }
            this.statusTextBox.AppendText(line + Environment.NewLine);
        }

        /// <summary>
        /// Ends the progress and offers Close; may be called from any thread.
        /// </summary>
        public void ShowComplete()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.ShowComplete));
                return;
            }
            this.progressBar.Style = ProgressBarStyle.Blocks;
            this.progressBar.Value = this.progressBar.Maximum;
            this.cancelButton.Enabled = false;
            this.closeButton.Enabled = true;
            this.closeButton.Focus();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.controller.CancelDeployment();
            this.Close();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
