/*
 * Builds the Overview ribbon tab with two groups of large buttons: one for the setup and alerts
 * wizards, one for email settings and the system service. Initialize creates the tab, adds it to
 * the root "ribbonTabs" site and registers the tab's group collection as the "OverviewRibbonTabs"
 * site. It must do this before InitializeWizardTools, which looks that site up. Each group's tool
 * collection is in turn registered as a named site, and buttons are added through that name. Each
 * button's click handler either opens a modal form or calls into the work item's controller.
 */
using Renralio.Deviceshield.Alerts;
using Renralio.Deviceshield.Overview;
using Renralio.Cab.Interface;
using Infragistics.Win.UltraWinToolbars;
using Renralio.Deviceshield.Overview.Properties;
using System.Windows.Forms;
namespace Renralio.Deviceshield.Overview
{
    public class OverviewToolbarsController:RenralioToolbarsController
    {
        /// <summary>
        /// Stays null until Initialize runs, so the RibbonTab property returns null before then.
        /// </summary>
        RibbonTab ribbonTab;
        RibbonGroup wizardRibbonGroup;
        RibbonGroup emailRibbonGroup;
        public override Infragistics.Win.UltraWinToolbars.RibbonTab RibbonTab
        {
            get { return ribbonTab; }
        }
        public override void Initialize()
        {
            // The same settings title is used as both the tab's key and its caption.
            this.ribbonTab = new
                Infragistics.Win.UltraWinToolbars.RibbonTab(Settings.Default.Title, Settings.Default.Title);
            this.WorkItem.RootWorkItem.UIExtensionSites["ribbonTabs"].Add<RibbonTab>(this.ribbonTab);
            // Groups added to "OverviewRibbonTabs" from now on go into this tab's Groups
            // collection.
            this.WorkItem.RootWorkItem.UIExtensionSites.RegisterSite("OverviewRibbonTabs", this.ribbonTab.Groups);
            this.InitializeWizardTools();
        }
        /// <summary>
        /// Does nothing, so the buttons keep the state set when they were created.
        /// </summary>
        public override void UpdateTools()
        {
        }
        void InitializeWizardTools()
        {
            // The wizard group's caption is the same text as its key.
            this.wizardRibbonGroup = new RibbonGroup("Wizards");
            this.wizardRibbonGroup.Caption = "Wizards";
            this.wizardRibbonGroup.PreferredToolSize = RibbonToolSize.Large;
            // Looks up the site registered in Initialize, so that registration must happen first.
            this.WorkItem.UIExtensionSites["OverviewRibbonTabs"].Add<RibbonGroup>(this.wizardRibbonGroup);
            // Registers the group's Tools collection as a site, so the buttons below can be added
            // to this group by the site name.
            this.WorkItem.RootWorkItem.UIExtensionSites.RegisterSite("wizardRibbonTools", wizardRibbonGroup.Tools);

            ButtonTool setupTool = new ButtonTool("Setup Wizard");
            setupTool.SharedProps.Caption = "Setup Wizard";
            setupTool.SharedProps.ToolTipText = "Runs the Setup Wizard to Discover and Deploy";
            setupTool.SharedProps.AppearancesLarge.Appearance.Image = Resources.setup_wiz32;
            this.WorkItem.UIExtensionSites["wizardRibbonTools"].Add<ButtonTool>(setupTool);
            // The handler is attached after the tool has been added to the site.
            setupTool.ToolClick += new ToolClickEventHandler(wizardTool_ToolClick);

            ButtonTool alertTool = new ButtonTool("Alerts Wizard");
            alertTool.SharedProps.Caption = "Alerts Wizard";
            alertTool.SharedProps.ToolTipText= "Runs the Alerts Wizard to Add an Additional Alert";
            alertTool.SharedProps.AppearancesLarge.Appearance.Image = Resources.alert_wiz32;
            this.WorkItem.UIExtensionSites["wizardRibbonTools"].Add<ButtonTool>(alertTool);
            alertTool.ToolClick += new ToolClickEventHandler(alertTool_ToolClick);

            // Despite the field name, this group holds both the email button and the system
            // service button.
            this.emailRibbonGroup = new RibbonGroup("DeviceShield System Service");
            this.emailRibbonGroup.Caption = "DeviceShield System Service";
            this.emailRibbonGroup.PreferredToolSize = RibbonToolSize.Large;
            this.WorkItem.UIExtensionSites["OverviewRibbonTabs"].Add<RibbonGroup>(this.emailRibbonGroup);
            // The site name "emailRibbonTools" covers both buttons in this group.
            this.WorkItem.RootWorkItem.UIExtensionSites.RegisterSite("emailRibbonTools", emailRibbonGroup.Tools);
            
            ButtonTool emailTool = new ButtonTool("Configure Email Settings");
            emailTool.SharedProps.Caption = "Configure Email Settings";
            emailTool.SharedProps.ToolTipText = "Configure the Dashboard Email Settings";
            emailTool.SharedProps.AppearancesLarge.Appearance.Image = Resources.email32;
            this.WorkItem.UIExtensionSites["emailRibbonTools"].Add<ButtonTool>(emailTool);
            emailTool.ToolClick += new ToolClickEventHandler(emailTool_ToolClick);

            ButtonTool serviceTool = new ButtonTool("Configure System Service");
            serviceTool.SharedProps.Caption = "Configure System Service";
            serviceTool.SharedProps.ToolTipText = "Control the DeviceShield System Service";
            serviceTool.SharedProps.AppearancesLarge.Appearance.Image = Resources.ds_system_service_32;
            this.WorkItem.UIExtensionSites["emailRibbonTools"].Add<ButtonTool>(serviceTool);
            serviceTool.ToolClick += new ToolClickEventHandler(serviceTool_ToolClick);
        }
        private void alertTool_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The form is modal, and using disposes it as soon as the dialog closes.
            using (AlertsWizardForm frm = new AlertsWizardForm())
            {
                frm.ShowDialog();
            }
        }
        void serviceTool_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The work item's controller must be an OverviewWorkItemController; the service form
            // is built with it.
            OverviewWorkItemController oController = (OverviewWorkItemController)
                (this.WorkItem as OverviewWorkItem).Controller;
            using (DeviceshieldServiceForm frm = new DeviceshieldServiceForm(oController))
            {
                frm.ShowDialog();
            }
        }
        void emailTool_ToolClick(object sender, ToolClickEventArgs e)
        {
            RenralioWorkItem workItem = this.WorkItem as RenralioWorkItem;
            // Opens settings through the base controller, so no overview-specific cast is needed
            // here.
            workItem.Controller.ShowSettings();
        }
        void wizardTool_ToolClick(object sender, ToolClickEventArgs e)
        {
            RenralioWorkItem workItem = this.WorkItem as RenralioWorkItem;
            // This cast is needed because RunStartupWizard belongs to OverviewWorkItemController.
            OverviewWorkItemController oController = (OverviewWorkItemController)workItem.Controller; 
            oController.RunStartupWizard();
        }

    }
}
