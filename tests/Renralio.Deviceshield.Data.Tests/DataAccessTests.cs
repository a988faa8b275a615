/*
 * Runs each data-access class against the database through its public methods: alerts, discovered
 * computers and groups, policies and rules, custom reports, settings and the history overview.
 * Each test writes through one class and reads back through the same class or a related one. For
 * example, computers added by the network-discovery class are read as groups and computers by the
 * deployment class. The tests treat Rows[0] and row counts as their own data, so they rely on
 * tables that hold nothing else when each test starts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Renralio.Deviceshield.Data;
using Xunit;

namespace Renralio.Deviceshield.Data.Tests
{
    /// <summary>
    /// One test per data-access job, through the data classes against the SQL Server stand-in.
    /// </summary>
    public class DataAccessTests : DatabaseTest
    {
        [Fact]
        public void AlertIsAddedReadStampedAndDeleted()
        {
            AlertsDataAccess alerts = new AlertsDataAccess();
            // The arguments land in _TYPE, _SCOPE_TYPE, _SCOPE_VALUE, _COMPARISON_VALUE,
            // _MULTI_PRECEDING_MINUTES and _MULTI_NEXT_ALERT_MINUTES, in that order. _LAST_ALERT
            // stays null until UpdateLastAlert sets it.
            alerts.AddAlert(3, 1, "ann", "1000;2000", 60, 30);

            DataRow row = alerts.GetAlerts().Rows[0];
            Assert.Equal(3, Convert.ToInt32(row["_TYPE"]));
            Assert.Equal(1, Convert.ToInt32(row["_SCOPE_TYPE"]));
            Assert.Equal("ann", Convert.ToString(row["_SCOPE_VALUE"]));
            Assert.Equal("1000;2000", Convert.ToString(row["_COMPARISON_VALUE"]));
            Assert.Equal(60, Convert.ToInt32(row["_MULTI_PRECEDING_MINUTES"]));
            Assert.Equal(30, Convert.ToInt32(row["_MULTI_NEXT_ALERT_MINUTES"]));
            Assert.Equal(DBNull.Value, row["_LAST_ALERT"]);

            int id = Convert.ToInt32(row["_ID"]);
            DateTime stamp = new DateTime(2024, 3, 5, 10, 15, 0);
            alerts.UpdateLastAlert(id, stamp);
            Assert.Equal(stamp, Convert.ToDateTime(alerts.GetAlerts().Rows[0]["_LAST_ALERT"]));

            alerts.DeleteAlert(id);
            Assert.Equal(0, alerts.GetAlerts().Rows.Count);
        }

        [Fact]
        public void DiscoveredComputersAreReadAsGroupsAndComputers()
        {
            // Each pair is a computer and its group, and names are stored upper-cased. The
            // repeated pc1 and corp pair collapses to one row, while the same computer name under
            // lab is kept as a separate row.
            new NetworkDiscoveryDataAccess().AddComputers(new List<string[]>
            {
                new string[] { "pc1", "corp" },
                new string[] { "pc2", "corp" },
                new string[] { "pc1", "corp" },
                new string[] { "lab7", "lab" },
                new string[] { "pc1", "lab" }
            });

            DeploymentDataAccess deployment = new DeploymentDataAccess();
            DataTable groups = deployment.GetGroups();
            Assert.Equal(new[] { "CORP", "LAB" }, Names(groups));
            int corpId = (int)groups.Rows[0]["_ID"];

            DataTable computers = deployment.GetComputers();
            // Computers come back sorted by name. Rows[1], the first PC1, must be the one under
            // CORP, carrying only the Computer flag.
            Assert.Equal(new[] { "LAB7", "PC1", "PC1", "PC2" }, Names(computers));
            Assert.Equal(corpId, (int)computers.Rows[1]["_PARENT"]);
            Assert.Equal((int)ComputerManager.ComputerFlags.Computer, (int)computers.Rows[1]["_FLAGS"]);

            Assert.Equal(new[] { "PC1", "PC2" }, Names(deployment.GetComputers("CORP")));
            Assert.Equal(new[] { "LAB7", "PC1" }, Names(deployment.GetComputers("LAB")));
        }

        [Fact]
        public void ComputerIsUpdatedAndDeleted()
        {
            new NetworkDiscoveryDataAccess().AddComputers(new List<string[]> { new string[] { "pc1", "corp" }, new string[] { "pc2", "corp" } });
            DeploymentDataAccess deployment = new DeploymentDataAccess();
            int corpId = (int)deployment.GetGroups().Rows[0]["_ID"];
            List<string> updated = new List<string>();
            EventHandler<StringEventArgs> handler = delegate(object sender, StringEventArgs e) { updated.Add(e.StringValue); };
            // The broker is one shared instance, so the handler is removed in finally; otherwise
            // it would keep collecting names during later tests.
            DataAccessEventBroker.Instance.ComputerUpdated += handler;
            try
            {
                deployment.UpdateComputer("PC1", corpId, "ann", "Sales", 9);
                DataRow pc1 = deployment.GetComputers("CORP").Rows[0];
                Assert.Equal("ann", pc1["_USER"]);
                Assert.Equal("Sales", pc1["_POLICY"]);
                Assert.Equal(9, (int)pc1["_FLAGS"]);

                // An empty user is stored as a database null, not as an empty string.
                deployment.UpdateComputer("PC1", corpId, "", "", 5);
                pc1 = deployment.GetComputers("CORP").Rows[0];
                Assert.Equal(DBNull.Value, pc1["_USER"]);
                Assert.Equal(5, (int)pc1["_FLAGS"]);

                deployment.DeleteComputer("PC2");
                Assert.Equal(new[] { "PC1" }, Names(deployment.GetComputers()));
                // Deleting by the group name removes the group together with its remaining
                // computer.
                deployment.DeleteComputer("CORP");
                Assert.Empty(Names(deployment.GetComputers()));
                Assert.Empty(Names(deployment.GetGroups()));
            }
            finally
            {
                DataAccessEventBroker.Instance.ComputerUpdated -= handler;
            }
            // Each update and delete raises one ComputerUpdated event carrying the name passed in:
            // two for PC1, then PC2, then CORP.
            Assert.Equal(new[] { "PC1", "PC1", "PC2", "CORP" }, updated);
        }

        [Fact]
        public void PoliciesAndRulesAreAddedReadAndDeleted()
        {
            PoliciesDataAccess policies = new PoliciesDataAccess();
            policies.AddNewPolicy("Sales", 0, true);
            int salesId = (int)policies.GetPolicies().Rows[0]["_ID"];
            // A parent of 0 makes a top-level policy, and this second policy is a child of Sales.
            policies.AddNewPolicy("Ann", salesId, false);
            policies.AddNewPolicy("Support", 0, true);

            DataTable table = policies.GetPolicies();
            // The child comes last although it was added before Support. The boolean is stored as
            // flag 2 when true and 1 when false.
            Assert.Equal(new[] { "Sales", "Support", "Ann" }, Names(table));
            Assert.Equal(2, (int)table.Rows[0]["_FLAGS"]);
            Assert.Equal(salesId, (int)table.Rows[2]["_PARENT"]);
            Assert.Equal(1, (int)table.Rows[2]["_FLAGS"]);

            policies.AddRule(salesId, 1, "USB", "USB Ports", 3, 0, true);
            // A second rule with the same name on the same policy is not stored again and does not
            // change the first, so the USB rule keeps access 3 and encryption on.
            policies.AddRule(salesId, 1, "USB", "USB Ports", 1, 0, false);
            policies.AddRule(salesId, 4, "pdf", "PDF files", 1, 0, false);
            DataTable rules = policies.GetRules(salesId);
            Assert.Equal(new[] { "USB", "pdf" }, Names(rules));
            Assert.Equal(3, (int)rules.Rows[0]["_ACCESS"]);
            Assert.Equal(1, (int)rules.Rows[0]["_ENCRYPT"]);
            Assert.Equal("USB Ports", (string)rules.Rows[0]["_ALIAS"]);
            // Without a policy id, GetRules returns the rules of every policy.
            Assert.Equal(salesId, (int)policies.GetRules().Rows[1]["_POLICY"]);

            policies.DeleteRule("USB", salesId);
            Assert.Equal(new[] { "pdf" }, Names(policies.GetRules()));

            string deleted = null;
            EventHandler<StringEventArgs> handler = delegate(object sender, StringEventArgs e) { deleted = e.StringValue; };
            DataAccessEventBroker.Instance.PolicyDeleted += handler;
            try
            {
                policies.DeletePolicy((int)table.Rows[2]["_ID"]);
                // The handler keeps only the last name, so this checks the event for the second
                // deletion. Deleting Sales also removes its rules.
                policies.DeletePolicy(salesId);
            }
            finally
            {
                DataAccessEventBroker.Instance.PolicyDeleted -= handler;
            }
            Assert.Equal("Sales", deleted);
            Assert.Equal(new[] { "Support" }, Names(policies.GetPolicies()));
            Assert.Equal(0, policies.GetRules().Rows.Count);
        }

        [Fact]
        public void CustomReportKeepsItsColumnsAndGroups()
        {
            ReportingDataAccess reporting = new ReportingDataAccess();
            // The second argument is the grouping and the third is the columns; both read back in
            // the order given.
            reporting.AddCustomReport("Copies by user", new List<string> { "_USER" }, new List<string> { "_DATE", "_USER", "_FILE" });

            Assert.Equal(new List<string> { "Copies by user" }, reporting.GetCustomReports());
            Assert.Equal(new List<string> { "_DATE", "_USER", "_FILE" }, reporting.GetReportColumns("Copies by user"));
            Assert.Equal(new List<string> { "_USER" }, reporting.GetReportGrouping("Copies by user"));

            reporting.DeleteCustomReport("Copies by user");
            Assert.Empty(reporting.GetCustomReports());
            // Deleting a report removes its column list too, so reading columns for the deleted
            // name gives an empty list.
            Assert.Empty(reporting.GetReportColumns("Copies by user"));
        }

        [Fact]
        public void SettingIsWrittenAndReadPlainAndEncrypted()
        {
            SettingsDataAccess settings = new SettingsDataAccess();
            settings.SetSetting("TestMailServer", "127.0.0.1", false);
            settings.SetSetting("TestMailPassword", "s3cret", true);

            Assert.Equal("127.0.0.1", settings.GetSetting("TestMailServer", false));
            Assert.Equal("s3cret", settings.GetSetting("TestMailPassword", true));
            // Reading an encrypted setting without decryption returns the stored text. That text
            // equals a fresh AES.Encrypt of the same value, so the encryption gives the same
            // output each time.
            Assert.Equal(AES.Encrypt("s3cret"), settings.GetSetting("TestMailPassword", false));
            // A setting that does not exist reads as null, while MailFrequency has a value without
            // this test writing it.
            Assert.Null(settings.GetSetting("TestNoSuchSetting", false));
            Assert.Equal("Daily", settings.GetSetting("MailFrequency", false));
        }

        [Fact]
        public void OverviewCountsAndTotalsTheHistory()
        {
            DateTime day = new DateTime(2024, 3, 5);
            AddHistory(day.AddHours(11), "bob", "PC2", "CD-ROM", "doc", 300, "Removable to Local Copy", 0);
            AddHistory(day.AddHours(9), "ann", "PC1", "USB Storage", "pdf", 100, "Local to Removable Copy", 0);
            AddHistory(day.AddHours(10), "ann", "PC1", "USB Storage", "pdf", 200, "Local to Removable Copy", 1);
            AddHistory(day.AddDays(1), "ann", "PC1", "USB Storage", "xls", 5000, "Local to Removable Copy", 0);
            // The range ends late on the first day, so the next day's row is left out.
            DateTime end = day.AddHours(23);

            OverviewDataAccess overview = new OverviewDataAccess();
            DataTable history = overview.GetHistory(day, end);
            Assert.Equal(3, history.Rows.Count);
            // History comes back in date order, hours 9, 10 and 11, although the rows were added
            // starting at 11.
            Assert.Equal(new[] { 9, 10, 11 }, Array.ConvertAll(new[] { 0, 1, 2 }, i => ((DateTime)history.Rows[i]["_DATE"]).Hour));

            // Rows whose summary reads Local to Removable count as uploads: two rows, 100 plus 200
            // giving 300, with the flagged row included. The single Removable to Local row gives
            // one download of 300.
            Assert.Equal(2, overview.GetUploadedCount(day, end));
            Assert.Equal(300L, overview.GetUploadedAmount(day, end));
            Assert.Equal(1, overview.GetDownloadedCount(day, end));
            Assert.Equal(300L, overview.GetDownloadedAmount(day, end));

            // The last argument limits the rows. With a limit of 1, only the user with the most
            // history rows in range, two, is returned.
            DataTable topUsers = overview.GetTopUsers(day, end, 1);
            Assert.Equal(1, topUsers.Rows.Count);
            Assert.Equal("ann", topUsers.Rows[0][0]);
            Assert.Equal(2, Convert.ToInt32(topUsers.Rows[0][1]));
            Assert.Equal("pdf", overview.GetTopFileExt(day, end, 5).Rows[0][0]);
            Assert.Equal("USB Storage", overview.GetTopDeviceTypes(day, end, 5).Rows[0][0]);
        }

        private static string[] Names(DataTable table)
        {
            List<string> names = new List<string>();
            foreach (DataRow row in table.Rows)
            {
                // Every row must have a string _NAME, because a null name would fail the cast.
                names.Add((string)row["_NAME"]);
            }
            return names.ToArray();
        }
    }
}
