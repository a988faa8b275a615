using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.ObjectBuilder;
using Renralio.Cab.Interface;

namespace Renralio.Cab.Shell
{
    /// <summary>
    /// The console window: the ribbon at the top, the explorer pane on the left and the main pane.
    /// It registers on the root work item what the modules use: the UI extension site
    /// "ribbonTabs" (with adapters for a tab's groups and a group's tools), the panes
    /// "ExplorerWorkspace" and "MainWorkspace", the settings form "SettingsForm" and the
    /// "ProductKey". Selecting a ribbon tab activates the module work item that owns it.
    /// </summary>
    public class ShellForm : Form
    {
        private WorkItem rootWorkItem;
        private UltraToolbarsManager toolbarsManager;
        private SplitContainer splitContainer;

        [InjectionConstructor]
        public ShellForm([ServiceDependency] WorkItem workItem)
        {
            this.rootWorkItem = workItem;
            this.InitializeComponent();

            this.rootWorkItem.Services.Get<UIElementAdapterFactoryCatalog>().RegisterFactory(new RibbonAdapterFactory());
            this.rootWorkItem.UIExtensionSites.RegisterSite("ribbonTabs", this.toolbarsManager.Ribbon.Tabs);
            this.rootWorkItem.Items.Add(this.splitContainer.Panel1, "ExplorerWorkspace");
            this.rootWorkItem.Items.Add(this.splitContainer.Panel2, "MainWorkspace");
            this.rootWorkItem.Items.Add(new RenralioProductKey(), "ProductKey");
            this.rootWorkItem.Items.AddNew<SettingsFormShell>("SettingsForm");
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get { return this.toolbarsManager; }
        }

        /// <summary>
        /// Hides the explorer pane, giving the main pane the whole width.
        /// </summary>
        public bool ExplorerCollapsed
        {
            get { return this.splitContainer.Panel1Collapsed; }
            set { this.splitContainer.Panel1Collapsed = value; }
        }

        /// <summary>
        /// Refreshes the views that the explorer pane and the main pane show.
        /// </summary>
        public void RefreshViews()
        {
            foreach (Control pane in new Control[] { this.splitContainer.Panel1, this.splitContainer.Panel2 })
            {
                foreach (Control view in pane.Controls)
                {
                    IRenralioView renralioView = view as IRenralioView;
                    if (renralioView != null)
                    {
                        renralioView.RefreshView();
                    }
                }
            }
        }

        /// <summary>
        /// The modules have added their tabs by now: the shell's own tab comes after them, and the
        /// module of the first tab is activated.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            RenralioToolbarsWorkItem toolbarsWorkItem =
                this.rootWorkItem.WorkItems.AddNew<RenralioToolbarsWorkItem>("RenralioToolbarsWorkItem");
            toolbarsWorkItem.Show();
            this.ActivateTab(this.toolbarsManager.Ribbon.SelectedTab, true);
        }

        /// <summary>
        /// Once the shell is on screen its first tab is activated again: a module runs its start-up
        /// checks from its second activation on, over the shell.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            this.ActivateTab(this.toolbarsManager.Ribbon.SelectedTab, true);
        }

        private void InitializeComponent()
        {
            this.splitContainer = new SplitContainer();
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.FixedPanel = FixedPanel.Panel1;
            this.splitContainer.Size = new Size(1024, 580);
            this.splitContainer.SplitterDistance = 260;
            this.splitContainer.Panel1.BackColor = SystemColors.Window;
            this.splitContainer.Panel2.BackColor = SystemColors.Window;

            this.toolbarsManager = new UltraToolbarsManager();
            this.toolbarsManager.Style = ToolbarStyle.Office2007;
            this.toolbarsManager.AfterRibbonTabSelected += new RibbonTabEventHandler(this.toolbarsManager_AfterRibbonTabSelected);

            this.Text = "DeviceShield";
            this.ClientSize = new Size(1024, 700);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Controls.Add(this.splitContainer);
            // Docked after the panes were added, so the ribbon keeps the top edge.
            this.toolbarsManager.DockWithinContainer = this;
        }

        private void toolbarsManager_AfterRibbonTabSelected(object sender, RibbonTabEventArgs e)
        {
            this.ActivateTab(e.Tab, false);
        }

        /// <summary>
        /// Activates the module work item whose toolbars controller made the tab, through its
        /// controller when it has one; an active one (whose activation selected its tab) only
        /// when <paramref name="again"/>. The shell's own tab activates the shell's toolbars work
        /// item, which shows nothing.
        /// </summary>
        private void ActivateTab(RibbonTab tab, bool again)
        {
            foreach (WorkItem workItem in this.rootWorkItem.WorkItems.FindByType(typeof(RenralioWorkItem)))
            {
                RenralioWorkItem moduleWorkItem = (RenralioWorkItem)workItem;
                if (tab != null && moduleWorkItem.ToolbarsController != null && moduleWorkItem.ToolbarsController.RibbonTab == tab)
                {
                    if (!again && moduleWorkItem.Status == WorkItemStatus.Active)
                    {
                        return;
                    }
                    if (moduleWorkItem.Controller != null)
                    {
                        moduleWorkItem.Controller.ActivateWorkItem();
                    }
                    else
                    {
                        moduleWorkItem.Activate();
                    }
                    return;
                }
            }
            WorkItem toolbarsWorkItem = this.rootWorkItem.WorkItems["RenralioToolbarsWorkItem"];
            if (toolbarsWorkItem != null)
            {
                toolbarsWorkItem.Activate();
            }
        }
    }
}
