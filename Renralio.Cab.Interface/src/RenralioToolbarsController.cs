using Infragistics.Win.UltraWinToolbars;
using Microsoft.Practices.CompositeUI;

namespace Renralio.Cab.Interface
{
    /// <summary>
    /// Builds a module's ribbon tab. The module's work item builds it in itself and calls
    /// Initialize once.
    /// </summary>
    public abstract class RenralioToolbarsController
    {
        private WorkItem workItem;

        /// <summary>
        /// The work item the controller was built in, injected after construction.
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem
        {
            get { return this.workItem; }
            set { this.workItem = value; }
        }

        /// <summary>
        /// The module's tab; selecting it activates the work item.
        /// </summary>
        public abstract RibbonTab RibbonTab { get; }

        /// <summary>
        /// Adds the tab, its groups and tools to the shell's ribbon.
        /// </summary>
        public abstract void Initialize();

        /// <summary>
        /// Enables or disables the tools for the current state of the module.
        /// </summary>
        public abstract void UpdateTools();
    }
}
