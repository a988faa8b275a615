using System;

using Renralio.Deviceshield.Data;
using Renralio.Deviceshield.Policies.Properties;

namespace Renralio.Deviceshield.Policies
{
    /// <summary>
    /// A device rule: the device type is chosen from the types that the database lists and the
    /// policy has no rule for yet. Only storage devices can be restricted and encrypted.
    /// </summary>
    public partial class DeviceRuleForm : RuleForm
    {
        private static readonly string[] storageDevices = { DeviceName.usb, DeviceName.cddvd, DeviceName.ipod, DeviceName.iphone };

        public DeviceRuleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the form modally for a new device rule of the policy.
        /// </summary>
        public void ShowPolicy(Policy policy)
        {
            this.ShowNewRule(policy, Resources.add_devicetype_rule_corner);
        }

        /// <summary>
        /// Shows the form modally with the properties of a device rule of the policy.
        /// </summary>
        public void ShowRuleProperties(DeviceRule rule, Policy policy)
        {
            this.ShowRule(rule, policy, rule.Alias, Resources.edit_devicetype_rule_corner);
        }

        protected override void AddChoices()
        {
            this.AddChoiceRows(new PoliciesDataAccess().GetDevices(), delegate(string name, string alias)
                {
                    return new DeviceRule(name, alias, (Array.IndexOf(storageDevices, name) >= 0) ? 256 : 0);
                });
        }
    }
}
