/*
 * Presenter for the settings tab. Initialize fills the view with the active impersonation login
 * and the tamper-protection state. SaveSettings applies the impersonation choice and stores the
 * tamper-protection level. The View setter must run before Initialize, because Initialize calls
 * into the view.
 */
using System.Windows.Forms;
using Renralio.Cab.Interface;
using Renralio.Deviceshield.Data;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Utility;

namespace Renralio.Deviceshield.Deployment
{
    public class SettingsTabViewPresenter
    {
        SettingsTabView tabView;
            
        [InjectionConstructor]
        public SettingsTabViewPresenter()
        {
        }

        public SettingsTabView View
        {
            set { tabView = value; }
        }

        public void Initialize()
        {
            tabView.SetActiveLoginDetails(Impersonator.Instance.ActiveLoginUser);

            SettingsDataAccess oSettings = new SettingsDataAccess();
            // Any stored PROTECT value other than "2" shows as enabled.
            tabView.EnableTamperProtection = oSettings.GetSetting("PROTECT", false) != "2";
        }

        public void SaveSettings(bool doImpersonation, string username, string password, bool enableTamperProtection)
        {
            if (doImpersonation)
            {
                Impersonator.Instance.Impersonate(username, password);
            }
            else
            {
                // Turning impersonation off only clears the flag; no credentials are used.
                Impersonator.Instance.DoImpersonate = false;
            }

            DeploymentDataAccess deployDataAccess = new DeploymentDataAccess();

            // Level 0 enables protection and 2 disables it, which matches the "2" check in
            // Initialize.
            if (enableTamperProtection)
            {
                deployDataAccess.SetTamperProtection(0);
            }
            else
            {
                deployDataAccess.SetTamperProtection(2);
            }
        }

    }
}
