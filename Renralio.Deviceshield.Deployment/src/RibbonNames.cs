/*
 * Names the deployment ribbon tab and its three groups (tasks, advanced and client logging), and
 * the UI extension site names under which ribbon tools, groups and tabs are registered.
 */
namespace Renralio.Deviceshield.Deployment
{
    public class RibbonNames
    {
        public const string tabName = "Deployment";
        public const string tasksGroupName = "Tasks";
        public const string advancedGroupName = "Advanced";
        public const string loggingGroupName = "Client Logging";

        public const string tasksRibbonUISite = "tasksRibbonTools";
        public const string advancedRibbonUISite = "advancedRibbonTools";
        public const string loggingRibbonUISite = "loggingRibbonTools";
        public const string deploymentRibbonGroupUISite = "deploymentRibbonGroups";
        public const string deploymentRibbonTabUISite = "ribbonTabs";
    }
}
