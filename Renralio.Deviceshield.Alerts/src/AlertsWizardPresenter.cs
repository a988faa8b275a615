using System;
using System.Windows.Forms;

using PickerSample;

namespace Renralio.Deviceshield.Alerts
{
    /// <summary>
    /// Backs the add-alert wizard. It turns form input into the values stored by
    /// AlertsController.AddAlert.
    /// </summary>
    public class AlertsWizardPresenter
    {
        private AlertsWizardForm wizard;

        public AlertsWizardForm Wizard
        {
            set { wizard = value; }
        }

        /// <summary>
        /// Populates the given combo box with AlertType items.
        /// </summary>
        /// <param name="alertsCombo"></param>
        public void FillAlertsCombo( ComboBox alertsCombo )
        {
            alertsCombo.Items.Clear();
            // Hashtable enumeration order is unspecified, so the combo order need not follow the
            // order the types were added in.
            foreach ( string desc in AlertsController.Instance.ConfigurableAlerts.Values )
            {
                alertsCombo.Items.Add( desc );
            }
            if ( alertsCombo.Items.Count > 0 )
            {
                alertsCombo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Launches the ADPicker to allow the user to choose a value
        /// for the specified Alert scope.
        /// </summary>
        /// <param name="scope"></param>
        public string GetScopeValue( AlertScope scope )
        {
            // Returns "" if the dialog is cancelled or if anything in the picker or the cast
            // fails.
            string value = "";
            ADPicker picker = CreateAdPicker( scope );
            try
            {
                if ( picker.ShowDialog() == DialogResult.OK )
                {
                    // Only the first returned object is used. Anything from the first '@' onward
                    // is dropped, so a value with no '@' is kept whole.
                    string sAMAccount = ( (object[]) picker.ReturnValues )[0].ToString();
                    value = sAMAccount.Split( '@' )[0];
                }
            }
            catch
            {
            }
            return value;
        }


        /// <summary>
        /// Returns the AlertType based on the given description.
        /// </summary>
        /// <param name="alertDesc"></param>
        public AlertType GetAlertType( string alertDesc )
        {
            return AlertsController.Instance.GetAlertType( alertDesc );
        }


        public bool IsMultiOperationAlert( AlertType alertType )
        {
            return AlertsController.Instance.IsMultiOperationAlert( alertType );
        }


        /// <summary>
        /// These are the same four types that Alert.TriggerSummary scales as KB, MB or GB, and that
        /// GetComparisonValue multiplies into bytes.
        /// </summary>
        public bool ShowFileSizeUnits( AlertType alertType )
        {
            switch ( alertType )
            {
                case AlertType.AmountDownExceeded:
                case AlertType.AmountUpExceeded:
                case AlertType.FileSizeDownExceeded:
                case AlertType.FileSizeUpExceeded:
                    return true;
            }
            return false;
        }


        public bool ShowMatchTextBox( AlertType alertType )
        {
            switch ( alertType )
            {
                case AlertType.FileExtMatch:
                case AlertType.FileNameMatch:
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Computes and returns the number determined for the comparison value
        /// for an alert.
        /// </summary>
        /// <param name="alertType"></param>
        /// <param name="matchValue"></param>
        /// <param name="sizeOrAmountValue"></param>
        /// <param name="sizeUnits"></param>
        /// <returns></returns>
        public string GetComparisonValue( AlertType alertType, string matchValue, int sizeOrAmountValue, string sizeUnits )
        {
            switch ( alertType )
            {
                case AlertType.FileExtMatch:
                case AlertType.FileNameMatch:
                    return matchValue;
                case AlertType.AmountDownExceeded:
                case AlertType.AmountUpExceeded:
                case AlertType.FileSizeDownExceeded:
                case AlertType.FileSizeUpExceeded:
                    // The arithmetic is done in ulong because gigabyte values exceed int. For
                    // example, 2 GB is 2 * 1024 * 1024 * 1024 = 2147483648 bytes. Any unit other
                    // than "MB" or "GB" is taken as KB.
                    ulong valueToUse = (ulong) sizeOrAmountValue * 1024;
                    if ( sizeUnits == "MB" )
                    {
                        valueToUse *= 1024;
                    }
                    else if ( sizeUnits == "GB" )
                    {
                        valueToUse *= 1024 * 1024;
                    }
                    return valueToUse.ToString();
                case AlertType.NumAllowedExceeded:
                case AlertType.NumBlockedExceeded:
                case AlertType.NumDownExceeded:
                case AlertType.NumUpExceeded:
                    return sizeOrAmountValue.ToString();
            }
            throw new Exception( "AlertsWizardPresenter: Unknown AlertType selected." );
        }


        /// <summary>
        /// Commits the given alert to the database.
        /// </summary>
        /// <param name="alertType"></param>
        /// <param name="scope"></param>
        /// <param name="scopeValue"></param>
        /// <param name="comparisonValue"></param>
        /// <param name="pastMinutes"></param>
        /// <param name="nextAlertMinutes"></param>
        public void AddAlert( AlertType alertType, AlertScope scope, string scopeValue, string comparisonValue, int pastMinutes, int nextAlertMinutes )
        {
            AlertsController.Instance.AddAlert( alertType, scope, scopeValue, comparisonValue, pastMinutes, nextAlertMinutes );
        }


        /// <summary>
        /// Returns the ADPicker used by the wizard.
        /// </summary>
        /// <returns></returns>
        private ADPicker CreateAdPicker( AlertScope scope )
        {
            // NT4 scope format with domain, enterprise, catalog and user-entered scopes, filtered
            // by object type per alert scope.
            ADPicker picker = new ADPicker();
            picker.ScopeFormat = adPickerScopeFormat.NT4;
            picker.ScopeType = ( // Only sensible scopes for looking up a domain user/computer/group.
                                 adPickerScopeType.UplevelJoinedDomain
                                 | adPickerScopeType.DownlevelJoinedDomain
                                 | adPickerScopeType.Enterprise
                                 | adPickerScopeType.GlobalCatalog
                                 | adPickerScopeType.ExternalUplevelDomain
                                 | adPickerScopeType.ExternalDownlevelDomain
                                 | adPickerScopeType.UserEnteredUplevelScope
                                 | adPickerScopeType.UserEnteredDownlevelScope );

            if ( scope == AlertScope.User )
            {
                // Users are returned as SAM names. GetScopeValue then keeps only the part before
                // any '@'.
                picker.ReturnFormat = adPickerReturnFormat.SAM;
                picker.DownlevelFilter = ( // MS listed / hardcoded for "desired object types"
                                           adPickerDownlevelFilter.NT4Users );
                picker.UplevelFilter = (
                                        // MS listed / hardcoded options for "include these object types"
                                        // Basically only look for users also.
                                        adPickerUplevelFilter.Users
                                    );
            }
            else if ( scope == AlertScope.Computer )
            {
                picker.ReturnFormat = adPickerReturnFormat.DNSName;
                picker.DownlevelFilter = adPickerDownlevelFilter.NT4Computers;
                picker.UplevelFilter = (
                                        // MS listed / hardcoded options for "include these object types"
                                        adPickerUplevelFilter.Computers
                                    );
            }
            else if ( scope == AlertScope.Group )
            {
                picker.DownlevelFilter = adPickerDownlevelFilter.NT4Groups;
                picker.UplevelFilter = (
                                        // MS listed / hardcoded options for "include these object types"
                                        adPickerUplevelFilter.GlobalDistributionGroups
                                        | adPickerUplevelFilter.GlobalSecurityGroups
                                    );
                picker.ReturnFormat = adPickerReturnFormat.DNSName;
            }
            return picker;
        }
    }
}
