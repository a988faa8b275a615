using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;

namespace Renralio.Cab.Interface
{
    /// <summary>
    /// The controller of a module's work item: activates the work item, places tab views in the
    /// shell's main pane and opens the shell's settings form.
    /// </summary>
    public class RenralioWorkItemController
    {
        private RenralioWorkItem workItem;

        public RenralioWorkItemController(WorkItem workItem)
        {
            this.workItem = workItem as RenralioWorkItem;
        }

        /// <summary>
        /// The work item the controller was built in.
        /// </summary>
        protected RenralioWorkItem WorkItem
        {
            get { return this.workItem; }
        }

        /// <summary>
        /// Activates the work item, which shows its explorer view and tab view in the shell, and
        /// selects its ribbon tab.
        /// </summary>
        public virtual void ActivateWorkItem()
        {
            this.workItem.Activate();
            this.SelectRibbonTab();
        }

        /// <summary>
        /// Opens the shell's settings form (the root item "SettingsForm") at this module's page
        /// and returns when it is closed.
        /// </summary>
        public void ShowSettings()
        {
            Form settingsForm = (Form)this.workItem.RootWorkItem.Items["SettingsForm"];
            settingsForm.Tag = this.workItem;
            settingsForm.ShowDialog();
        }

        /// <summary>
        /// Places the view in the shell's main pane and makes it the work item's tab view; the
        /// module's ribbon tab is selected, so the shell activates the module if another was.
        /// </summary>
        protected void SetTabView(IRenralioView view)
        {
            this.workItem.TabView = view;
            this.workItem.ShowInPane("MainWorkspace", view);
            this.SelectRibbonTab();
        }

        /// <summary>
        /// Selects the module's ribbon tab where another one is selected. The shell activates the
        /// module of a newly selected tab unless it is active already.
        /// </summary>
        private void SelectRibbonTab()
        {
            RenralioToolbarsController toolbarsController = this.workItem.ToolbarsController;
            if (toolbarsController != null && toolbarsController.RibbonTab != null && toolbarsController.RibbonTab.Ribbon != null)
            {
                toolbarsController.RibbonTab.Ribbon.SelectedTab = toolbarsController.RibbonTab;
            }
        }
    }
}
