/*
 * Runs the service's jobs end to end against the database and the in-test SMTP server. These are
 * an alerts tick over seeded HISTORY rows, and a TcpController on the free client port that stores
 * a reported record and answers rule requests. The same controller relays stop and remove requests
 * made through .NET Remoting. The service's start-up timer and the daily report mail are covered
 * as well. Private handlers and fields are reached through reflection. Each test that starts a
 * controller stops it in finally, so the port is released even when an assertion fails, and added
 * rows are keyed by the per-test user or deleted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;
using System.Xml.Linq;
using Renralio.Deviceshield.Alerts;
using Renralio.Deviceshield.Data;
using Xunit;

namespace Renralio.Deviceshield.SystemService.Tests
{
    /// <summary>
    /// The service's jobs through its own classes: the alerts tick, the client server with its
    /// HISTORY records, rules and stop requests, the start-up and the daily report mail.
    /// </summary>
    public class ServiceJobTests : ServiceTest
    {
        [Fact]
        public void MultiOperationAlertExceededInHistorySendsOneMailAndStampsLastAlert()
        {
            // Three copies of 1000 bytes each, five minutes back, all inside the 60-minute window
            // of an alert whose threshold is 2, so three operations exceed it.
            for (int i = 0; i < 3; i++)
            {
                AddHistory(DateTime.Now.AddMinutes(-5), this.User, "ENG01", 1000, "Local to Removable Copy", 0);
            }
            AddAlert(AlertType.NumUpExceeded, AlertScope.User, this.User, "2", 60, 60);
            // Lower bound for the LastAlert check, taken a second early to leave slack.
            DateTime before = DateTime.Now.AddSeconds(-1);

            // Two passes, yet Assert.Single expects one mail, so the second pass must not fire
            // again for the same rows.
            Tick();
            Tick();

            KeyValuePair<string, string> mail = Assert.Single(Smtp.Mails());
            Assert.Equal("DeviceShield Alert Triggered", mail.Key);
            Assert.Contains("User: " + this.User, mail.Value);
            Assert.Contains("2 operations", mail.Value);
            Assert.InRange(AlertsController.Instance.ConfiguredAlerts.Single().LastAlert, before, DateTime.Now);
        }

        [Fact]
        public void HistoryRecordFromAClientIsStoredAndTripsASingleOperationAlertMail()
        {
            // The threshold 1048576 is 1 MB. The record's 5242880 bytes is 5 MB, which the mail is
            // expected to show as '5 MB'.
            AddAlert(AlertType.FileSizeUpExceeded, AlertScope.EntireNetwork, "", "1048576");
            TcpController controller = StartController();
            try
            {
                using (Client client = new Client(ClientPort))
                {
                    // One element per line, with children named like the HISTORY columns. The date
                    // text is expected back in the mail as a long invariant-culture date.
                    client.Send(new XElement("HISTORY", new XElement("_DATE", "2026-03-04 14:05:09"), new XElement("_USER", this.User),
                        new XElement("_ASSET", "FINANCE37"), new XElement("_FILE", "payroll.xlsx"), new XElement("_FILEEXT", "xlsx"),
                        new XElement("_SIZE", "5242880"), new XElement("_SUMMARY", "Local to Removable Copy"), new XElement("_FLAGS", "0"),
                        new XElement("_DEVTYPE", "USB"), new XElement("_DEVMODEL", "Kingston DataTraveler")));

                    // The record is handled by the controller outside this thread, so the call
                    // waits up to 10 seconds for the first mail.
                    string body = Assert.Single(Smtp.Mails(10000)).Value;
                    Assert.Contains("payroll.xlsx", body);
                    Assert.Contains("5 MB", body);
                    Assert.Contains("March 4, 2026 2:05:09 PM", body);
                    Assert.Contains("Kingston DataTraveler", body);
                }
            }
            finally
            {
                controller.Stop();
            }
            // The stored row is found by the per-test user and must hold the reported file name
            // and size.
            Assert.Equal("payroll.xlsx|5242880", Sql("SELECT _FILE || '|' || _SIZE FROM HISTORY WHERE _USER = '" + this.User + "'"));
        }

        [Fact]
        public void RulesRequestGetsTheUsersPolicyElseTheNearestGroupsElseEveryones()
        {
            // Clears any rows already under these names, so AddPolicy's Single lookup finds
            // exactly one row per name.
            Sql("DELETE FROM POLICY WHERE _NAME IN ('Engineering', 'Staff', '" + this.User + "')");
            // A PC row for the test user's computer, which the rules request below is expected to
            // update.
            Sql("INSERT INTO PC (_NAME, _PARENT, _FLAGS) VALUES ('" + this.User + "PC', 0, 1)");
            PoliciesDataAccess policies = new PoliciesDataAccess();
            // The chain runs Staff at the top, Engineering beneath it, then the user's own
            // non-group policy beneath Engineering, each with one type-4 rule naming an extension.
            int staff = AddPolicy(policies, "Staff", 0, true, ".avi");
            int engineering = AddPolicy(policies, "Engineering", staff, true, ".mp3");
            int own = AddPolicy(policies, this.User, engineering, false, ".exe");
            TcpController controller = StartController();
            try
            {
                using (Client client = new Client(ClientPort))
                {
                    // The user's own policy wins over its ancestors, and only its own rule comes
                    // back, not the inherited ones.
                    XElement rules = client.RequestRules(this.User + "PC", this.User);
                    Assert.Equal(this.User, (string)rules.Element("POLICY"));
                    Assert.Equal(new[] { ".exe" }, rules.Elements("RULE").Select(r => (string)r.Element("_NAME")));
                    Assert.Equal("4", (string)rules.Element("RULE").Element("_TYPE"));

                    Assert.Equal("Engineering", (string)client.RequestRules("ENG01", "bob").Element("POLICY"));
                    Assert.Equal(".avi", (string)client.RequestRules("RECEPTION", "dave").Element("RULE").Element("_NAME"));
                    // A user in no known group falls back to the Everyone policy.
                    Assert.Equal("Everyone", (string)client.RequestRules("RECEPTION", "nobody").Element("POLICY"));
                }
            }
            finally
            {
                controller.Stop();
                // Deleted in reverse order of creation, child before parent.
                policies.DeletePolicy(own);
                policies.DeletePolicy(engineering);
                policies.DeletePolicy(staff);
            }
            // After the request, the PC row holds the user's policy name and the version that
            // RequestRules sent.
            Assert.Equal(this.User + "|2.1", Sql("SELECT _POLICY || '|' || _VERSION FROM PC WHERE _NAME = '" + this.User + "PC'"));
        }

        [Fact]
        public void StopAndRemoveRequestsReachTheConnectedClientThroughTheRemotedController()
        {
            TcpController controller = StartController();
            // The remoting channel takes the port after the client port, so it does not clash with
            // the controller's listener.
            TcpChannel channel = new TcpChannel(ClientPort + 1);
            ChannelServices.RegisterChannel(channel, false);
            // Publishes the running instance, so the proxy's calls reach the controller that holds
            // the client connection.
            RemotingServices.Marshal(controller, "DeviceshieldSystemService");
            try
            {
                TcpController remote = (TcpController)Activator.GetObject(typeof(TcpController), "tcp://127.0.0.1:" + (ClientPort + 1) + "/DeviceshieldSystemService");
                using (Client client = new Client(ClientPort))
                {
                    // The request registers the connection under its computer name. Its reply is
                    // read and dropped, so the next ReadLine sees only the stop message.
                    client.RequestRules("SALES-01", "nobody");

                    // The lower-case name still finds SALES-01, so the lookup ignores case. An
                    // unknown computer gives false.
                    Assert.True(remote.StopClient("sales-01"));
                    Assert.Equal("<REQUEST_STOP></REQUEST_STOP>", client.ReadLine());
                    Assert.True(remote.RemoveClient("SALES-01"));
                    Assert.Equal("<REQUEST_REMOVE></REQUEST_REMOVE>", client.ReadLine());
                    Assert.False(remote.StopClient("SALES-02"));
                }
            }
            finally
            {
                // Unpublished and unregistered before Stop, so the channel's port and registration
                // are free for later tests.
                RemotingServices.Disconnect(controller);
                ChannelServices.UnregisterChannel(channel);
                controller.Stop();
            }
        }

        [Fact]
        public void StartupLaunchesTheControllersOnceWhenTheRemotingPortIsTaken()
        {
            // Holds port 32001, so start-up's use of that port fails.
            TcpListener taken = new TcpListener(IPAddress.Loopback, 32001);
            taken.Start();
            DeviceshieldSystemService service = new DeviceshieldSystemService();
            System.Timers.Timer startupTimer = (System.Timers.Timer)typeof(DeviceshieldSystemService).GetField("startupTimer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(service);
            try
            {
                // A ten-minute interval keeps the timer from firing by itself. It is started only
                // so that Enabled can show the handler turned it off.
                startupTimer.Interval = 600000;
                startupTimer.Start();
                // Reflection wraps the handler's failure in TargetInvocationException. Enabled
                // being false afterwards shows the timer was stopped before the failing step, so
                // start-up runs once.
                Assert.Throws<TargetInvocationException>(() => typeof(DeviceshieldSystemService).GetMethod("startupTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, new object[] { null, null }));
                Assert.False(startupTimer.Enabled);
            }
            finally
            {
                // OnStop stops whatever start-up launched before the failure.
                typeof(DeviceshieldSystemService).GetMethod("OnStop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, null);
                taken.Stop();
            }
        }

        [Fact]
        public void DailyReportMailTakesItsStatisticsFromTheHistoryRows()
        {
            DateTime yesterday = DateTime.Today.AddDays(-1);
            // Yesterday's rows are wiped, so the report counts only the three added below.
            Sql("DELETE FROM HISTORY WHERE _DATE >= '" + yesterday.ToString("yyyy-MM-dd") + "' AND _DATE < '" + DateTime.Today.ToString("yyyy-MM-dd") + "'");
            AddHistory(yesterday.AddHours(10), this.User, "ENG01", 1536, "Local to Removable Copy", 0);
            AddHistory(yesterday.AddHours(11), this.User, "ENG01", 2048, "Local to Removable Copy", 0);
            // Uploads of 1536 and 2048 bytes total 3584 bytes, or 3.5 KB. The one download of
            // 5242880 bytes is 5 MB.
            AddHistory(yesterday.AddHours(12), "bob", "ENG01", 5242880, "Removable to Local Copy", 0);
            new SettingsDataAccess().SetSetting("MailFrequency", "Daily", false);

            EmailController controller = new EmailController();
            // Invoking the elapsed handler directly stands for the scheduled run.
            typeof(EmailController).GetMethod("emailTimer_Elapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controller, new object[] { null, null });

            KeyValuePair<string, string> mail = Assert.Single(Smtp.Mails());
            Assert.Equal("DeviceShield daily report for " + yesterday.ToString("MMMM dd, yyyy"), mail.Key);
            // After 'Yesterday' and before any further 'Y', the upload total must come first and
            // the download total second.
            Assert.Matches("Yesterday<[^Y]*>2 files \\(3\\.5 KB\\)<[^Y]*>1 files \\(5 MB\\)<", mail.Value);
            Assert.Contains(this.User, mail.Value);
        }

        /// <summary>
        /// Adds the policy, then looks up its id by name, which Single requires to be unique. It
        /// then gives the policy one type-4 rule with the extension as both of its text arguments.
        /// </summary>
        private static int AddPolicy(PoliciesDataAccess policies, string name, int parent, bool isGroup, string fileType)
        {
            policies.AddNewPolicy(name, parent, isGroup);
            int id = policies.GetPolicies().Rows.Cast<DataRow>().Where(r => (string)r["_NAME"] == name).Select(r => (int)r["_ID"]).Single();
            policies.AddRule(id, 4, fileType, fileType, 0, 0, false);
            return id;
        }
    }
}
