/*
 * Lets the user choose 128-bit or 256-bit AES, starting from the saved application setting. When
 * the settings form closes and the choice differs from the last saved value, the new value is
 * saved and the matching encryption DLL is copied over the one the client loads.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Infragistics.Win.UltraWinEditors;

using Renralio.Cab.Interface;

namespace Renralio.Deviceshield.Policies
{
    [SmartPart]
    public partial class SettingsTabView : UserControl, IRenralioView
    {
        private WorkItem workItem;
        private const string lyncCryptDll128Source = ".\\Client\\Encryption\\LyncCryptDLL128.dll";
        private const string lyncCryptDll256Source = ".\\Client\\Encryption\\LyncCryptDLL256.dll";
        private const string lyncCryptDllDestination = ".\\Client\\LyncCryptDLL.dll";

        /// <summary>
        /// Last saved choice, compared on close so that files are touched only when the user
        /// actually changed it.
        /// </summary>
        private bool use128bit = true;

        [InjectionConstructor]
        public SettingsTabView(
             [ServiceDependency] WorkItem workItem
            )
        {
            InitializeComponent();
            this.workItem = workItem; 
            use128bit = Properties.Settings.Default.Use128bitEncryption;
            // Both buttons are set explicitly because the designer checks the 128-bit option by
            // default.
            aes128RadioButton.Checked = use128bit;
            aes256RadioButton.Checked = !use128bit;
        }

        public RenralioWorkItem WorkItem
        {
            get
            {
                return this.workItem as RenralioWorkItem;
            }
        }

        public void RefreshView()
        {
            this.Refresh();
        }

        [EventSubscription("event://SettingsFormShell/SettingsFormClosed")]
        public void SettingsFormClosedHandler(object sender, EventArgs e)
        {
            if (use128bit != aes128RadioButton.Checked)
            {
                use128bit = aes128RadioButton.Checked;
                Properties.Settings.Default.Use128bitEncryption = aes128RadioButton.Checked;
                Properties.Settings.Default.Save();

                // Update the encryption library
                String lyncCryptDll = lyncCryptDll128Source;
                if (aes256RadioButton.Checked)
                    lyncCryptDll = lyncCryptDll256Source;

                // Overwrites any existing destination file; the relative paths resolve against the
                // process's current directory.
                File.Copy(lyncCryptDll, lyncCryptDllDestination, true);
            }
        }
    }
}
