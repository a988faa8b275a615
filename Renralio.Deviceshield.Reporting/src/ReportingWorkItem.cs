/*
 * Work item for reporting that, each time it is activated, runs the base activation and then has
 * its toolbars controller update the tools.
 */
#region Using Directives

using Infragistics.Win;
using Renralio.Cab.Interface;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Services;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.UIElements;
using System.Windows.Forms;

#endregion

namespace Renralio.Deviceshield.Reporting
{
    public class ReportingWorkItem : RenralioWorkItem
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            // Runs after the base call, so the toolbar update is the last step of activation.
            ToolbarsController.UpdateTools();

        }

    }

}
