/*
 * Loads the Dashboard's mail settings from SettingsDataAccess into the page's controls and writes
 * them back when the settings form closes. The constructor fills the controls right after
 * InitializeComponent, so a designer default stays only where no value is stored. The password is
 * the one setting read and written with true as the last argument.
 */
using System;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Renralio.Cab.Interface;
using Renralio.Deviceshield.Data;

namespace Renralio.Deviceshield.Overview
{
    /// <summary>
    /// The Dashboard's page of the settings form: the e-mail settings that the system service
    /// reads to send its alert and report mails. They are saved when the settings form closes,
    /// the password encrypted.
    /// </summary>
    [SmartPart]
    public partial class SettingsTabView : UserControl, IRenralioView
    {
        private WorkItem workItem;

        [InjectionConstructor]
        public SettingsTabView(
             [ServiceDependency] WorkItem workItem
            )
        {
            InitializeComponent();
            this.workItem = workItem;
            RefreshView();
        }

        public RenralioWorkItem WorkItem
        {
            get
            {
                return this.workItem as RenralioWorkItem;
            }
        }

        /// <summary>
        /// Shows the stored settings; a setting not stored yet shows the default of its box.
        /// </summary>
        public void RefreshView()
        {
            SettingsDataAccess dataAccess = new SettingsDataAccess();
            // A missing setting becomes an empty box rather than null text.
            this.serverTextBox.Text = dataAccess.GetSetting("MailServer", false) ?? "";
            string port = dataAccess.GetSetting("MailPort", false);
            // With no stored port the designer value of 25 stays. A stored value must parse as a
            // number from 1 to 65535, or the assignment throws.
            if (!String.IsNullOrEmpty(port))
            {
                this.portUpDown.Value = Convert.ToDecimal(port);
            }
            this.addressTextBox.Text = dataAccess.GetSetting("MailAddress", false) ?? "";
            // Convert.ToBoolean reads a null string as false, so the box stays unchecked until a
            // value is stored.
            this.authenticationCheckBox.Checked = Convert.ToBoolean(dataAccess.GetSetting("MailRequiresAuthentication", false));
            this.userNameTextBox.Text = dataAccess.GetSetting("MailUserName", false) ?? "";
            this.passwordTextBox.Text = dataAccess.GetSetting("MailPassword", true) ?? "";
            string frequency = dataAccess.GetSetting("MailFrequency", false);
            // Only an exact, case-sensitive match such as "Weekly" is selected; "weekly" or any
            // other text leaves the designer's Daily.
            if (this.frequencyComboBox.Items.Contains(frequency))
            {
                this.frequencyComboBox.SelectedItem = frequency;
            }
        }

        [EventSubscription("event://SettingsFormShell/SettingsFormClosed")]
        public void SettingsFormClosedHandler(object sender, EventArgs e)
        {
            SettingsDataAccess dataAccess = new SettingsDataAccess();
            dataAccess.SetSetting("MailServer", this.serverTextBox.Text.Trim(), false);
            // A port of 25 is stored as "25", and the Checked flag below as "True" or "False",
            // which are the forms RefreshView reads back.
            dataAccess.SetSetting("MailPort", Convert.ToString(this.portUpDown.Value), false);
            dataAccess.SetSetting("MailAddress", this.addressTextBox.Text.Trim(), false);
            dataAccess.SetSetting("MailRequiresAuthentication", Convert.ToString(this.authenticationCheckBox.Checked), false);
            dataAccess.SetSetting("MailUserName", this.userNameTextBox.Text.Trim(), false);
            // Unlike the other text boxes, the password is stored untrimmed, so leading or
            // trailing spaces are kept.
            dataAccess.SetSetting("MailPassword", this.passwordTextBox.Text, true);
            dataAccess.SetSetting("MailFrequency", (string)this.frequencyComboBox.SelectedItem, false);
        }
    }
}
