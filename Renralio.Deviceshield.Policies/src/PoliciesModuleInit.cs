/*
 * Adds nothing to its base initializer: the injection constructor takes the work item as a service
 * dependency and passes it straight to the base constructor.
 */
using System.Xml.Serialization;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Renralio.Cab.Interface;

namespace Renralio.Deviceshield.Policies
{
    public class PoliciesModuleInit : RenralioModuleInit
    {
        [InjectionConstructor]
        public PoliciesModuleInit([ServiceDependency] WorkItem workItem)
            : base(workItem)
        {

        }
    }
}
