using Renralio.Deviceshield.Policies.Properties;

namespace Renralio.Deviceshield.Policies
{
    /// <summary>
    /// A file type rule: the file type (its extension) is typed in. A file type rule can be
    /// restricted and encrypted.
    /// </summary>
    public partial class FileTypeRuleForm : RuleForm
    {
        public FileTypeRuleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the form modally for a new file type rule of the policy.
        /// </summary>
        public void ShowPolicy(Policy policy)
        {
            this.ShowNewRule(policy, Resources.add_file_type_corner);
        }

        /// <summary>
        /// Shows the form modally with the properties of a file type rule of the policy.
        /// </summary>
        public void ShowRuleProperties(FileTypeRule rule, Policy policy)
        {
            this.ShowRule(rule, policy, rule.Name, Resources.edit_file_type_corner);
        }

        protected override Rule CreateRule()
        {
            string name = this.nameComboBox.Text.Trim();
            return (name.Length > 0) ? new FileTypeRule(name, 1109, 256, false) : null;
        }
    }
}
