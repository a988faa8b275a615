using Renralio.Cab.Interface;

namespace Renralio.Deviceshield.Overview
{
    /// <summary>
    /// The Dashboard's work item. Everything comes from RenralioWorkItem, which builds the
    /// controller, the explorer, tab and settings views and the toolbars controller.
    /// </summary>
    public class OverviewWorkItem : RenralioWorkItem
    {
        public OverviewWorkItem() : base()
        {
        }
    }
}
