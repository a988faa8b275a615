using System;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;

using Renralio.Cab.Interface;

namespace Renralio.Deviceshield.Policies
{
    /// <summary>
    /// Asks for the name of a new user or group policy and the group policy above it, then adds
    /// it through the module's controller, which copies the parent's rules to it. What the
    /// controller refuses it reports itself; the form then stays open.
    /// </summary>
    public partial class NewPolicyForm : Form
    {
        private WorkItem workItem;

        public NewPolicyForm(WorkItem workItem)
        {
            InitializeComponent();
            this.workItem = workItem;

            // Only Everyone and the group policies can have policies below them.
            this.parentComboBox.Items.Add(EveryonePolicy.Instance.Name);
            foreach (GroupPolicy groupPolicy in EveryonePolicy.Instance.FindGroupPolicies())
                this.parentComboBox.Items.Add(groupPolicy.Name);
            this.parentComboBox.SelectedIndex = 0;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string policyName = this.nameTextBox.Text.Trim();
            if (policyName.Length == 0)
            {
                MessageBox.Show("Enter the name of the user or group the policy is for.", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            PoliciesWorkItemController controller = (PoliciesWorkItemController)((RenralioWorkItem)this.workItem).Controller;
            if (controller.AddPolicy(policyName, (string)this.parentComboBox.SelectedItem, this.groupRadioButton.Checked))
                this.DialogResult = DialogResult.OK;
        }
    }
}
