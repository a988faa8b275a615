/*
 * Runs NetBIOS, Active Directory and TCP/IP discovery end to end inside a console shell that
 * ConsoleFixture builds once for the test class. Before each test the constructor empties the pc
 * table. Discover subscribes to the controller's completion event, activates the work item, starts
 * the run, then pumps Windows Forms messages until the completion arrives or 20 seconds pass,
 * closing any message box it finds. It then requires exactly one completion and no message box,
 * and checks that the computers read back through DeploymentDataAccess match what the completion
 * carried. Settings and environment variables that a test changes apply to the whole process.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.UIElements;
using Microsoft.Practices.CompositeUI.Utility;
using Renralio.Cab.Shell;
using Renralio.Deviceshield.Data;
using Renralio.Deviceshield.Deployment;
using Renralio.NetworkDiscovery;
using Xunit;

namespace Renralio.NetworkDiscovery.Tests
{
    /// <summary>
    /// The console with the Deployment and network discovery modules, built once: the data
    /// layer's event broker keeps the Deployment module's handlers for the life of the process.
    /// </summary>
    public class ConsoleFixture : IDisposable
    {
        public readonly WorkItem Root = new WorkItem();
        public readonly ShellForm Shell;

        public ConsoleFixture()
        {
            this.Root.Services.Add(new UIElementAdapterFactoryCatalog());
            this.Shell = this.Root.Items.AddNew<ShellForm>("Shell");
            // The discovery module is loaded into the same root, and Discover later finds its work
            // item by type in Root.WorkItems.
            this.Root.Items.AddNew<DeploymentModuleInit>("DeploymentModuleInit").Load();
            this.Root.Items.AddNew<NetworkDiscoveryModuleInit>("NetworkDiscoveryModuleInit").Load();
        }

        public void Dispose()
        {
            this.Shell.Dispose();
        }
    }

    /// <summary>
    /// Each way of discovery through the controller, as the Setup Wizard runs it: the completion
    /// comes once to the wizard's handler, and the Deployment module stores what it carries.
    /// </summary>
    public class NetworkDiscoveryTests : IClassFixture<ConsoleFixture>
    {
        private readonly ConsoleFixture console;

        public NetworkDiscoveryTests(ConsoleFixture console)
        {
            this.console = console;
            // xUnit creates a new test class instance for each test, so this truncation runs
            // before every test and each discovery starts from an empty pc table.
            using (SqlConnection conn = new SqlConnection(DeviceshieldConnection.Instance.ConnectionString))
            {
                conn.Open();
                new SqlCommand("TRUNCATE pc RESTART IDENTITY", conn).ExecuteNonQuery();
            }
        }

        private static void SetSetting(string name, string value)
        {
            // The generated Settings class is found by name through reflection, and its static
            // Default instance is cast so that a setting can be written by name; if the type is
            // not found, GetType returns null and this line throws.
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(NetworkDiscoveryWorkItem).Assembly
                .GetType("Renralio.NetworkDiscovery.Properties.Settings").GetProperty("Default").GetValue(null);
            // Only the in-memory value changes, since nothing calls Save, and it stays in place
            // for later tests in the same process.
            settings[name] = value;
        }

        /// <summary>
        /// Runs one discovery as the wizard does, pumping the UI thread as the console does until
        /// it completes, and returns what the completion carried after checking that it came once
        /// without an error message and that the Deployment module stored it.
        /// </summary>
        private List<string[]> Discover(Action<NetworkDiscoveryWorkItemController> run)
        {
            NetworkDiscoveryWorkItem workItem = (NetworkDiscoveryWorkItem)this.console.Root.WorkItems.FindByType(typeof(NetworkDiscoveryWorkItem))[0];
            NetworkDiscoveryWorkItemController controller = (NetworkDiscoveryWorkItemController)workItem.Controller;
            List<List<string[]>> completions = new List<List<string[]>>();
            EventHandler<DataEventArgs<List<string[]>>> handler = delegate(object sender, DataEventArgs<List<string[]>> e)
            {
                completions.Add(e.Data);
            };
            // The handler is subscribed before activation and the run, so a completion raised
            // synchronously inside run is still counted.
            controller.NetworkDiscoveryComplete += handler;
            controller.ActivateWorkItem();
            run(controller);

            // A message box (an error) is closed and its caption kept, so that it fails the test.
            List<string> messages = new List<string>();
            // A Windows Forms timer ticks on this thread, even inside a modal message box's own
            // message loop, so it can close the box and let the pumping continue.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    // OpenForms is copied first because closing a form removes it from the
                    // collection being enumerated.
                    foreach (Form form in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        if (form.Modal && form.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add(form.Text);
                            form.Close();
                        }
                    }
                };
                timer.Start();
                // The loop polls every 10 ms for up to 20 seconds; on timeout, completions stays
                // empty and Assert.Single fails.
                DateTime giveUp = DateTime.Now.AddSeconds(20);
                while (completions.Count == 0 && DateTime.Now < giveUp)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            // Unsubscribing keeps this handler from collecting completions raised in later tests
            // that share the fixture's controller.
            controller.NetworkDiscoveryComplete -= handler;

            Assert.Empty(messages);
            Assert.Single(completions);
            // Only the found pairs are upper-cased, so the comparison expects the stored names and
            // domains in upper case, while the returned list keeps the completion's original case.
            List<string[]> found = completions[0].ConvertAll(delegate(string[] c) { return new string[] { c[0].ToUpper(), c[1].ToUpper() }; });
            Assert.Equal(Pairs(found), Pairs(StoredComputers()));
            return completions[0];
        }

        /// <summary>
        /// The PC table's computers, each with the name of its domain.
        /// </summary>
        private static List<string[]> StoredComputers()
        {
            DeploymentDataAccess deployment = new DeploymentDataAccess();
            Dictionary<int, string> domains = new Dictionary<int, string>();
            foreach (DataRow group in deployment.GetGroups().Rows)
            {
                // Group ids map to names, and each computer's _PARENT is looked up here; a parent
                // that is not a group throws KeyNotFoundException.
                domains[Convert.ToInt32(group["_ID"])] = Convert.ToString(group["_NAME"]);
            }
            List<string[]> computers = new List<string[]>();
            foreach (DataRow computer in deployment.GetComputers().Rows)
            {
                computers.Add(new string[] { Convert.ToString(computer["_NAME"]), domains[Convert.ToInt32(computer["_PARENT"])] });
            }
            return computers;
        }

        private static string Pairs(List<string[]> computers)
        {
            // Each pair such as PC-01 and WORKGROUP becomes "PC-01\WORKGROUP", and ordinal sorting
            // makes the result independent of order while keeping duplicates.
            List<string> pairs = computers.ConvertAll(delegate(string[] c) { return string.Join("\\", c); });
            pairs.Sort(StringComparer.Ordinal);
            return string.Join(" ", pairs);
        }

        [Fact]
        public void NetbiosDiscoveryListsTheBrowsersComputersUnderTheirDomains()
        {
            // The network of the Windows hosts stand-in: one folder per computer with its domain.
            string network = Path.Combine(Path.GetTempPath(), "discovery-" + Guid.NewGuid().ToString("N"));
            // Each entry is "name:domain"; an empty domain writes no domain file, and that
            // computer is expected under WORKGROUP.
            foreach (string computer in new string[] { "PC-01:", "SALES-01:DEVICESHIELD", "SALES-02:DEVICESHIELD" })
            {
                string[] parts = computer.Split(':');
                Directory.CreateDirectory(Path.Combine(network, parts[0]));
                if (parts[1] != "")
                {
                    File.WriteAllText(Path.Combine(network, parts[0], "domain"), parts[1] + "\n");
                }
            }
            // The previous value is kept so that the finally block can restore it and delete the
            // folder even if discovery fails.
            string state = Environment.GetEnvironmentVariable("WINDOWSHOST_STATE");
            Environment.SetEnvironmentVariable("WINDOWSHOST_STATE", network);
            try
            {
                List<string[]> computers = this.Discover(delegate(NetworkDiscoveryWorkItemController c) { c.RunNetbiosNetworkDiscovery(); });

                // This machine is always on the stand-in's network, in the workgroup.
                Assert.Equal(Pairs(new List<string[]>
                {
                    new string[] { "PC-01", "WORKGROUP" },
                    new string[] { "SALES-01", "DEVICESHIELD" },
                    new string[] { "SALES-02", "DEVICESHIELD" },
                    new string[] { Environment.MachineName, "WORKGROUP" }
                }), Pairs(computers));
            }
            finally
            {
                Environment.SetEnvironmentVariable("WINDOWSHOST_STATE", state);
                Directory.Delete(network, true);
            }
        }

        [Fact]
        public void ActiveDirectoryDiscoveryListsTheDirectorysComputersUnderTheirDomain()
        {
            List<string[]> computers = this.Discover(delegate(NetworkDiscoveryWorkItemController c) { c.RunAdNetworkDiscovery(); });

            Assert.Equal(@"ENG01\deviceshield FINANCE37\deviceshield RECEPTION\deviceshield", Pairs(computers));
        }

        [Fact]
        public void TcpipDiscoveryListsTheAnsweringAddressesUnderTheirHostNames()
        {
            SetSetting("TcpipStartAddress", "127.0.0.1");
            SetSetting("TcpipEndAddress", "127.0.0.2");

            List<string[]> computers = this.Discover(delegate(NetworkDiscoveryWorkItemController c) { c.RunTcpipNetworkDiscovery(); });

            Assert.Equal(@"127.0.0.2\WORKGROUP localhost\WORKGROUP", Pairs(computers));
        }

        [Fact]
        public void UnreachableAddressRangeEndsWithAnEmptyList()
        {
            // Nothing answers at these addresses, so the completion must still arrive exactly
            // once, without a message box, carrying an empty list.
            SetSetting("TcpipStartAddress", "0.0.0.1");
            SetSetting("TcpipEndAddress", "0.0.0.2");

            List<string[]> computers = this.Discover(delegate(NetworkDiscoveryWorkItemController c) { c.RunTcpipNetworkDiscovery(); });

            Assert.Empty(computers);
        }
    }
}
