/*
 * A work item that creates its toolbars controller inside its own items collection when Show is
 * called.
 */
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Collections;

namespace Renralio.Cab.Shell
{
    class RenralioToolbarsWorkItem : WorkItem
    {
        /// <summary>
        /// Stays null until Show runs.
        /// </summary>
        private RenralioToolbarsController toolbarsController;

        public RenralioToolbarsWorkItem()
        { }

        public void Show()
        {
            toolbarsController = this.Items.AddNew<RenralioToolbarsController>("ToolbarsController");
        }
    }
}
