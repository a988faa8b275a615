/*
 * Shows the Deployment settings page and passes its values to a presenter that the composite UI
 * container creates. The container gives the constructor the WorkItem and then sets Presenter,
 * which links the presenter to this view and initializes it. SetActiveLoginDetails and
 * EnableTamperProtection are write-only ways to fill the page. When the settings form closes, the
 * page's current values go to SaveSettings and the presenter is initialized again.
 */
using System;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Renralio.Cab.Interface;

namespace Renralio.Deviceshield.Deployment
{
    /// <summary>
    /// The Deployment page of the settings form: the login the client operations use, another user
    /// to act as, and the clients' tamper protection. They are saved when the settings form closes.
    /// </summary>
    [SmartPart]
    public partial class SettingsTabView : UserControl, IRenralioView
    {
        private WorkItem workItem;
        private SettingsTabViewPresenter presenter;

        [InjectionConstructor]
        public SettingsTabView(
             [ServiceDependency] WorkItem workItem
            )
        {
            InitializeComponent();
            this.workItem = workItem;
        }

        /// <summary>
        /// The Presenter is declared as a CreateNewAttribute
        /// </summary>
        [CreateNew]
        public SettingsTabViewPresenter Presenter
        {
            // The View link is set before Initialize runs, so the presenter already holds this
            // view during initialization.
            set
            {
                this.presenter = value;
                this.presenter.View = this;
                this.presenter.Initialize();
            }
        }

        #region Implementation of IRenralioView
        public RenralioWorkItem WorkItem
        {
            get
            {
                // Null when the injected WorkItem is not a RenralioWorkItem.
                return this.workItem as RenralioWorkItem;
            }
        }

        public void RefreshView()
        {
            this.presenter.Initialize();
        }
        #endregion

        public void SetActiveLoginDetails(string activeLoginUser)
        {
            this.activeLoginValueLabel.Text = activeLoginUser;
        }

        public bool EnableTamperProtection
        {
            set { this.tamperCheckBox.Checked = value; }
        }

        [EventSubscription("event://SettingsFormShell/SettingsFormClosed")]
        public void SettingsFormClosedHandler(object sender, EventArgs e)
        {
            try
            {
                // The user and password text is passed even while the impersonation box is
                // unchecked and both boxes are disabled.
                this.presenter.SaveSettings(this.impersonateCheckBox.Checked, this.userTextBox.Text, this.passwordTextBox.Text, this.tamperCheckBox.Checked);
            }
            catch (Exception ex)
            {
                // A failed save shows a warning with the exception's message instead of letting
                // the exception leave the event handler.
                MessageBox.Show("Unable to save the deployment settings: " + ex.Message, "Deployment Settings", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Runs whether or not the save succeeded.
            this.presenter.Initialize();
        }

        private void impersonateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.userTextBox.Enabled = this.impersonateCheckBox.Checked;
            this.passwordTextBox.Enabled = this.impersonateCheckBox.Checked;
        }
    }
}
