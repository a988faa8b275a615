using Renralio.Deviceshield.Data;
using Renralio.Deviceshield.Policies.Properties;

namespace Renralio.Deviceshield.Policies
{
    /// <summary>
    /// A port rule: the port is chosen from the ports that the database lists and the policy has
    /// no rule for yet. Only the USB port can be restricted and encrypted.
    /// </summary>
    public partial class PortRuleForm : RuleForm
    {
        public PortRuleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the form modally for a new port rule of the policy.
        /// </summary>
        public void ShowPolicy(Policy policy)
        {
            this.ShowNewRule(policy, Resources.add_computport_rule_corner);
        }

        /// <summary>
        /// Shows the form modally with the properties of a port rule of the policy.
        /// </summary>
        public void ShowRuleProperties(PortRule rule, Policy policy)
        {
            this.ShowRule(rule, policy, rule.Alias, Resources.edit_computport_rule_corner);
        }

        protected override void AddChoices()
        {
            this.AddChoiceRows(new PoliciesDataAccess().GetPorts(), delegate(string name, string alias)
                {
                    return new PortRule(name, alias, (name == PortName.usb) ? 256 : 0);
                });
        }
    }
}
