using System;
using System.Windows.Forms;

namespace Renralio.Deviceshield.Alerts
{
    /// <summary>
    /// The Alerts Wizard: one page on which the alert type, its scope, its trigger and (for
    /// multi-operation alerts) its time range are chosen. Finish saves the alert through the
    /// presenter and closes the dialog.
    /// </summary>
    public partial class AlertsWizardForm : Form
    {
        private AlertsWizardPresenter presenter;

        public AlertsWizardForm()
        {
            InitializeComponent();
            this.presenter = new AlertsWizardPresenter();
            this.presenter.Wizard = this;
        }

        /// <summary>
        /// The scope of the checked radio button.
        /// </summary>
        private AlertScope SelectedScope
        {
            get
            {
                if ( this.groupRadio.Checked )
                {
                    return AlertScope.Group;
                }
                if ( this.userRadio.Checked )
                {
                    return AlertScope.User;
                }
                if ( this.computerRadio.Checked )
                {
                    return AlertScope.Computer;
                }
                return AlertScope.EntireNetwork;
            }
        }

        #region Event Handlers

        private void AlertsWizardForm_Load( object sender, EventArgs e )
        {
            this.unitsCombo.SelectedIndex = 0;
            // Selecting the first type shows the inputs it needs.
            this.presenter.FillAlertsCombo( this.alertsCombo );
        }

        /// <summary>
        /// Shows the match text for the match alerts, otherwise the number (with units for the
        /// size and amount alerts); the time range applies to multi-operation alerts only.
        /// </summary>
        private void alertsCombo_SelectedIndexChanged( object sender, EventArgs e )
        {
            AlertType alertType = this.presenter.GetAlertType( (string) this.alertsCombo.SelectedItem );
            bool showMatch = this.presenter.ShowMatchTextBox( alertType );
            bool showUnits = this.presenter.ShowFileSizeUnits( alertType );

            this.matchLabel.Visible = showMatch;
            this.matchTextBox.Visible = showMatch;
            this.valueLabel.Visible = !showMatch;
            this.valueNumeric.Visible = !showMatch;
            this.unitsCombo.Visible = showUnits;
            this.valueLabel.Text = showUnits ? "Size:" : "Number of operations:";
            this.timeGroupBox.Enabled = this.presenter.IsMultiOperationAlert( alertType );
        }

        private void scopeRadio_CheckedChanged( object sender, EventArgs e )
        {
            bool needsValue = this.SelectedScope != AlertScope.EntireNetwork;
            this.scopeValueTextBox.Text = "";
            this.scopeValueTextBox.Enabled = needsValue;
            this.browseButton.Enabled = needsValue;
        }

        private void browseButton_Click( object sender, EventArgs e )
        {
            // A cancelled picker returns "" and keeps the value chosen before.
            string value = this.presenter.GetScopeValue( this.SelectedScope );
            if ( value.Length > 0 )
            {
                this.scopeValueTextBox.Text = value;
            }
        }

        /// <summary>
        /// Refuses a missing scope value or match text; otherwise saves the alert and closes.
        /// </summary>
        private void finishButton_Click( object sender, EventArgs e )
        {
            AlertType alertType = this.presenter.GetAlertType( (string) this.alertsCombo.SelectedItem );
            AlertScope scope = this.SelectedScope;
            string matchValue = this.matchTextBox.Text.Trim();

            if ( scope != AlertScope.EntireNetwork && this.scopeValueTextBox.Text.Length == 0 )
            {
                MessageBox.Show( "Choose the " + scope.ToString().ToLower() + " this alert covers with Browse.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }
            if ( this.presenter.ShowMatchTextBox( alertType ) && matchValue.Length == 0 )
            {
                MessageBox.Show( "Enter the names to match.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }

            string comparisonValue = this.presenter.GetComparisonValue( alertType, matchValue, (int) this.valueNumeric.Value, (string) this.unitsCombo.SelectedItem );
            int pastMinutes = 0;
            int nextAlertMinutes = 0;
            if ( this.presenter.IsMultiOperationAlert( alertType ) )
            {
                pastMinutes = (int) this.historyNumeric.Value;
                nextAlertMinutes = (int) this.nextAlertNumeric.Value;
            }

            this.presenter.AddAlert( alertType, scope, this.scopeValueTextBox.Text, comparisonValue, pastMinutes, nextAlertMinutes );
            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
