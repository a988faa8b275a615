using Renralio.Cab.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;

namespace Renralio.NetworkDiscovery
{
    /// <summary>
    /// Adds nothing to the base. The WorkItem is supplied by service dependency injection.
    /// </summary>
    public class NetworkDiscoveryModuleInit : RenralioModuleInit
    {
        [InjectionConstructor]
        public NetworkDiscoveryModuleInit([ServiceDependency] WorkItem workItem)
            : base(workItem)
        {
        }
    }
}
