/*
 * Passes the WorkItem injected by the container straight to the RenralioModuleInit base and adds
 * no initialization of its own.
 */
using Renralio.Cab.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;

namespace Renralio.Deviceshield.Overview
{
    public class OverviewModuleInit : RenralioModuleInit
    {
        [InjectionConstructor]
        public OverviewModuleInit([ServiceDependency] WorkItem workItem)
            : base(workItem)
        {
        }
    }
}
