/*
 * Holds URI-style event topic strings for network discovery completing and for changes of the
 * selected group or computer in the deployment explorer view.
 */
namespace Renralio.Deviceshield.Deployment
{
    public class EventTopics
    {
        public const string NetworkDiscoveryComplete = "event://NetworkDiscovery/NetworkDiscoveryComplete";
        public const string GroupSelectionChanged = "event://DeploymentExplorerView/GroupSelectionChanged";
        public const string ComputerSelectionChanged = "event://DeploymentExplorerView/ComputerSelectionChanged";
    }
}
