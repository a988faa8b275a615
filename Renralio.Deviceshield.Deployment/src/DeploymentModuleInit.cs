/*
 * Passes the work item supplied by the dependency-injection container straight to the base module
 * initializer, adding no behaviour of its own.
 */
using System.Windows.Forms;
using Renralio.Cab.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;

namespace Renralio.Deviceshield.Deployment
{
    public class DeploymentModuleInit : RenralioModuleInit
    {
        [InjectionConstructor]
        public DeploymentModuleInit([ServiceDependency] WorkItem workItem)
            : base(workItem)
        {
        }
    }
}
