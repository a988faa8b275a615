using System;

using Renralio.Deviceshield.Data;
using Renralio.Deviceshield.Policies.Properties;

namespace Renralio.Deviceshield.Policies
{
    /// <summary>
    /// A device model or device volume rule: the name is typed in or chosen from the models (or
    /// volumes) that the clients have reported. Such a rule can be restricted and encrypted.
    /// </summary>
    public partial class DeviceModelRuleForm : RuleForm
    {
        public DeviceModelRuleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the form modally for a new device model rule of the policy.
        /// </summary>
        public void ShowPolicy(Policy policy)
        {
            this.ShowNewRule(policy, Resources.add_devicemodel_rule_corner);
        }

        /// <summary>
        /// Shows the form modally with the properties of a device model rule of the policy.
        /// </summary>
        public void ShowRuleProperties(DeviceModelRule rule, Policy policy)
        {
            this.volumeRadioButton.Checked = rule.IsVolumeRule;
            this.modelRadioButton.Enabled = false;
            this.volumeRadioButton.Enabled = false;
            this.ShowRule(rule, policy, rule.Name, Resources.edit_devicmodel_rule_corner);
        }

        protected override void AddChoices()
        {
            PoliciesDataAccess da = new PoliciesDataAccess();
            this.nameComboBox.Items.Clear();
            foreach (string name in this.volumeRadioButton.Checked ? da.GetDeviceVolumes() : da.GetDeviceModels())
                this.nameComboBox.Items.Add(name);
        }

        protected override Rule CreateRule()
        {
            string name = this.nameComboBox.Text.Trim();
            return (name.Length > 0) ? new DeviceModelRule(name, this.volumeRadioButton.Checked, 1109, 256, false) : null;
        }

        private void volumeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Policy != null && this.nameComboBox.Enabled)
                this.AddChoices();
        }
    }
}
