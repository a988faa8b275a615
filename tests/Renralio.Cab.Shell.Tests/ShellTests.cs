/*
 * Drives the shell form the way a user would. ShowShell builds the form inside a root work item
 * and shows it, and Click finds a ribbon button by its caption among all nested tool strips and
 * presses it. Each test then checks the resulting state. The settings test also shows that a page
 * added to a module's child work item is placed on the settings form and receives its closing
 * event through the event broker.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.UIElements;
using Renralio.Cab.Interface;
using Renralio.Cab.Shell;
using Xunit;

namespace Renralio.Cab.Shell.Tests
{
    public class ShellTests
    {
        /// <summary>A module's settings page that saves when the settings form closes.</summary>
        public class SettingsPage : UserControl, IRenralioView
        {
            /// <summary>
            /// Counts how often the broker delivers the settings-closed topic. The subscription is
            /// wired only because the page is built with AddNew inside a work item.
            /// </summary>
            public int ClosedCount;

            public RenralioWorkItem WorkItem { get { return null; } }

            public void RefreshView() { }

            [EventSubscription(EventTopics.SettingsFormClosed)]
            public void SettingsFormClosedHandler(object sender, EventArgs e)
            {
                this.ClosedCount++;
            }
        }

        /// <summary>Builds the shell in a root work item as ShellApplication.Run does, and shows it.</summary>
        private static ShellForm ShowShell(WorkItem root)
        {
            // Added before the shell is created, so the catalog is already among the root's
            // services while AddNew builds the shell.
            root.Services.Add(new UIElementAdapterFactoryCatalog());
            ShellForm shell = root.Items.AddNew<ShellForm>("Shell");
            shell.Show();
            // Processes pending window messages so the form has finished showing before the caller
            // inspects or clicks it.
            Application.DoEvents();
            return shell;
        }

        /// <summary>Clicks the ribbon button with the caption, as a user does.</summary>
        private static void Click(Control shell, string caption)
        {
            Application.DoEvents();
            // Searches every nested ToolStrip, but only its top-level items. Single throws when no
            // item, or more than one, has the caption.
            ToolStripItem button = Controls(shell).OfType<ToolStrip>()
                .SelectMany(strip => strip.Items.Cast<ToolStripItem>())
                .Single(item => item.Text == caption);
            button.PerformClick();
        }

        private static System.Collections.Generic.IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                // Yields depth first, each control before its own descendants, so strips nested at
                // any depth are found.
                foreach (Control descendant in Controls(child))
                {
                    yield return descendant;
                }
            }
        }

        [Fact]
        public void ProductKeyIsATrialForFiveComputers()
        {
            WorkItem root = new WorkItem();
            ShellForm shell = ShowShell(root);
            RenralioProductKey key = (RenralioProductKey)root.Items["ProductKey"];
            shell.Close();

            Assert.True(key.IsTrial);
            Assert.Equal(5, key.AssetCount);
        }

        [Fact]
        public void SettingsToolOpensTheSettingsFormWhoseClosingReachesModulePages()
        {
            WorkItem root = new WorkItem();
            ShellForm shell = ShowShell(root);
            RenralioWorkItem module = root.WorkItems.AddNew<RenralioWorkItem>("PoliciesWorkItem");
            SettingsPage page = module.Items.AddNew<SettingsPage>("SettingsTabView");
            // ShowShell leaves the settings form among the root's items, so the test can hook its
            // Shown event before the click opens it.
            Form settingsForm = (Form)root.Items["SettingsForm"];
            bool shownWithPage = false;
            // The click below returns once the form is closed here, in its modal loop.
            settingsForm.Shown += delegate
            {
                shownWithPage = page.FindForm() == settingsForm;
                // BeginInvoke posts the close, so it runs after the Shown handler has returned
                // rather than while the form is still being shown.
                settingsForm.BeginInvoke(new MethodInvoker(settingsForm.Close));
            };

            Click(shell, "Settings");

            Assert.True(shownWithPage);
            // The single closing of the form reaches the page in the child work item exactly once.
            Assert.Equal(1, page.ClosedCount);
            shell.Close();
        }

        [Fact]
        public void ExpandCollapseViewTogglesTheExplorerPane()
        {
            ShellForm shell = ShowShell(new WorkItem());

            // Each caption must match exactly one top-level strip item at the moment it is
            // clicked.
            Click(shell, "Collapse View");
            Assert.True(shell.ExplorerCollapsed);
            Click(shell, "Expand View");
            Assert.False(shell.ExplorerCollapsed);
            shell.Close();
        }

        [Fact]
        public void ExitClosesTheShell()
        {
            ShellForm shell = ShowShell(new WorkItem());

            Click(shell, "Exit");

            // A modeless form that has been shown is disposed when it closes, so IsDisposed shows
            // that Exit closed the shell and no further Close is needed.
            Assert.True(shell.IsDisposed);
        }
    }
}
