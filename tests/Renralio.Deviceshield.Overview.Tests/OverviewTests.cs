/*
 * Runs the Dashboard's classes directly: explorer statistics, the recent records view, charts, the
 * setup wizard, config-file validation, the start-up service check, the service form and the
 * e-mail settings. The constructor empties pc and history and copies the client package and
 * service executable from out into a fresh temporary folder. It makes that folder the current
 * directory and points WINDOWSHOST_STATE at its empty hosts folder; Dispose restores both and
 * deletes the folder. Private members are reached by reflection through Field and Call. Modal
 * windows opened by an action are answered in order by Answering, using Press or Close answers,
 * and tests needing the whole console build it with LoadConsole.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.UltraGauge.Resources;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.UIElements;
using Renralio.Cab.Interface;
using Renralio.Cab.Shell;
using Renralio.Deviceshield.Data;
using Renralio.Deviceshield.Deployment;
using Xunit;

namespace Renralio.Deviceshield.Overview.Tests
{
    /// <summary>
    /// The Dashboard's jobs through its own classes, against the SQL Server stand-in. Each test
    /// starts with empty history and computers, in an install folder of its own (the console's
    /// current folder, with the client package) and a state folder of the Windows hosts stand-in
    /// that holds no service.
    /// </summary>
    public class OverviewTests : IDisposable
    {
        private readonly string previousFolder = Environment.CurrentDirectory;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "OverviewTests." + Guid.NewGuid().ToString("N"));

        public OverviewTests()
        {
            // Only pc and history are emptied. The e-mail test saves and restores the settings
            // rows it changes itself.
            Execute("TRUNCATE pc, history RESTART IDENTITY");
            string client = Path.Combine(this.folder, "Client");
            Directory.CreateDirectory(client);
            foreach (string file in Directory.GetFiles(Path.Combine(Out, "Client")))
            {
                File.Copy(file, Path.Combine(client, Path.GetFileName(file)));
            }
            File.Copy(Path.Combine(Out, "DeviceshieldSystemService.exe"), Path.Combine(this.folder, "DeviceshieldSystemService.exe"));
            Directory.CreateDirectory(Path.Combine(this.folder, "hosts"));
            // The hosts folder starts empty, so no service exists on any host until a test
            // installs one. The start-up check test depends on this.
            Environment.SetEnvironmentVariable("WINDOWSHOST_STATE", Path.Combine(this.folder, "hosts"));
            // The current directory changes last, after copying, so relative paths such as
            // Client/DSClient.xml resolve into this test's own copy.
            Environment.CurrentDirectory = this.folder;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = this.previousFolder;
            Environment.SetEnvironmentVariable("WINDOWSHOST_STATE", null);
            Directory.Delete(this.folder, true);
        }

        #region helpers

        /// <summary>The console as built (out/ above the test assembly), with the client package.</summary>
        private static readonly string Out = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../out"));

        /// <summary>
        /// CreateOpenConnection hands back an already opened connection, so no Open call is needed
        /// here.
        /// </summary>
        private static void Execute(string sql)
        {
            using (SqlConnection conn = DeviceshieldConnection.Instance.CreateOpenConnection())
            {
                new SqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// These summary texts decide whether a record counts as an upload or a download in the
        /// statistics asserted below.
        /// </summary>
        private const string Upload = "Copied from Local Disk to Removable Disk";
        private const string Download = "Copied from Removable to Local Disk";

        /// <summary>
        /// Stores a HISTORY record as the system service does (history_Add), of the user's
        /// computer PC-user and a file of the extension.
        /// </summary>
        private static void AddHistory(DateTime date, string user, string ext, string devType, string summary, long size, int flags)
        {
            using (SqlConnection conn = DeviceshieldConnection.Instance.CreateOpenConnection())
            {
                // history_Add is called as a stored procedure, the same way the system service
                // stores records.
                SqlCommand command = new SqlCommand("history_Add", conn);
                command.CommandType = CommandType.StoredProcedure;
                // The date is the only typed parameter. All other values go as text, including
                // size and flags.
                command.Parameters.Add("@_date", SqlDbType.DateTime).Value = date;
                // Each of the 15 rows pairs a parameter name, without its @, with its value. A
                // null value stands for a column the record leaves empty.
                string[,] values =
                {
                    { "_user", user }, { "_asset", "PC-" + user }, { "_port", null }, { "_devtype", devType },
                    { "_devmodel", "Model " + devType }, { "_devvolume", null }, { "_file", "file." + ext }, { "_fileext", ext },
                    { "_srcfile", null }, { "_destfile", null }, { "_size", size.ToString() }, { "_application", null },
                    { "_summary", summary }, { "_flags", flags.ToString() }, { "_rule", null }
                };
                for (int i = 0; i < values.GetLength(0); i++)
                {
                    // The cast to object lets ?? combine a string with DBNull.Value, so a null
                    // entry is sent as SQL NULL.
                    command.Parameters.Add("@" + values[i, 0], SqlDbType.VarChar).Value = (object)values[i, 1] ?? DBNull.Value;
                }
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Finds a non-public instance field declared on the owner's runtime type and casts its
        /// value to T. A wrong name returns no field, and the call then throws.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Invokes a parameterless non-public instance method by name and returns its result, which
        /// is null for a void method.
        /// </summary>
        private static object Call(object owner, string name)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, null);
        }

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
        /// Pumping messages before the search lets pending layout and visibility changes apply.
        /// Stripping &amp; lets a caption such as &amp;Next &gt; match Next &gt;. First throws if
        /// no visible button has the text. The second pump processes whatever the click posted.
        /// </summary>
        private static void ClickButton(Control parent, string text)
        {
            Application.DoEvents();
            Descendants(parent).OfType<Button>().First(b => b.Visible && b.Text.Replace("&", "") == text).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Builds the console as ./deviceshield.sh console does: the shell, then the Dashboard
        /// and the Deployment module.
        /// </summary>
        private static OverviewWorkItem LoadConsole()
        {
            // Registers the adapter catalog, then the shell under the key Shell, then the Overview
            // and Deployment modules in that order. The first OverviewWorkItem found under the
            // root is returned.
            WorkItem root = new WorkItem();
            root.Services.Add(new UIElementAdapterFactoryCatalog());
            root.Items.AddNew<ShellForm>("Shell");
            new OverviewModuleInit(root).Load();
            new DeploymentModuleInit(root).Load();
            return (OverviewWorkItem)root.WorkItems.FindByType(typeof(OverviewWorkItem))[0];
        }

        /// <summary>
        /// Turns the Setup Wizard at start-up off (the user setting DoShowWizard), so the start-up
        /// checks end with the service check.
        /// </summary>
        private static void DoNotShowWizard()
        {
            // The Settings class is reached by reflection through its full name and Default
            // property. The value changes only that in-memory instance and is never saved.
            object settings = typeof(OverviewWorkItem).Assembly.GetType("Renralio.Deviceshield.Overview.Properties.Settings")
                .GetProperty("Default").GetValue(null);
            settings.GetType().GetProperty("DoShowWizard").SetValue(settings, false);
        }

        /// <summary>
        /// Answers the modal windows that the action opens, in turn: each answer gets the window
        /// that is in front once the one before has been answered, and returns false to wait for
        /// a later look. Returns the titles and texts of the windows answered.
        /// </summary>
        private static List<string> Answering(Action action, params Func<Form, bool>[] answers)
        {
            // seen collects the answered windows' texts. pending holds the answers still to use.
            // answered remembers the last window answered, so a window that is still closing is
            // not answered twice.
            List<string> seen = new List<string>();
            Queue<Func<Form, bool>> pending = new Queue<Func<Form, bool>>(answers);
            Form answered = null;
            // A Windows Forms timer ticks on the UI thread even inside the modal loops the action
            // starts, which is what lets the answers run while action() has not returned.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Application.OpenForms lists forms in the order they opened, so the last visible
                // modal one is the newest and in front.
                Form front = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                // An answer that returns false is not dequeued, so the same answer is tried again
                // on a later tick, for example until a Close button becomes enabled.
                if (pending.Count > 0 && front != null && front != answered && pending.Peek()(front))
                {
                    seen.Add(front.Text + ": " + WindowText(front));
                    answered = front;
                    pending.Dequeue();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            // Fails the test if any answer was never used, meaning fewer windows opened than
            // expected.
            Assert.Empty(pending);
            return seen;
        }

        /// <summary>
        /// The labels of a form; Mono's message box draws its text (field msgbox_text).
        /// </summary>
        private static string WindowText(Form form)
        {
            FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            // A Mono message box has no labels, so its text is read from msgbox_text. Any other
            // form's labels are joined with single spaces.
            return message != null ? (string)message.GetValue(form) : string.Join(" ", Descendants(form).OfType<Label>().Select(l => l.Text));
        }

        private static Func<Form, bool> Press(string button)
        {
            // Always returns true. It presses the named button in whatever window is in front, and
            // ClickButton throws if that window has no such visible button.
            return delegate(Form form) { ClickButton(form, button); return true; };
        }

        private static Func<Form, bool> Close<T>()
        {
            return delegate(Form form)
            {
                // A window of another type is left alone, so Answering keeps waiting until a T is
                // in front.
                if (!(form is T)) return false;
                form.Close();
                return true;
            };
        }

        #endregion

        [Fact]
        public void ExplorerStatisticsForTodayThisMonthAndAllDatesFollowTheHistory()
        {
            // Worked trace: uploads today are 3 MB and 1 MB, giving 2 files and 4 MB. On the 1st
            // of the month, the midnight record is also today, giving 3 files and 14 MB. This
            // month adds the 10 MB record: 3 files, 14 MB. All dates add the second 10 MB upload:
            // 4 files, 24 MB. Downloads are 2048 B today and 2048 + 5120 = 7168 B overall, which
            // is 2 KB and 7 KB.
            DateTime today = DateTime.Today;
            AddHistory(today.AddHours(8), "bob", "doc", "USB", Download, 2048, 0);
            AddHistory(today.AddHours(10), "ann", "pdf", "USB", Upload, 3 << 20, 0);
            AddHistory(today.AddHours(11.5), "ann", "pdf", "USB", Upload, 1 << 20, 0);
            AddHistory(new DateTime(today.Year, today.Month, 1), "carl", "xls", "CD-ROM", Upload, 10 << 20, 1);
            AddHistory(new DateTime(2020, 5, 4, 9, 0, 0), "carl", "xls", "CD-ROM", Upload, 10 << 20, 1);
            AddHistory(new DateTime(2020, 5, 4, 9, 10, 0), "carl", "xls", "CD-ROM", Download, 5120, 0);

            // The statistics are read from the database when the view is constructed. The explorer
            // bar holding them is a private field read through Field.
            UltraExplorerBar bar = Field<UltraExplorerBar>(new OverviewExplorerView(new WorkItem()), "overviewExplorerBar");

            // The Today and All Dates groups have five lines, each starting with a record date.
            // The month group has four lines, with no record date.
            Func<int, string[]> texts = group => Enumerable.Range(0, group == 1 ? 4 : 5).Select(i => bar.Groups[group].Items[i].Text).ToArray();
            Assert.Equal(new[]
            {
                "Last Record: " + today.AddHours(11.5).ToString("h:mm tt"),
                today.Day == 1 ? "Uploaded: 3 files (14 MB)" : "Uploaded: 2 files (4 MB)",
                "Downloaded: 1 files (2 KB)",
                "Most Active User: ann (2)",
                "Most Common File: pdf (2)"
            }, texts(0));
            Assert.Equal(new[]
            {
                "Uploaded: 3 files (14 MB)", "Downloaded: 1 files (2 KB)", "Most Active User: ann (2)", "Most Common File: pdf (2)"
            }, texts(1));
            Assert.Equal(new[]
            {
                "First Record: " + new DateTime(2020, 5, 4).ToString("MMMM dd, yyyy"),
                "Uploaded: 4 files (24 MB)", "Downloaded: 2 files (7 KB)", "Most Active User: carl (3)", "Most Common File: xls (3)"
            }, texts(2));
        }

        [Fact]
        public void ExplorerShowsNoStatisticsWithoutHistory()
        {
            // With no history, the date lines read Not Available and the counts read zero.
            UltraExplorerBar bar = Field<UltraExplorerBar>(new OverviewExplorerView(new WorkItem()), "overviewExplorerBar");

            Assert.Equal("Last Record: Not Available", bar.Groups[0].Items[0].Text);
            Assert.Equal("Uploaded: 0 files (0 KB)", bar.Groups[1].Items[0].Text);
            Assert.Equal("First Record: Not Available", bar.Groups[2].Items[0].Text);
            Assert.Equal("Most Active User: Not Available", bar.Groups[2].Items[3].Text);
        }

        [Fact]
        public void RecentRecordsShowTheNewestRecordAndStepToOlderOnes()
        {
            DateTime today = DateTime.Today;
            // Records are inserted out of date order, so the view must order by date. Ann's 14:30
            // record is the newest and shown first.
            AddHistory(today.AddHours(8), "bob", "doc", "USB", Download, 2048, 0);
            AddHistory(today.AddHours(14.5), "ann", "pdf", "CD-ROM", Upload, 1 << 20, 1);
            AddHistory(today.AddHours(10), "carl", "xls", "USB", Upload, 1 << 20, 0);
            // The view is placed on a shown form so its controls are created before RefreshView
            // fills them.
            Form form = new Form();
            RecentRecordsView view = new RecentRecordsView();
            form.Controls.Add(view);
            form.Show();
            view.RefreshView();
            Button newer = Field<Button>(view, "nextButton");
            Button older = Field<Button>(view, "previousButton");
            // The clock's first scale carries the hour needle as a fraction: 14:30 gives 14.5. The
            // second scale carries the minute needle, giving 30.
            RadialGauge clock = (RadialGauge)Field<Infragistics.Win.UltraWinGauge.UltraGauge>(view, "clockGauge").Gauges[0];

            Assert.Equal("ann", Field<Label>(view, "userLabel").Text);
            Assert.Equal("PC-ann", Field<Label>(view, "computerLabel").Text);
            Assert.Equal("file.pdf", Field<Label>(view, "fileLabel").Text);
            Assert.Equal("CD-ROM", Field<Label>(view, "deviceTypeLabel").Text);
            Assert.Equal(Upload, Field<Label>(view, "resultLabel").Text);
            Assert.Equal(today.AddHours(14.5).ToString("MMMM dd, yyyy h:mm tt"), Field<Label>(view, "dateLabel").Text);
            Assert.Equal(14.5, ((RadialGaugeNeedle)clock.Scales[0].Markers[0]).Value);
            Assert.Equal(30.0, ((RadialGaugeNeedle)clock.Scales[1].Markers[0]).Value);
            // nextButton moves to newer records and is disabled at the newest. previousButton
            // moves to older records and is disabled at the oldest, bob's 08:00 record.
            Assert.False(newer.Enabled);
            Assert.True(older.Enabled);

            older.PerformClick();
            Assert.Equal("carl", Field<Label>(view, "userLabel").Text);
            older.PerformClick();
            Assert.Equal("bob", Field<Label>(view, "userLabel").Text);
            Assert.False(older.Enabled);
            Assert.True(newer.Enabled);
            newer.PerformClick();
            Assert.Equal("carl", Field<Label>(view, "userLabel").Text);

            // The newest record without flags is shown all the same.
            Execute("UPDATE history SET _flags = NULL WHERE _user = 'ann'");
            view.RefreshView();
            Assert.Equal("ann", Field<Label>(view, "userLabel").Text);
            form.Close();
        }

        [Fact]
        public void ChartsAreBoundToTheTopFiveTables()
        {
            // The extension at index i gets i + 1 records, with user i and device type i. pdf gets
            // 1 record and exe gets 6, so the top five by count, in descending order, leave out
            // pdf, user0 and type0.
            string[] exts = { "pdf", "doc", "xls", "txt", "zip", "exe" };
            for (int i = 0; i < exts.Length; i++)
            {
                for (int n = 0; n <= i; n++)
                {
                    AddHistory(DateTime.Today.AddMinutes(n), "user" + i, exts[i], "type" + i, Upload, 100, 0);
                }
            }

            OverviewTabView view = new OverviewTabView(new WorkItem());

            // Each chart row is rendered as its first column, =, then its second column, for
            // example exe=6.
            Func<string, string[]> rows = name => ((DataTable)Field<UltraChart>(view, name).DataSource).Rows.Cast<DataRow>()
                .Select(r => r[0] + "=" + r[1]).ToArray();
            Assert.Equal(new[] { "exe=6", "zip=5", "txt=4", "xls=3", "doc=2" }, rows("topFileExtChart"));
            Assert.Equal(new[] { "user5=6", "user4=5", "user3=4", "user2=3", "user1=2" }, rows("topUsersChart"));
            Assert.Equal(new[] { "type5=6", "type4=5", "type3=4", "type2=3", "type1=2" }, rows("topUsedDevices"));
        }

        /// <summary>
        /// Opens the Setup Wizard on the deployment method step (where discovery leads to).
        /// </summary>
        private static WizardForm ShowWizardAtDeployment(OverviewWorkItem workItem)
        {
            WizardForm wizard = new WizardForm(workItem);
            wizard.Show();
            // Jumps straight to step 3, the deployment method step, without passing through the
            // earlier steps.
            Field<WizardBase.WizardControl>(wizard, "wizardControl").CurrentStepIndex = 3;
            return wizard;
        }

        [Fact]
        public void WizardDeploymentStepListsTheComputersWithoutClientAndDeploysTheCheckedOnes()
        {
            new NetworkDiscoveryDataAccess().AddComputers(new List<string[]>
            {
                new string[] { "pc1", "corp" }, new string[] { "pc2", "corp" }, new string[] { "pc3", "corp" }
            });
            DeploymentDataAccess deployment = new DeploymentDataAccess();
            // CORP is the only group, so it is the first row.
            int corp = (int)deployment.GetGroups().Rows[0]["_ID"];
            // PC3 is marked as already deployed, so the deployment step leaves it out of the list.
            deployment.UpdateComputer("PC3", corp, "", "", (int)PCFlags.DeviceshieldClientDeployed);
            // A computer whose group is gone, listed first: the others are listed all the same.
            Execute("INSERT INTO pc (_name, _parent, _flags) VALUES ('ALPHA', 999, 1)");
            // Only PC2 gets an ADMIN$ folder, so it is the computer that can receive the client.
            Directory.CreateDirectory(Path.Combine(this.folder, "hosts", "PC2", "ADMIN$"));
            WizardForm wizard = ShowWizardAtDeployment(LoadConsole());
            WizardBase.WizardControl control = Field<WizardBase.WizardControl>(wizard, "wizardControl");
            UltraTree tree = Field<UltraTree>(wizard, "deploymentTree");

            // With the default method selected, Next goes from step 3 to the computer list at step
            // 4.
            ClickButton(control, "Next >");

            Assert.Equal(4, control.CurrentStepIndex);
            Assert.Equal(new[] { "CORP" }, tree.Nodes.Cast<UltraTreeNode>().Select(n => n.Text));
            UltraTreeNode group = tree.Nodes.Cast<UltraTreeNode>().Single();
            Assert.Equal(new[] { "PC1", "PC2" }, group.Nodes.Cast<UltraTreeNode>().Select(n => n.Text));
            // Checking one of the two computers leaves the group node partly checked.
            group.Nodes.Cast<UltraTreeNode>().Last().CheckedState = CheckState.Checked;
            Assert.Equal(CheckState.Indeterminate, group.CheckedState);

            // The answer returns false until the status window's Close button is enabled, that is,
            // until deployment has ended.
            Answering(() => ClickButton(control, "Next >"), delegate(Form form)
            {
                Button close = Descendants(form).OfType<Button>().FirstOrDefault(b => b.Text == "Close" && b.Enabled);
                if (close == null) return false;
                close.PerformClick();
                return true;
            });

            Assert.Equal(6, control.CurrentStepIndex);
            // Flags are keyed by upper-case computer name. PC1 was not checked and stays not
            // installed. PC2 is deployed and gets a service file under its host folder.
            Dictionary<string, int> flags = deployment.GetComputers().Rows.Cast<DataRow>().ToDictionary(r => (string)r["_NAME"], r => (int)r["_FLAGS"]);
            Assert.Equal((int)PCFlags.DeviceshieldClientNotInstalled, flags["PC1"]);
            Assert.Equal((int)PCFlags.DeviceshieldClientDeployed, flags["PC2"]);
            Assert.True(File.Exists(Path.Combine(this.folder, "hosts", "PC2", "services", MiscStrings.DeviceshieldServiceName)));
            wizard.Dispose();
        }

        [Fact]
        public void WizardFinishShowsDeploymentWithItsRibbonTabAndTheDashboardTabShowsTheDashboardAgain()
        {
            OverviewWorkItem overview = LoadConsole();
            WorkItem root = overview.RootWorkItem;
            RenralioWorkItem deployment = (RenralioWorkItem)root.WorkItems["DeploymentWorkItem"];
            ShellForm shell = (ShellForm)root.Items["Shell"];
            // Returns the single control shown in the named workspace pane of the root WorkItem.
            Func<string, Control> shown = pane => ((Control)root.Items[pane]).Controls.Cast<Control>().Single();
            // The shell opens on the Dashboard, whose start-up check asks about the system service;
            // the wizard that follows it is not shown here.
            DoNotShowWizard();
            // The start-up question about the system service is answered No.
            Answering(() => { shell.Show(); Application.DoEvents(); }, Press("No"));
            WizardForm wizard = new WizardForm(overview);
            wizard.Show();
            WizardBase.WizardControl control = Field<WizardBase.WizardControl>(wizard, "wizardControl");
            // Jumps to the last step, whose Finish button hands over to the Deployment module.
            control.CurrentStepIndex = 6;

            ClickButton(control, "Finish");

            Assert.Same(deployment.ToolbarsController.RibbonTab, shell.ToolbarsManager.Ribbon.SelectedTab);
            Assert.Same(deployment.ExplorerView, shown("ExplorerWorkspace"));
            Assert.Same(deployment.TabView, shown("MainWorkspace"));

            // A click on the Dashboard tab.
            TabControl tabs = Descendants(shell).OfType<TabControl>().Single();
            // Selecting the tab page whose Tag is the Dashboard's ribbon tab has the same effect
            // as clicking that tab.
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(page => page.Tag == overview.ToolbarsController.RibbonTab);

            Assert.Same(overview.ExplorerView, shown("ExplorerWorkspace"));
            Assert.Same(overview.TabView, shown("MainWorkspace"));
            shell.Close();
        }

        [Fact]
        public void WizardGpoStepWritesTheMsiForThisServerAndStaysOnAMissingFolder()
        {
            WizardForm wizard = ShowWizardAtDeployment(LoadConsole());
            WizardBase.WizardControl control = Field<WizardBase.WizardControl>(wizard, "wizardControl");
            // With the group-policy method chosen, Next goes to the folder step at step 5 instead
            // of the computer list.
            Field<RadioButton>(wizard, "gpDeployRadio").Checked = true;
            ClickButton(control, "Next >");
            Assert.Equal(5, control.CurrentStepIndex);

            Field<TextBox>(wizard, "pathTextBox").Text = Path.Combine(this.folder, "missing");
            // A folder that does not exist raises an Invalid Directory message, and the wizard
            // stays on step 5.
            List<string> seen = Answering(() => ClickButton(control, "Next >"), Press("OK"));
            Assert.Contains("Invalid Directory", seen[0]);
            Assert.Equal(5, control.CurrentStepIndex);

            string gpo = Directory.CreateDirectory(Path.Combine(this.folder, "gpo")).FullName;
            Field<TextBox>(wizard, "pathTextBox").Text = gpo;
            ClickButton(control, "Next >");

            DateTime today = DateTime.Today;
            // The file name uses month, day and year without zero padding. For example, month 3
            // and day 7 give DSCI_3_7_ followed by the year and .msi.
            string msi = Path.Combine(gpo, "DSCI_" + today.Month + "_" + today.Day + "_" + today.Year + ".msi");
            Assert.Equal(6, control.CurrentStepIndex);
            Assert.Contains("SERVER\t" + Environment.MachineName, MsiProperties(msi));
            wizard.Dispose();
        }

        private static string MsiProperties(string msi)
        {
            System.Diagnostics.Process msiinfo = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("msiinfo", "export \"" + msi + "\" Property")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // All output is read before WaitForExit, so msiinfo never blocks on a full output
            // pipe.
            string properties = msiinfo.StandardOutput.ReadToEnd();
            msiinfo.WaitForExit();
            return properties;
        }

        [Theory]
        [InlineData("<DSCLIENT>\n  <SERVER></SERVER>\n</DSCLIENT>\n")]
        [InlineData("<DSCLIENT>\n  <SERVER>(local)</SERVER>\n</DSCLIENT>\n")]
        public void ValidateConfigFileFillsAnEmptyOrLocalServerWithThisMachine(string config)
        {
            // This relative path resolves into the test folder's Client copy, because the
            // constructor made that folder current.
            File.WriteAllText(Path.Combine("Client", "DSClient.xml"), config);
            OverviewWorkItemController controller = new OverviewWorkItemController(new OverviewWorkItem());

            // ValidateConfigFile is private and invoked by reflection. It replaces an empty or
            // (local) server with this machine's name and keeps the rest of the text, including
            // newlines and indentation, exactly as it was.
            Call(controller, "ValidateConfigFile");

            Assert.Equal("<DSCLIENT>\n  <SERVER>" + Environment.MachineName + "</SERVER>\n</DSCLIENT>\n",
                File.ReadAllText(Path.Combine("Client", "DSClient.xml")));
            Assert.Equal(Environment.MachineName, controller.GetServerName());
        }

        [Fact]
        public void ValidateConfigFileKeepsANamedServer()
        {
            // The name is padded with spaces. GetServerName returns it trimmed, and the file is
            // left byte for byte unchanged.
            File.WriteAllText(Path.Combine("Client", "DSClient.xml"), "<DSCLIENT><SERVER> dsserver </SERVER></DSCLIENT>");
            OverviewWorkItemController controller = new OverviewWorkItemController(new OverviewWorkItem());

            Call(controller, "ValidateConfigFile");

            Assert.Equal("dsserver", controller.GetServerName());
            Assert.Equal("<DSCLIENT><SERVER> dsserver </SERVER></DSCLIENT>", File.ReadAllText(Path.Combine("Client", "DSClient.xml")));
        }

        [Fact]
        public void StartupCheckOffersTheServiceFormWhenTheServiceIsNotRunning()
        {
            OverviewWorkItem workItem = LoadConsole();
            // The wizard that follows the check is not shown here.
            DoNotShowWizard();
            // This first activation is expected to open no window, since nothing would answer it.
            // The check's question appears on the next activation.
            workItem.Controller.ActivateWorkItem();

            // Answering Yes opens DeviceshieldServiceForm, which reports the service as not
            // installed. That form is then closed.
            List<string> seen = Answering(() => workItem.Controller.ActivateWorkItem(), Press("Yes"), Close<DeviceshieldServiceForm>());

            Assert.Contains("The DeviceShield System Service is currently not running", seen[0]);
            Assert.Contains("Not installed", seen[1]);
            Assert.Empty(Answering(() => workItem.Controller.ActivateWorkItem()));
        }

        [Fact]
        public void ServiceFormInstallsTheServiceAndChangesItsLogon()
        {
            OverviewWorkItemController controller = (OverviewWorkItemController)LoadConsole().Controller;
            DeviceshieldServiceForm form = new DeviceshieldServiceForm(controller);
            form.Show();

            // Installing creates the service in the hosts folder. The service is stopped until it
            // is started.
            ClickButton(form, "Install Service");
            Assert.Equal("Stopped", Field<Label>(form, "statusLabel").Text);
            Assert.Equal("DeviceshieldSystemService", controller.GetSystemService().DisplayName);

            Field<TextBox>(form, "userNameTextBox").Text = @"CORP\dsadmin";
            Field<TextBox>(form, "passwordTextBox").Text = "secret";
            // Change Logon confirms with a message box that names the new account, which is
            // answered OK.
            List<string> seen = Answering(() => ClickButton(form, "Change Logon"), Press("OK"));
            Assert.Contains(@"now logs on as CORP\dsadmin", seen[0]);
            // The service's file is found by name anywhere under hosts, and Single requires
            // exactly one. It must contain an Account= line with the new account.
            string service = Directory.GetFiles(Path.Combine(this.folder, "hosts"), "DeviceshieldSystemService", SearchOption.AllDirectories).Single();
            Assert.Contains(@"Account=CORP\dsadmin", File.ReadAllLines(service));
            form.Close();
        }

        [Fact]
        public void EmailSettingsAreSavedWhenTheSettingsFormClosesWithThePasswordEncrypted()
        {
            // The current Mail* settings are copied first and restored in finally, so the stored
            // values survive even when an assertion fails.
            DataTable saved = new DataTable();
            using (SqlConnection conn = DeviceshieldConnection.Instance.CreateOpenConnection())
            {
                new SqlDataAdapter("SELECT _name, _value FROM settings WHERE _name LIKE 'Mail%'", conn).Fill(saved);
            }
            try
            {
                this.SaveEmailSettings();
            }
            finally
            {
                Execute("DELETE FROM settings WHERE _name LIKE 'Mail%'");
                foreach (DataRow row in saved.Rows)
                {
                    // Values are written back with false, the same flag that GetSetting uses to
                    // return the stored text as is.
                    new SettingsDataAccess().SetSetting((string)row[0], row[1] as string, false);
                }
            }
        }

        private void SaveEmailSettings()
        {
            SettingsTabView page = new SettingsTabView(new WorkItem());
            Field<TextBox>(page, "serverTextBox").Text = "smtp.corp.example";
            Field<NumericUpDown>(page, "portUpDown").Value = 2525;
            Field<TextBox>(page, "addressTextBox").Text = "admin@corp.example";
            Field<CheckBox>(page, "authenticationCheckBox").Checked = true;
            Field<TextBox>(page, "userNameTextBox").Text = "mailer";
            Field<TextBox>(page, "passwordTextBox").Text = "p4ss";
            Field<ComboBox>(page, "frequencyComboBox").SelectedItem = "Weekly";

            // The handler is called directly, as closing the settings form would call it, and it
            // saves every field set above.
            page.SettingsFormClosedHandler(null, EventArgs.Empty);

            SettingsDataAccess settings = new SettingsDataAccess();
            Assert.Equal("smtp.corp.example", settings.GetSetting("MailServer", false));
            Assert.Equal("2525", settings.GetSetting("MailPort", false));
            Assert.Equal("admin@corp.example", settings.GetSetting("MailAddress", false));
            Assert.True(Convert.ToBoolean(settings.GetSetting("MailRequiresAuthentication", false)));
            Assert.Equal("mailer", settings.GetSetting("MailUserName", false));
            // The stored password differs from the typed one. Reading it with true gives back the
            // typed text.
            Assert.NotEqual("p4ss", settings.GetSetting("MailPassword", false));
            Assert.Equal("p4ss", settings.GetSetting("MailPassword", true));
            Assert.Equal("Weekly", settings.GetSetting("MailFrequency", false));
            // A new page shows the saved server, so the page loads its fields from the settings
            // when it is built.
            Assert.Equal("smtp.corp.example", Field<TextBox>(new SettingsTabView(new WorkItem()), "serverTextBox").Text);
        }
    }
}
