using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Renralio.Deviceshield.Data;

namespace Renralio.Deviceshield.Policies
{
    /// <summary>
    /// What the four rule forms share: the choice of what the rule controls, its status (enabled,
    /// disabled, or restricted with read and write), encryption where the rule can encrypt, and
    /// the save. A new rule is stored through PoliciesWorkItemController.AddRule, a changed one
    /// with PoliciesDataAccess.UpdateRule; the data layer's event then refreshes the views.
    /// </summary>
    public partial class RuleForm : Form
    {
        private Policy policy;
        /// <summary>
        /// The rule being edited; null while a new rule is made.
        /// </summary>
        private Rule rule;
        /// <summary>
        /// The new rules offered, in the order of the choice list.
        /// </summary>
        private List<Rule> choices = new List<Rule>();

        public RuleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The policy the rule belongs to.
        /// </summary>
        protected Policy Policy
        {
            get { return this.policy; }
        }

        /// <summary>
        /// Fills the choice list of a new rule; the forms that choose from a list override it.
        /// </summary>
        protected virtual void AddChoices()
        {
        }

        /// <summary>
        /// Offers a new rule, shown by its alias, for each row (_NAME, _ALIAS) of the table that
        /// the policy has no rule for yet.
        /// </summary>
        protected void AddChoiceRows(DataTable table, Func<string, string, Rule> createRule)
        {
            foreach (DataRow row in table.Rows)
            {
                string name = (string)row["_NAME"];
                string alias = (string)row["_ALIAS"];
                if (this.policy.FindRule(name) == null)
                {
                    this.choices.Add(createRule(name, alias));
                    this.nameComboBox.Items.Add(alias);
                }
            }
        }

        /// <summary>
        /// The new rule of the current choice, or null while nothing is chosen. The forms where a
        /// name is typed override it.
        /// </summary>
        protected virtual Rule CreateRule()
        {
            int index = this.nameComboBox.SelectedIndex;
            return (index >= 0 && index < this.choices.Count) ? this.choices[index] : null;
        }

        /// <summary>
        /// Shows the form modally for a new rule of the policy. Nothing is shown without a policy.
        /// </summary>
        protected void ShowNewRule(Policy policy, Image corner)
        {
            if (policy == null)
                return;
            this.policy = policy;
            this.AddChoices();
            if (this.nameComboBox.Items.Count > 0)
                this.nameComboBox.SelectedIndex = 0;
            this.Text = "New " + this.headerLabel.Text + " for " + policy.Name;
            this.cornerPictureBox.Image = corner;
            this.ShowCapabilities(this.CreateRule());
            this.ShowDialog();
        }

        /// <summary>
        /// Shows the form modally with the properties of a rule of the policy; what the rule
        /// controls (its text) cannot be changed.
        /// </summary>
        protected void ShowRule(Rule rule, Policy policy, string ruleText, Image corner)
        {
            this.policy = policy;
            this.rule = rule;
            this.nameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.nameComboBox.Items.Add(ruleText);
            this.nameComboBox.SelectedIndex = 0;
            this.nameComboBox.Enabled = false;
            this.enabledRadioButton.Checked = rule.Status == RuleStatus.Enabled;
            this.disabledRadioButton.Checked = rule.Status == RuleStatus.Disabled;
            this.restrictedRadioButton.Checked = rule.Status == RuleStatus.Restricted;
            this.readCheckBox.Checked = rule.AllowRead;
            this.writeCheckBox.Checked = rule.AllowWrite;
            this.encryptCheckBox.Checked = rule.DoEncrypt;
            this.Text = this.headerLabel.Text + " for " + policy.Name;
            this.cornerPictureBox.Image = corner;
            this.ShowCapabilities(rule);
            this.ShowDialog();
        }

        /// <summary>
        /// Restricted is offered only for a rule that can restrict, encryption only for one that
        /// can encrypt.
        /// </summary>
        private void ShowCapabilities(Rule choice)
        {
            this.restrictedRadioButton.Enabled = choice != null && choice.CanRestrict;
            if (!this.restrictedRadioButton.Enabled && this.restrictedRadioButton.Checked)
                this.disabledRadioButton.Checked = true;
            this.encryptCheckBox.Enabled = choice != null && choice.CanEncrypt;
            if (!this.encryptCheckBox.Enabled)
                this.encryptCheckBox.Checked = false;
        }

        private void nameComboBox_TextChanged(object sender, EventArgs e)
        {
            if (this.rule == null)
                this.ShowCapabilities(this.CreateRule());
        }

        private void restrictedRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Read and write apply only to a restricted rule.
            this.readCheckBox.Enabled = this.restrictedRadioButton.Checked;
            this.writeCheckBox.Enabled = this.restrictedRadioButton.Checked;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Rule saved = (this.rule != null) ? this.rule : this.CreateRule();
            if (saved == null)
            {
                MessageBox.Show("Choose what the rule controls.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.rule == null && this.policy.FindRule(saved.Name) != null)
            {
                MessageBox.Show("The policy '" + this.policy.Name + "' has a rule for '" + saved.Name + "' already.", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (this.enabledRadioButton.Checked)
                saved.Status = RuleStatus.Enabled;
            else if (this.restrictedRadioButton.Checked)
                saved.Status = RuleStatus.Restricted;
            else
                saved.Status = RuleStatus.Disabled;
            saved.AllowRead = this.readCheckBox.Checked;
            saved.AllowWrite = this.writeCheckBox.Checked;
            saved.DoEncrypt = this.encryptCheckBox.Checked;

            if (this.rule == null)
                PoliciesWorkItemController.AddRule(this.policy.Name, saved);
            else
                new PoliciesDataAccess().UpdateRule(this.policy.ID, saved.Name, saved.AccessValue, saved.DoEncrypt);
            this.DialogResult = DialogResult.OK;
        }
    }
}
