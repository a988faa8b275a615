using System;
using Microsoft.Practices.CompositeUI;

namespace Renralio.Cab.Interface
{
    /// <summary>
    /// The module init of a Renralio module. A module's own init class only passes the root work
    /// item on; loading finds the module's RenralioWorkItem class in the module's assembly and
    /// adds it to the root's work items under its type name, where it builds the rest of the
    /// module.
    /// </summary>
    public class RenralioModuleInit : ModuleInit
    {
        private WorkItem rootWorkItem;

        public RenralioModuleInit(WorkItem workItem)
        {
            this.rootWorkItem = workItem;
        }

        public override void Load()
        {
            foreach (Type type in this.GetType().Assembly.GetTypes())
            {
                if (typeof(RenralioWorkItem).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    RenralioWorkItem workItem = (RenralioWorkItem)this.rootWorkItem.WorkItems.AddNew(type, type.Name);
                    workItem.BuildModule(type.Assembly);
                    return;
                }
            }
        }
    }
}
