/*
 * Creates the Deployment ribbon tab, its three groups and their button tools, and keeps the tools'
 * enabled state in step with the explorer selection. Initialize registers each UI extension site
 * before anything is added to it: first the tab's group site, then each group's tool site, then
 * the tools. Each tool click goes through a delegate to the work item's controller, which is read
 * again at every click. The two selection event handlers store the latest selection kind and
 * count, and UpdateTools turns them into enabled states.
 */
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

using Infragistics.Win.UltraWinToolbars;

using Renralio.Cab.Interface;

namespace Renralio.Deviceshield.Deployment
{
    /// <summary>
    /// Builds the Deployment ribbon tab with its Tasks, Advanced and Client Logging groups. Each
    /// tool calls the controller method of its name; the client tools are enabled while computers
    /// or groups are selected in the explorer, the log tools while one computer is.
    /// </summary>
    public class DeploymentToolbarsController : RenralioToolbarsController
    {
        /// <summary>
        /// Source of the UI extension sites and of the controller that the tool clicks call.
        /// </summary>
        private DeploymentWorkItem workItem;

        private RibbonTab deploymentRibbonTab;

        /// <summary>
        /// Tools that act on any selection; filled only in Initialize, so UpdateTools must not run
        /// before it, because a null array throws in its loop.
        /// </summary>
        private ButtonTool[] selectionTools;
        private ButtonTool[] logTools;

        /// <summary>
        /// Each selection event overwrites both fields, so they describe only the latest selection,
        /// whether of computers or of groups.
        /// </summary>
        private bool isGroupSelected;
        private int selectedCount;

        [InjectionConstructor]
        public DeploymentToolbarsController([ServiceDependency] DeploymentWorkItem workItem)
        {
            this.workItem = workItem;
        }

        public override RibbonTab RibbonTab
        {
            get { return deploymentRibbonTab; }
        }

        private DeploymentWorkItemController Controller
        {
            // An explicit cast, so a controller of any other type throws InvalidCastException here
            // when a tool is clicked.
            get { return (DeploymentWorkItemController)this.workItem.Controller; }
        }

        public override void Initialize()
        {
            this.deploymentRibbonTab = new RibbonTab(RibbonNames.tabName, RibbonNames.tabName);

            this.workItem.RootWorkItem.UIExtensionSites[RibbonNames.deploymentRibbonTabUISite].Add(deploymentRibbonTab);
            this.deploymentRibbonTab.Tag = this.workItem;
            // Must be registered before AddGroup, which adds each group to this site.
            this.workItem.RootWorkItem.UIExtensionSites.RegisterSite(RibbonNames.deploymentRibbonGroupUISite, deploymentRibbonTab.Groups);

            // TASKS
            AddGroup(RibbonNames.tasksGroupName, RibbonNames.tasksRibbonUISite);
            ButtonTool deployTool = AddTool(RibbonNames.tasksRibbonUISite, ToolNames.Deploy, "Deploy the DeviceShield Client to the selected computers", Properties.Resources.deploy32, delegate { this.Controller.Deploy(); });
            ButtonTool startTool = AddTool(RibbonNames.tasksRibbonUISite, ToolNames.Start, "Start the DeviceShield Client on the selected computers", Properties.Resources.start32, delegate { this.Controller.Start(); });
            ButtonTool stopTool = AddTool(RibbonNames.tasksRibbonUISite, ToolNames.Stop, "Stop the DeviceShield Client on the selected computers", Properties.Resources.stop32, delegate { this.Controller.Stop(); });
            ButtonTool removeTool = AddTool(RibbonNames.tasksRibbonUISite, ToolNames.Remove, "Remove the DeviceShield Client from the selected computers", Properties.Resources.remove32, delegate { this.Controller.Remove(); });
            ButtonTool checkStatusTool = AddTool(RibbonNames.tasksRibbonUISite, ToolNames.CheckStatus, "Check the state of the DeviceShield Client on the selected computers", Properties.Resources.checkstatus32, delegate { this.Controller.CheckStatus(); });

            // ADVANCED
            AddGroup(RibbonNames.advancedGroupName, RibbonNames.advancedRibbonUISite);
            ButtonTool deleteTool = AddTool(RibbonNames.advancedRibbonUISite, ToolNames.Delete, "Delete the selected computers without a client from the list", Properties.Resources.delete_computer32, delegate { this.Controller.Delete(); });
            // Settings and ClientMsi stay out of both tool arrays, so UpdateTools never disables
            // them.
            AddTool(RibbonNames.advancedRibbonUISite, ToolNames.Settings, "Set the login used for deployment and the tamper protection", Properties.Resources.settings32, delegate { this.Controller.ShowSettings(); });
            AddTool(RibbonNames.advancedRibbonUISite, ToolNames.ClientMsi, "Make a client install package for this server, to deploy by group policy", Properties.Resources.msi32, delegate { this.GenerateClientMsi(); });

            // CLIENT LOGGING
            AddGroup(RibbonNames.loggingGroupName, RibbonNames.loggingRibbonUISite);
            ButtonTool viewLogTool = AddTool(RibbonNames.loggingRibbonUISite, ToolNames.ViewLogFile, "Open the log file of the client on the selected computer", Properties.Resources.viewlog32, delegate { this.Controller.ViewLogFile(); });
            ButtonTool clearLogTool = AddTool(RibbonNames.loggingRibbonUISite, ToolNames.ClearLogFile, "Delete the log file of the stopped client on the selected computer", Properties.Resources.clearlog32, delegate { this.Controller.ClearLogFile(); });

            this.selectionTools = new ButtonTool[] { deployTool, startTool, stopTool, removeTool, checkStatusTool, deleteTool };
            this.logTools = new ButtonTool[] { viewLogTool, clearLogTool };
            // Runs once before any selection event, while the count is zero, so all selection and
            // log tools start disabled.
            UpdateTools();
        }

