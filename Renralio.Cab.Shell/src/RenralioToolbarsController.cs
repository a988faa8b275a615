/*
 * Builds the shell's own "Console" ribbon tab, with three groups of buttons, and dispatches their
 * clicks to the shell form and to the root work item's settings form and product key. The
 * constructor adds the tab to the root's "ribbonTabs" site and registers the tab's group
 * collection as a site. Each AddGroup then registers that group's tools collection as a further
 * site, which AddTool adds into, so a group must be added before its tools. Every button goes
 * through AddTool and shares one click handler that switches on the tool key.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using Renralio.Cab.Interface;
using Renralio.Cab.Shell.Properties;

namespace Renralio.Cab.Shell
{
    /// <summary>
    /// The shell's own ribbon tab, "Console", built when RenralioToolbarsWorkItem.Show builds this
    /// controller: Settings and Exit; Refresh and Expand/Collapse View; Help, About and Visit
    /// Website.
    /// </summary>
    public class RenralioToolbarsController
    {
        private const string WebsiteAddress = "http://www.reports.example/pages/deviceshield.asp";

        private WorkItem workItem;
        private ShellForm shell;
        private ButtonTool expandCollapseTool;

        [InjectionConstructor]
        public RenralioToolbarsController([ServiceDependency] WorkItem workItem, [ServiceDependency] ShellForm shell)
        {
            this.workItem = workItem;
            this.shell = shell;

            RibbonTab consoleTab = new RibbonTab("Console", "Console");
            this.workItem.RootWorkItem.UIExtensionSites["ribbonTabs"].Add(consoleTab);
            this.workItem.RootWorkItem.UIExtensionSites.RegisterSite("consoleRibbonGroups", consoleTab.Groups);

            this.AddGroup("Console", "consoleRibbonTools");
            this.AddTool("consoleRibbonTools", "Settings", "Change the settings of the console's modules", Resources.settings32);
            this.AddTool("consoleRibbonTools", "Exit", "Close the console", Resources.exit32);

            this.AddGroup("View", "consoleViewRibbonTools");
            this.AddTool("consoleViewRibbonTools", "Refresh", "Show the current data again", Resources.refresh32);
            this.expandCollapseTool = this.AddTool("consoleViewRibbonTools", "Expand/Collapse View", "Hide or show the explorer pane", Resources.collapse_view_16);
            // The key stays "Expand/Collapse View" for the click switch, while the caption names
            // the action the next click takes; it starts as "Collapse View" because the explorer
            // pane starts shown.
            this.expandCollapseTool.SharedProps.Caption = "Collapse View";

            this.AddGroup("Help", "helpRibbonTools");
            this.AddTool("helpRibbonTools", "Help", "How to use the console", Resources.help32);
            this.AddTool("helpRibbonTools", "About", "Version and licence of DeviceShield", Resources.info32);
            this.AddTool("helpRibbonTools", "Visit Website", "Open the DeviceShield web site", Resources.visit_website32);
        }

        /// <summary>
        /// The group caption doubles as its key, and the group's tools collection becomes a site
        /// named toolsSiteName, which later AddTool calls must name.
        /// </summary>
        private void AddGroup(string caption, string toolsSiteName)
        {
            RibbonGroup group = new RibbonGroup(caption);
            group.Caption = caption;
            group.PreferredToolSize = RibbonToolSize.Large;
            this.workItem.UIExtensionSites["consoleRibbonGroups"].Add(group);
            this.workItem.RootWorkItem.UIExtensionSites.RegisterSite(toolsSiteName, group.Tools);
        }

        private ButtonTool AddTool(string toolsSiteName, string key, string toolTipText, Image image)
        {
            ButtonTool tool = new ButtonTool(key);
            // The key doubles as the caption and as the case label in tool_ToolClick, so renaming
            // a key needs the matching case changed too.
            tool.SharedProps.Caption = key;
            tool.SharedProps.ToolTipText = toolTipText;
            tool.SharedProps.AppearancesLarge.Appearance.Image = image;
            this.workItem.UIExtensionSites[toolsSiteName].Add(tool);
            tool.ToolClick += new ToolClickEventHandler(this.tool_ToolClick);
            return tool;
        }

        /// <summary>
        /// A key with no matching case falls through and does nothing.
        /// </summary>
        private void tool_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Settings":
                    Form settingsForm = (Form)this.workItem.RootWorkItem.Items["SettingsForm"];
                    // The Tag is cleared, so the settings form's page match selects no particular
                    // module page, unlike a module's own ShowSettings call. The form is shown
                    // modally over the shell and, on closing, publishes its closed event.
                    settingsForm.Tag = null;
                    settingsForm.ShowDialog(this.shell);
                    break;
                case "Exit":
                    this.shell.Close();
                    break;
                case "Refresh":
                    this.shell.RefreshViews();
                    break;
                case "Expand/Collapse View":
                    // Toggles the pane, then derives the caption and image from the new state:
                    // after collapsing, the caption reads "Expand View" and the expand image
                    // shows.
                    this.shell.ExplorerCollapsed = !this.shell.ExplorerCollapsed;
                    this.expandCollapseTool.SharedProps.Caption = this.shell.ExplorerCollapsed ? "Expand View" : "Collapse View";
                    this.expandCollapseTool.SharedProps.AppearancesLarge.Appearance.Image =
                        this.shell.ExplorerCollapsed ? Resources.expand_view_16 : Resources.collapse_view_16;
                    break;
                case "Help":
                    MessageBox.Show(this.shell,
                        "Each module of the console has a tab on the ribbon. Selecting a tab shows the module's " +
                        "explorer on the left and its view on the right; the tab's tools act on what is selected there. " +
                        "Settings opens the settings of every module; Expand/Collapse View hides or shows the explorer.",
                        "DeviceShield Help", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "About":
                    // Read from the root item the shell form adds as "ProductKey". With the trial
                    // key, the second line reads "Trial licence: 5 computers".
                    RenralioProductKey productKey = (RenralioProductKey)this.workItem.RootWorkItem.Items["ProductKey"];
                    MessageBox.Show(this.shell,
                        "DeviceShield Console " + Assembly.GetExecutingAssembly().GetName().Version + Environment.NewLine +
                        (productKey.IsTrial ? "Trial licence: " : "Licensed for ") + productKey.AssetCount + " computers",
                        "About DeviceShield", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "Visit Website":
                    try
                    {
                        // Process.Start opens the address with the system's default handler; any
                        // failure is shown in a message box instead of escaping the click handler.
                        Process.Start(WebsiteAddress);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this.shell, "Unable to open " + WebsiteAddress + ": " + ex.Message, "Visit Website");
                    }
                    break;
            }
        }
    }
}
