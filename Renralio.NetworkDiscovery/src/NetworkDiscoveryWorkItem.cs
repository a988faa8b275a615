using Renralio.Cab.Interface;

namespace Renralio.NetworkDiscovery
{
    /// <summary>
    /// The work item of network discovery. It has no views or ribbon tab of its own; the Setup
    /// Wizard runs its controller.
    /// </summary>
    public class NetworkDiscoveryWorkItem : RenralioWorkItem
    {
    }
}
