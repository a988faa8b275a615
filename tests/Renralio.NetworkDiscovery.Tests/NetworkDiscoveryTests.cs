using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Utility;
using Renralio.NetworkDiscovery;
using Xunit;

namespace Renralio.NetworkDiscovery.Tests
{
    /// <summary>
    /// Each way of discovery through the controller, as the Setup Wizard runs it: the module is
    /// loaded into a root work item, the wizard's handler and a global subscriber of the topic
    /// each receive the one completion.
    /// </summary>
    public class NetworkDiscoveryTests
    {
        /// <summary>Receives the topic in another part of the work item tree.</summary>
        public class TopicSubscriber
        {
            public int Count;

            [EventSubscription("event://NetworkDiscovery/NetworkDiscoveryComplete")]
            public void NetworkDiscoveryCompleteHandler(object sender, DataEventArgs<List<string[]>> e)
            {
                this.Count++;
            }
        }

        private static void SetSetting(string name, string value)
        {
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(NetworkDiscoveryWorkItem).Assembly
                .GetType("Renralio.NetworkDiscovery.Properties.Settings").GetProperty("Default").GetValue(null);
            settings[name] = value;
        }

        /// <summary>
        /// Loads the module as the shell does, runs one discovery as the wizard does and returns
        /// what the completion carried; the wizard's handler and the topic's subscriber each got
        /// it once.
        /// </summary>
        private static List<string[]> Discover(Action<NetworkDiscoveryWorkItemController> run)
        {
            WorkItem root = new WorkItem();
            TopicSubscriber subscriber = root.Items.AddNew<TopicSubscriber>("Subscriber");
            root.Items.AddNew<NetworkDiscoveryModuleInit>("ModuleInit").Load();
            NetworkDiscoveryWorkItem workItem = (NetworkDiscoveryWorkItem)root.WorkItems.FindByType(typeof(NetworkDiscoveryWorkItem))[0];
            NetworkDiscoveryWorkItemController controller = (NetworkDiscoveryWorkItemController)workItem.Controller;

            List<List<string[]>> completions = new List<List<string[]>>();
            ManualResetEvent completed = new ManualResetEvent(false);
            controller.NetworkDiscoveryComplete += delegate(object sender, DataEventArgs<List<string[]>> e)
            {
                completions.Add(e.Data);
                completed.Set();
            };
            controller.ActivateWorkItem();
            run(controller);

            Assert.True(completed.WaitOne(20000), "discovery did not complete");
            Assert.Single(completions);
            Assert.Equal(1, subscriber.Count);
            return completions[0];
        }

        private static string Pairs(List<string[]> computers)
        {
            List<string> pairs = computers.ConvertAll(delegate(string[] c) { return string.Join("\\", c); });
            pairs.Sort(StringComparer.Ordinal);
            return string.Join(" ", pairs);
        }

        [Fact]
        public void NetbiosDiscoveryListsTheBrowsersComputersUnderTheirDomains()
        {
            // The network of the Windows hosts stand-in: one folder per computer with its domain.
            string network = Path.Combine(Path.GetTempPath(), "discovery-" + Guid.NewGuid().ToString("N"));
            foreach (string computer in new string[] { "PC-01:", "SALES-01:DEVICESHIELD", "SALES-02:DEVICESHIELD" })
            {
                string[] parts = computer.Split(':');
                Directory.CreateDirectory(Path.Combine(network, parts[0]));
                if (parts[1] != "")
                {
                    File.WriteAllText(Path.Combine(network, parts[0], "domain"), parts[1] + "\n");
                }
            }
            string state = Environment.GetEnvironmentVariable("WINDOWSHOST_STATE");
            Environment.SetEnvironmentVariable("WINDOWSHOST_STATE", network);
            try
            {
                List<string[]> computers = Discover(delegate(NetworkDiscoveryWorkItemController c) { c.RunNetbiosNetworkDiscovery(); });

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
            List<string[]> computers = Discover(delegate(NetworkDiscoveryWorkItemController c) { c.RunAdNetworkDiscovery(); });

            Assert.Equal(@"ENG01\deviceshield FINANCE37\deviceshield RECEPTION\deviceshield", Pairs(computers));
        }

        [Fact]
        public void TcpipDiscoveryListsTheAnsweringAddressesUnderTheirHostNames()
        {
            SetSetting("TcpipStartAddress", "127.0.0.1");
            SetSetting("TcpipEndAddress", "127.0.0.2");

            List<string[]> computers = Discover(delegate(NetworkDiscoveryWorkItemController c) { c.RunTcpipNetworkDiscovery(); });

            Assert.Equal(@"127.0.0.2\WORKGROUP localhost\WORKGROUP", Pairs(computers));
        }

        [Fact]
        public void UnreachableAddressRangeEndsWithAnEmptyList()
        {
            SetSetting("TcpipStartAddress", "0.0.0.1");
            SetSetting("TcpipEndAddress", "0.0.0.2");

            List<string[]> computers = Discover(delegate(NetworkDiscoveryWorkItemController c) { c.RunTcpipNetworkDiscovery(); });

            Assert.Empty(computers);
        }
    }
}