        /// <summary>
        /// Enables the tools that the selection in the explorer allows.
        /// </summary>
        public override void UpdateTools()
        {
            foreach (ButtonTool tool in this.selectionTools)
            {
                // Example: selecting one group gives a count of 1, so these tools are enabled.
                tool.SharedProps.Enabled = this.selectedCount > 0;
            }
            foreach (ButtonTool tool in this.logTools)
            {
                // Log tools also need a computer selection: selecting one group enables the
                // selection tools but leaves these disabled.
                tool.SharedProps.Enabled = !this.isGroupSelected && this.selectedCount > 0;
            }
        }

        [EventSubscription(EventTopics.ComputerSelectionChanged)]
        public void ComputerSelectionChangedHandler(object sender, ComputerEventArgs e)
        {
            this.isGroupSelected = false;
            // Replaces any earlier group selection; an empty computer list gives zero and disables
            // every selection and log tool.
            this.selectedCount = e.Computers.Count;
            UpdateTools();
        }

        [EventSubscription(EventTopics.GroupSelectionChanged)]
        public void GroupSelectionChangedHandler(object sender, GroupEventArgs e)
        {
            this.isGroupSelected = true;
            this.selectedCount = e.ComputerGroups.Count;
            UpdateTools();
        }

        private void AddGroup(string name, string toolsSite)
        {
            RibbonGroup group = new RibbonGroup(name);
            group.Caption = name;
            // Large tools show the image that AddTool sets on AppearancesLarge.
            group.PreferredToolSize = RibbonToolSize.Large;
            this.workItem.UIExtensionSites[RibbonNames.deploymentRibbonGroupUISite].Add(group);
            // Registers the group's tool collection under toolsSite, which AddTool then looks up
            // by the same name.
            this.workItem.RootWorkItem.UIExtensionSites.RegisterSite(toolsSite, group.Tools);
        }

        private ButtonTool AddTool(string toolsSite, string name, string toolTip, Image image, ToolClickEventHandler click)
        {
            ButtonTool tool = new ButtonTool(name);
            // The tool's key doubles as its caption.
            tool.SharedProps.Caption = name;
            tool.SharedProps.ToolTipText = toolTip;
            tool.SharedProps.AppearancesLarge.Appearance.Image = image;
            this.workItem.UIExtensionSites[toolsSite].Add(tool);
            tool.ToolClick += click;
            // Returned so Initialize can collect the tool into the arrays that UpdateTools
            // enables.
            return tool;
        }

        /// <summary>
        /// Asks for the folder that gets the client install package, then makes it there.
        /// </summary>
        private void GenerateClientMsi()
        {
            using (FolderBrowserDialog folderDialog = new FolderBrowserDialog())
            {
                folderDialog.Description = "Select the folder for the DeviceShield Client install package.";
                // Cancelling the dialog makes no package; the using block disposes the dialog
                // either way.
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    this.Controller.GenerateClientMsi(folderDialog.SelectedPath);
                }
            }
        }
    }
}
