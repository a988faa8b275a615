/*
 * Drives the Deployment module of a console through its ribbon tools and explorer tree. Each
 * computer is a folder under a temporary directory named by WINDOWSHOST_STATE, and the tests check
 * the status window's lines, the pc table's _flags and the client state that ClientController
 * reports. ConsoleFixture builds the shell and module once for the whole class. Each test instance
 * then points WINDOWSHOST_STATE at a fresh folder, moves the current directory to out and empties
 * pc, and Dispose undoes this. A test seeds computers with Network, picks a tree node with Select,
 * then calls Click, whose timer answers the modal windows the tool opens.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.Utility;
using Renralio.Cab.Shell;
using Renralio.Deviceshield.Data;
using Xunit;

namespace Renralio.Deviceshield.Deployment.Tests
{
    /// <summary>
    /// The console with the Deployment module, built once: the data layer's event broker keeps the
    /// module's handlers for the life of the process.
    /// </summary>
    public class ConsoleFixture : IDisposable
    {
        /// <summary>
        /// xUnit creates this fixture once for the class through IClassFixture, so the WorkItem,
        /// shell and module are shared by every test and survive between them.
        /// </summary>
        public readonly WorkItem Root = new WorkItem();
        public readonly ShellForm Shell;
        public readonly DeploymentWorkItem Module;

        public ConsoleFixture()
        {
            this.Root.Services.Add(new UIElementAdapterFactoryCatalog());
            this.Shell = this.Root.Items.AddNew<ShellForm>("Shell");
            // Load registers the module's WorkItem under Root, which the next line looks up by the
            // key DeploymentWorkItem.
            this.Root.Items.AddNew<DeploymentModuleInit>("DeploymentModuleInit").Load();
            this.Module = (DeploymentWorkItem)this.Root.WorkItems["DeploymentWorkItem"];
            // Showing the shell and pumping messages creates its controls' handles and lays them
            // out before any test searches its toolstrips or tree.
            this.Shell.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            this.Shell.Close();
        }
    }

    /// <summary>
    /// Publishes discovered computers as the network discovery module does.
    /// </summary>
    public class DiscoveryPublisher
    {
        /// <summary>
        /// The event broker pairs a publication with subscriptions by this topic string.
        /// DiscoveredComputersAppearUnderTheirDomain relies on the Deployment module receiving it.
        /// </summary>
        [EventPublication("event://NetworkDiscovery/NetworkDiscoveryComplete", PublicationScope.Global)]
        public event EventHandler<DataEventArgs<List<string[]>>> NetworkDiscoveryComplete;

        public void Publish(List<string[]> computers)
        {
            // The event has a handler only after the broker wires it, which happens when the
            // object is added to a WorkItem with AddNew. A publisher made with new alone would
            // fail here.
            this.NetworkDiscoveryComplete(this, new DataEventArgs<List<string[]>>(computers));
        }
    }

    /// <summary>
    /// Each client operation of the Deployment tab on computers of a stand-in network of the test's
    /// own (a temporary WINDOWSHOST_STATE folder), with the client package of out/Client.
    /// </summary>
    public class DeploymentTests : IClassFixture<ConsoleFixture>, IDisposable
    {
        private readonly ConsoleFixture console;
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own network
        /// folder.
        /// </summary>
        private readonly string network = Path.Combine(Path.GetTempPath(), "deployment-network-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Saved so that Dispose can put the current directory back after the constructor changes
        /// it.
        /// </summary>
        private readonly string previousFolder = Environment.CurrentDirectory;
        /// <summary>
        /// Captions of the message boxes that Click's timer closes, in the order they appeared.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        public DeploymentTests(ConsoleFixture console)
        {
            this.console = console;
            Directory.CreateDirectory(this.network);
            Environment.SetEnvironmentVariable("WINDOWSHOST_STATE", this.network);
            // Goes five levels up from the test assembly's folder to out, where the client package
            // of out/Client is found relative to the current directory.
            Environment.CurrentDirectory = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../out"));
            // Only pc is emptied. The console itself persists across tests through the fixture.
            Execute("TRUNCATE pc RESTART IDENTITY");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = this.previousFolder;
            Environment.SetEnvironmentVariable("WINDOWSHOST_STATE", null);
            // Recursive delete removes every computer folder the test created.
            Directory.Delete(this.network, true);
        }

        private DeploymentWorkItemController Controller
        {
            get { return (DeploymentWorkItemController)this.console.Module.Controller; }
        }

        private DeploymentExplorerView Explorer
        {
            get { return (DeploymentExplorerView)this.console.Module.ExplorerView; }
        }

        /// <summary>
        /// Computers of the domain in the database; those reachable are also stand-in computers.
        /// </summary>
        private void Network(string domain, string[] reachable, params string[] unreachable)
        {
            // Reachable computers get services and ADMIN$ folders plus a file naming their domain.
            // Unreachable ones exist only as database rows, so operations on them cannot reach a
            // client.
            foreach (string computer in reachable)
            {
                Directory.CreateDirectory(Path.Combine(this.network, computer, "services"));
                Directory.CreateDirectory(Path.Combine(this.network, computer, "ADMIN$"));
                File.WriteAllText(Path.Combine(this.network, computer, "domain"), domain);
            }
            // Each computer becomes a name and domain pair. RefreshView reloads the tree from the
            // database so that Select can find the new nodes.
            new NetworkDiscoveryDataAccess().AddComputers(reachable.Concat(unreachable).Select(c => new[] { c, domain }).ToList());
            this.Explorer.RefreshView();
        }

        /// <summary>
        /// Selects a group, or a computer of it, in the explorer.
        /// </summary>
        private void Select(string group, string computer = null)
        {
            // Nodes are looked up by key, and the keys are the upper-case names as stored. For
            // example, lab-7 added in domain lab is found under LAB as LAB-7.
            Infragistics.Win.UltraWinTree.UltraTreeNode node = this.Explorer.EntireNetworkNode.Nodes[group];
            (computer == null ? node : node.Nodes[computer]).Selected = true;
            // Pumping messages lets the selection handlers enable the ribbon tools before Click
            // asserts that its tool is enabled.
            Application.DoEvents();
        }

        /// <summary>
        /// Clicks the ribbon tool and returns the lines of its status window, closed once the
        /// operation is complete or has stopped, or cancelled once it shows the given line; message
        /// boxes are closed, their captions kept.
        /// </summary>
        private string[] Click(string tool, string cancelAt = null)
        {
            // Stays null until the status window is captured. The null test in the tick keeps the
            // first capture, so later ticks cannot overwrite it.
            string[] lines = null;
            // Caps the wait for the status window at 30 seconds, after which its current lines are
            // taken anyway.
            DateTime giveUp = DateTime.Now.AddSeconds(30);
            // A Windows Forms timer ticks on the UI thread, including inside the modal loop that
            // the clicked tool starts, so it can inspect and close the windows while PerformClick
            // is still running.
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // The visible modal forms are copied into a list first, because closing a form
                    // changes Application.OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            this.messages.Add(form.Text);
                            form.Close();
                        }
                        else if (form is DeploymentStatusForm && lines == null)
                        {
                            TextBox text = form.Controls.OfType<TextBox>().Single();
                            Button close = form.Controls.OfType<Button>().Single(b => b.Text == "Close");
                            // The window is taken once any of four things holds: Close is enabled
                            // (the operation ended), a line mentions the sales team, the time cap
                            // has passed, or the cancelAt text has appeared.
                            if (close.Enabled || text.Text.Contains("sales team") || DateTime.Now > giveUp || (cancelAt != null && text.Text.Contains(cancelAt)))
                            {
                                // Blank lines are dropped so that assertions compare only the
                                // messages.
                                lines = text.Lines.Where(l => l.Length > 0).ToArray();
                                // Presses the single enabled button: Close once the operation has
                                // ended, otherwise the other button, which is how the cancel test
                                // stops a removal. Single throws if no button or both are enabled.
                                form.Controls.OfType<Button>().Single(b => b.Enabled).PerformClick();
                            }
                        }
                    }
                };
                // The timer starts before the click, so the first modal window is handled as soon
                // as it opens.
                timer.Start();
                Application.DoEvents();
                // Searches every toolstrip in the shell for an item with exactly this text. Single
                // throws if none or several match.
                ToolStripItem item = Descendants(this.console.Shell).OfType<ToolStrip>()
                    .SelectMany(strip => strip.Items.Cast<ToolStripItem>()).Single(i => i.Text == tool);
                Assert.True(item.Enabled, tool + " is enabled");
                // lines is read after PerformClick returns, so it must have been captured by a
                // tick that ran during the click.
                item.PerformClick();
            }
            return lines;
        }

        /// <summary>
        /// Yields every control under parent in pre-order: each child, then that child's own
        /// descendants.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>
        /// Each computer's name and _FLAGS, by name.
        /// </summary>
        private static string[] Flags()
        {
            List<string> rows = new List<string>();
            using (SqlConnection conn = new SqlConnection(DeviceshieldConnection.Instance.ConnectionString))
            {
                conn.Open();
                // Only rows with nonzero _flags are returned, ordered by name, as name|flags
                // strings such as PC1|9, so assertions can compare whole arrays.
                using (SqlDataReader reader = new SqlCommand("SELECT _name, _flags FROM pc WHERE _flags <> 0 ORDER BY _name", conn).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        rows.Add(reader[0] + "|" + reader[1]);
                    }
                }
            }
            return rows.ToArray();
        }

        private static void Execute(string sql)
        {
            using (SqlConnection conn = new SqlConnection(DeviceshieldConnection.Instance.ConnectionString))
            {
                conn.Open();
                new SqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        [Fact]
        public void DeployInstallsAndStartsTheClientOnEachSelectedComputer()
        {
            this.Network("CORP", new[] { "PC1", "PC2" });
            this.Select("CORP");

            // Deploying to the CORP group covers both of its computers, in name order.
            string[] lines = this.Click("Deploy");

            Assert.Equal(new[] { "Deploying to PC1...", "Successfully deployed!  Now starting client...",
                "Deploying to PC2...", "Successfully deployed!  Now starting client...", "Deployment Complete." }, lines);
            Assert.Equal(new[] { "PC1|9", "PC2|9" }, Flags());
            Assert.Equal(DeviceshieldClientStatus.Running, ClientController.CheckStatus("PC1"));
            Assert.Equal(DeviceshieldClientStatus.Running, ClientController.CheckStatus("PC2"));
            Assert.True(File.Exists(Path.Combine(this.network, "PC2", "ADMIN$", "DeviceShield", "DSClient.xml")));
        }

        [Fact]
        public void DeployStopsAtTheTrialsFiveComputers()
        {
            // Six reachable computers exceed the licensed limit of five that the status window
            // reports.
            this.Network("CORP", new[] { "PC1", "PC2", "PC3", "PC4", "PC5", "PC6" });
            this.Select("CORP");

            string[] lines = this.Click("Deploy");

            // Deployment stops before PC6, which keeps the value it had before the click and gets
            // no client.
            Assert.Equal(new[] { "PC1|9", "PC2|9", "PC3|9", "PC4|9", "PC5|9", "PC6|1" }, Flags());
            Assert.Equal(DeviceshieldClientStatus.NotInstalled, ClientController.CheckStatus("PC6"));
            Assert.Contains("You have reached your licensed limit of 5 computers.", lines);
            Assert.DoesNotContain("Deploying to PC6...", lines);
            Assert.DoesNotContain("Deployment Complete.", lines);
        }

        [Fact]
        public void CheckStatusRecordsEachClientsStateAndLeavesAnUnreachableComputer()
        {
            this.Network("CORP", new[] { "PC1", "PC2", "PC3" }, "PC4");
            ClientController.Install("PC1");
            ClientController.Start("PC1");
            ClientController.Install("PC2");
            // Every computer is given 5 regardless of its real state, so Check Status has to
            // rewrite each value from what it finds.
            Execute("UPDATE pc SET _flags = 5 WHERE _flags <> 0");
            this.Explorer.RefreshView();
            this.Select("CORP");

            string[] lines = this.Click("Check Status");

            // Worked trace: PC1 is installed and started, giving 9. PC2 is installed but not
            // started, giving 5. PC3 has no client, giving 1. PC4 is unreachable and keeps the 5
            // written above.
            Assert.Equal(new[] { "PC1|9", "PC2|5", "PC3|1", "PC4|5" }, Flags());
            Assert.Contains("Client is stopped on computer, PC2", lines);
            Assert.Contains("Unable to access client on computer, PC4", lines);
        }

        [Fact]
        public void StopAndRemoveActOnTheClientAndDeleteKeepsAComputerWithAClient()
        {
            this.Network("CORP", new[] { "PC1", "PC2", "PC3" });
            foreach (string computer in new[] { "PC1", "PC2" })
            {
                ClientController.Install(computer);
                ClientController.Start(computer);
            }
            // Sets 9, the value a deploy writes, for the two computers whose clients were started
            // directly through ClientController.
            Execute("UPDATE pc SET _flags = 9 WHERE _name IN ('PC1', 'PC2')");
            this.Explorer.RefreshView();

            this.Select("CORP", "PC1");
            Assert.Contains("Client has stopped...", this.Click("Stop"));
            Assert.Equal(DeviceshieldClientStatus.Stopped, ClientController.CheckStatus("PC1"));
            // Stopping the client changes PC1 from 9 to 5.
            Assert.Equal("PC1|5", Flags()[0]);

            this.Select("CORP", "PC1");
            Assert.Contains("Client has been removed...", this.Click("Remove"));
            Assert.Equal(DeviceshieldClientStatus.NotInstalled, ClientController.CheckStatus("PC1"));
            Assert.False(Directory.Exists(Path.Combine(this.network, "PC1", "ADMIN$", "DeviceShield")));
            // Removing the client deletes its DeviceShield folder on PC1 and changes its value
            // from 5 to 1.
            Assert.Equal("PC1|1", Flags()[0]);

            this.Select("CORP");
            // Delete on the whole group leaves PC2, whose client runs, as the only row with
            // nonzero flags, and shows one message box with the caption checked below.
            this.Click("Delete");
            Assert.Equal(new[] { "PC2|9" }, Flags());
            Assert.Equal(new[] { "Unable to Delete All Computers" }, this.messages);
            Assert.NotNull(this.Explorer.EntireNetworkNode.Nodes["CORP"].Nodes["PC2"]);
        }

        [Fact]
        public void CancelStopsARemovalThatWaitsForTheClientToStop()
        {
            this.Network("CORP", new[] { "PC1" });
            ClientController.Install("PC1");
            ClientController.Start("PC1");
            Execute("UPDATE pc SET _flags = 9 WHERE _name = 'PC1'");
            this.Explorer.RefreshView();
            this.Select("CORP", "PC1");

            // The status window is cancelled as soon as it shows Stopping client..., and the sleep
            // gives the operation time to act on the cancel before the checks.
            this.Click("Remove", "Stopping client...");
            System.Threading.Thread.Sleep(3000);

            Assert.Equal(DeviceshieldClientStatus.Stopped, ClientController.CheckStatus("PC1"));
            // After the cancel, the client has stopped but is not removed, and PC1's flags keep
            // their value of 9.
            Assert.Equal(new[] { "PC1|9" }, Flags());
        }

        [Fact]
        public void ClearingTheLogFileRefusesWhileTheClientRuns()
        {
            this.Network("CORP", new[] { "PC1" });
            ClientController.Install("PC1");
            ClientController.Start("PC1");
            string log = Path.Combine(this.network, "PC1", "ADMIN$", "DeviceShield", "DS_Client.log");
            File.WriteAllText(log, "client started");
            this.Select("CORP", "PC1");

            // While the client runs, the log file is left in place. After Stop, the same tool
            // deletes it. Each click shows a message box captioned Clear Log File.
            this.Click("Clear Client Log File");
            Assert.True(File.Exists(log));

            ClientController.Stop("PC1");
            this.Click("Clear Client Log File");
            Assert.False(File.Exists(log));
            Assert.Equal(new[] { "Clear Log File", "Clear Log File" }, this.messages);
        }

        [Fact]
        public void GeneratedClientMsiCarriesThisServersName()
        {
            string folder = Path.Combine(this.network, "msi");
            Directory.CreateDirectory(folder);

            // GenerateClientMsi writes a DSCI_*.msi into the folder. msiinfo export then prints
            // its Property table as tab-separated rows, and one of them must pair SERVER with this
            // machine's name.
            Assert.True(this.Controller.GenerateClientMsi(folder));

            string msi = Directory.GetFiles(folder, "DSCI_*.msi").Single();
            ProcessStartInfo export = new ProcessStartInfo("msiinfo", "export \"" + msi + "\" Property");
            export.UseShellExecute = false;
            export.RedirectStandardOutput = true;
            using (Process process = Process.Start(export))
            {
                // Output lines are split on newline with any trailing carriage return trimmed, so
                // the row compares equal whatever line ending msiinfo uses.
                Assert.Contains("SERVER\t" + Environment.MachineName, process.StandardOutput.ReadToEnd().Split('\n').Select(l => l.TrimEnd('\r')));
            }
        }

        [Fact]
        public void DiscoveredComputersAppearUnderTheirDomain()
        {
            // A fresh key per call avoids clashing with an earlier item. AddNew is what lets the
            // broker wire the publication.
            DiscoveryPublisher discovery = this.console.Root.Items.AddNew<DiscoveryPublisher>(Guid.NewGuid().ToString());

            // Names and domains are published in lower case. The tree keys checked below are upper
            // case and sorted, showing the module stores them upper-cased.
            discovery.Publish(new List<string[]> { new[] { "lab-7", "lab" }, new[] { "lab-2", "lab" }, new[] { "pc9", "corp" } });

            Assert.Equal(new[] { "LAB-2", "LAB-7" }, this.Explorer.EntireNetworkNode.Nodes["LAB"].Nodes.Select(n => n.Key).OrderBy(k => k));
            Assert.Equal("PC9", this.Explorer.EntireNetworkNode.Nodes["CORP"].Nodes.Single().Key);
        }
    }
}
