/*
 * Start-up class of the reporting module; the injected WorkItem is passed unchanged to the
 * RenralioModuleInit base, and nothing else is added here.
 */
using Renralio.Cab.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;

namespace Renralio.Deviceshield.Reporting
{
    public class ReportingModuleInit : RenralioModuleInit
    {
        [InjectionConstructor]
        public ReportingModuleInit([ServiceDependency] WorkItem workItem)
            : base(workItem)
        {
        }
    }
}
