/*
 * Checks that the audited-data tab presenter remembers the last node handed to Show and redraws it
 * into its view on Initialize. It also checks that the presenter needs a view of the concrete tab
 * type. The tab lists a node and its descendants in a ListView, one row per node, with the node's
 * text and its child count in the second column. Rows reads those rows back for the assertions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Microsoft.Practices.CompositeUI;
using Renralio.AuditWizard.Network;
using Renralio.Cab.Interface;
using Xunit;

namespace Renralio.AuditWizard.Network.Tests
{
    public class AuditedDataTabViewPresenterTests
    {
        private const TreeSelectionEventArgs.ITEMTYPE None = TreeSelectionEventArgs.ITEMTYPE.NONE;

        [Fact]
        public void ShowListsTheNodeAndInitializeShowsTheSameNodeAgain()
        {
            WorkItem workItem = new WorkItem();
            AuditedDataTabView view = workItem.Items.AddNew<AuditedDataTabView>("AuditedDataTabView");
            AuditedDataTabViewPresenter presenter = workItem.Items.AddNew<AuditedDataTabViewPresenter>("Presenter");
            presenter.View = view;
            UltraTreeNode computer = new UltraTreeNode("PC-01", "PC-01");
            computer.Nodes.Add("Hardware", "Hardware").Nodes.Add("CPU", "Processor");
            computer.Nodes.Add("Software", "Software");
            UltraTreeNode other = new UltraTreeNode("PC-02", "PC-02");
            // Rows follow the tree depth first and show the node text, not its key, so the CPU
            // node appears as Processor. PC-01 has two children, Hardware has one and the leaves
            // have none.
            string[] shown = { "PC-01:2", "Hardware:1", "Processor:0", "Software:0" };

            // With nothing shown yet, Initialize only clears the tab.
            view.Display(other, None);
            presenter.Initialize();
            Assert.Empty(Rows(view));

            // Displaying PC-02 directly on the view changes what is shown without the presenter
            // knowing. The later assertions therefore show that the presenter redraws from its own
            // record of the last node.
            view.Display(other, None);
            presenter.Show(computer, None);
            Assert.Equal(shown, Rows(view));

            view.Display(other, None);
            presenter.Initialize();
            Assert.Equal(shown, Rows(view));
        }

        [Fact]
        public void PresenterFailsWithAnotherViewOrWithoutOne()
        {
            AuditedDataTabViewPresenter presenter = new AuditedDataTabViewPresenter();
            // Initialize uses the view, so a presenter without one throws. The setter casts to
            // AuditedDataTabView, so any other IRenralioView is refused.
            Assert.Throws<NullReferenceException>(() => presenter.Initialize());
            Assert.Throws<InvalidCastException>(() => presenter.View = new OtherView());
        }

        private static List<string> Rows(AuditedDataTabView view)
        {
            List<string> rows = new List<string>();
            foreach (Control control in view.Controls)
            {
                ListView list = control as ListView;
                if (list != null)
                {
                    foreach (ListViewItem item in list.Items)
                    {
                        // Text is trimmed before use, and every item must have a second column,
                        // which holds the child count.
                        rows.Add(item.Text.Trim() + ":" + item.SubItems[1].Text);
                    }
                }
            }
            return rows;
        }

        private class OtherView : IRenralioView
        {
            public RenralioWorkItem WorkItem
            {
                get { return null; }
            }

            public void RefreshView()
            {
            }
        }
    }
}
