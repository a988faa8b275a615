/*
 * Tests the Reporting tab by building a fresh root WorkItem and shell for every test, loading only
 * the Reporting module and then disposing of both. Each test seeds four HISTORY rows and sets the
 * explorer pane's radio buttons, combos and date pickers. It then clicks Generate and inspects the
 * single view that the main workspace then holds: charts bound to DataTables, or an UltraGrid.
 * Wizards, dialogs and message boxes run modally and block the test thread inside their own
 * message loop, so WindowsForms timers started beforehand find the open form and act on it from
 * that loop. Clean runs before and after each test, which keeps counts from piling up across runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.UIElements;
using Renralio.Cab.Interface;
using Renralio.Cab.Shell;
using Renralio.Deviceshield.Data;
using Xunit;

namespace Renralio.Deviceshield.Reporting.Tests
{
    /// <summary>
    /// The Reporting tab in the shell, driven through its explorer pane, over HISTORY rows of
    /// January 2001 (records of 2 and 4 January inside the report range, one of 9 January after
    /// it). Each test starts and ends without those rows and without the test's custom reports.
    /// </summary>
    public class ReportingTests : IDisposable
    {
        /// <summary>
        /// Start and End cover 1 to 5 January inclusive: the charts show one point for each of the
        /// five days, and the 9 January row falls outside.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2001, 1, 1);
        private static readonly DateTime End = new DateTime(2001, 1, 5);
        /// <summary>
        /// The name is spliced into Clean's DELETE as a quoted literal, so it must contain no
        /// single quote.
        /// </summary>
        private const string ReportName = "Reporting test report";

        private readonly ShellForm shell;
        private readonly RenralioWorkItem module;

        /// <summary>
        /// Cleaning first removes rows left by a run that stopped before its Dispose, which would
        /// otherwise raise the counts.
        /// </summary>
        public ReportingTests()
        {
            Clean();
            Execute("INSERT INTO HISTORY (_DATE, _USER, _ASSET, _DEVTYPE, _DEVMODEL, _FILE, _FILEEXT) VALUES " +
                    "('2001-01-02 09:00', 'ann', 'PC1', 'USB Storage', 'Kingston', 'a.docx', 'docx'), " +
                    "('2001-01-02 17:30', 'bob', 'PC2', 'Phone', 'iPhone', 'b.pdf', 'pdf'), " +
                    "('2001-01-04 11:00', 'ann', 'PC2', 'USB Storage', 'Kingston', 'c.docx', 'docx'), " +
                    "('2001-01-09 10:00', 'bob', 'PC1', 'USB Storage', 'SanDisk', 'd.jpg', 'jpg')");

            // As the console starts: the shell, the module from the catalog, then the shell shown.
            WorkItem root = new WorkItem();
            root.Services.Add(new UIElementAdapterFactoryCatalog());
            this.shell = root.Items.AddNew<ShellForm>("Shell");
            // The module is loaded directly through its init class rather than from a catalog
            // file, and it registers itself under the key read on the next line.
            new ReportingModuleInit(root).Load();
            this.module = (RenralioWorkItem)root.WorkItems["ReportingWorkItem"];
            this.shell.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            this.shell.Close();
            Clean();
        }

        private static void Clean()
        {
            // Deletes every row dated in January 2001, including the rows the refresh test adds on
            // 3 January, not only the four seeded here.
            Execute("DELETE FROM HISTORY WHERE _DATE >= '2001-01-01' AND _DATE < '2001-02-01'; " +
                    "DELETE FROM REPORTS WHERE _NAME = '" + ReportName + "'");
        }

        private static void Execute(string sql)
        {
            using (SqlConnection conn = new SqlConnection(DeviceshieldConnection.Instance.ConnectionString))
            {
                conn.Open();
                new SqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        #region Driving the explorer pane

        /// <summary>
        /// Searches the explorer view at any depth; Single fails the test if no control or more
        /// than one carries the name.
        /// </summary>
        private T Find<T>(string name) where T : Control
        {
            return (T)((Control)this.module.ExplorerView).Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Chooses the report type, the scope (with the user's or computer's name) and the date
        /// range, clicks Generate Report and returns what the main pane then shows.
        /// </summary>
        private Control Generate(string type, string scope, string scopeValue, DateTime start, DateTime end)
        {
            // Radio names are built from the arguments, so "graphical" picks graphicalRadioButton
            // and "network" picks networkRadioButton; the network scope needs no name.
            Find<RadioButton>(type + "RadioButton").Checked = true;
            Find<RadioButton>(scope + "RadioButton").Checked = true;
            if (scope == "user")
            {
                Find<ComboBox>("usersComboBox").Text = scopeValue;
            }
            else if (scope == "computer")
            {
                Find<ComboBox>("computerComboBox").Text = scopeValue;
            }
            // The range option is set before the dates, so the pickers' values are the ones the
            // report uses.
            Find<RadioButton>("rangeRadioButton").Checked = true;
            Find<DateTimePicker>("startDateTimePicker").Value = start;
            Find<DateTimePicker>("endDateTimePicker").Value = end;
            Find<Button>("generateButton").PerformClick();
            // The generated view is only placed in the workspace once the click's messages have
            // been processed.
            Application.DoEvents();
            Control pane = (Control)this.module.RootWorkItem.Items["MainWorkspace"];
            // The workspace holds only the last report's view, so Single fails the test if an old
            // view were left beside it.
            return pane.Controls.Cast<Control>().Single();
        }

        /// <summary>The charts of a chart view, in the order of ReportType.</summary>
        private static List<UltraChart> Charts(Control view)
        {
            // The view's first child holds one ChartReport per chart, and each ChartReport's first
            // child is the UltraChart. As the tests show, index 0 counts by date, 1 by device
            // model, 2 by device type and 3 by file extension.
            return view.Controls[0].Controls.Cast<ChartReport>().Select(report => (UltraChart)report.Controls[0]).ToList();
        }

        /// <summary>The rows a chart is bound to, as "label=count" (dates as month-day).</summary>
        private static string Bound(UltraChart chart)
        {
            // Column 0 is the label and column 1 the count: a row of 2 January 2001 with count 2
            // becomes "01-02=2", and a text label such as Kingston is used as it is.
            return string.Join(" ", ((DataTable)chart.DataSource).Rows.Cast<DataRow>().Select(row =>
                (row[0] is DateTime ? ((DateTime)row[0]).ToString("MM-dd") : row[0]) + "=" + row[1]));
        }

        /// <summary>The ribbon tool with the caption, of the module's tab or of the shell's.</summary>
        private ToolStripItem Tool(string caption)
        {
            // Pending messages are processed first, so the Enabled states read afterwards match
            // the view just shown.
            Application.DoEvents();
            // Searches the tools of every ToolStrip in the shell, and fails the test if the
            // caption matches no tool or more than one.
            return AllControls(this.shell).OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>())
                .Single(item => item.Text == caption);
        }

        private bool ToolEnabled(string caption)
        {
            return Tool(caption).Enabled;
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control descendant in AllControls(child))
                {
                    yield return descendant;
                }
            }
        }

        private static UltraGrid Grid(Control view)
        {
            // Also asserts that the view is a grid view whose UltraGrid is a direct child.
            return Assert.IsType<GridReportingTabView>(view).Controls.OfType<UltraGrid>().Single();
        }

        private static IEnumerable<string> Column(UltraGrid grid, string key)
        {
            // Returns the data rows that the grid's filter lets through, leaving out group-by
            // header rows, in display order.
            return grid.Rows.GetFilteredInNonGroupByRows().Select(row => Convert.ToString(row.Cells[key].Value));
        }

        /// <summary>Clicks the wizard button with the text, as a user does.</summary>
        private static void Click(Form form, string text)
        {
            // Only visible buttons count, since the wizard may hold several buttons with the same
            // text on pages not shown.
            AllControls(form).OfType<Button>().Single(button => button.Text == text && button.Visible).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the action, which opens a modal form of type T; the form is handed to the user once it shows.
        /// </summary>
        private static void WhenShown<T>(Action action, Action<T> user) where T : Form
        {
            // The action blocks while the modal form is open; ShowDialog's own message loop lets
            // the ticks run in the meantime.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // SingleOrDefault fails the test if two forms of this type are open at once.
                T form = Application.OpenForms.OfType<T>().SingleOrDefault();
                if (form != null && form.Visible)
                {
                    // Stopped before the user callback, so the form is handed over only once, even
                    // if that callback opens another modal form.
                    timer.Stop();
                    user(form);
                }
            };
            timer.Start();
            // If the action returns without the form ever showing, the timer is disposed and the
            // user callback never runs.
            action();
            timer.Dispose();
        }

        #endregion

        [Fact]
        public void AllNetworkGraphicalReportChartsTheCountsOfTheHistory()
        {
            Control view = Generate("graphical", "network", null, Start, End);

            List<UltraChart> charts = Charts(Assert.IsType<ChartReportingTabView>(view));
            // 2 January has ann's and bob's rows, and 4 January has one row; days without rows
            // still appear with 0, and the 9 January row is excluded.
            Assert.Equal("01-01=0 01-02=2 01-03=0 01-04=1 01-05=0", Bound(charts[0]));
            Assert.Equal("Kingston=2 iPhone=1", Bound(charts[1]));
            Assert.Equal("USB Storage=2 Phone=1", Bound(charts[2]));
            Assert.Equal("docx=2 pdf=1", Bound(charts[3]));
            Assert.True(ToolEnabled(ToolNames.Print));
            // Export to Excel stays disabled while a chart view is shown, while Print is enabled.
            Assert.False(ToolEnabled(ToolNames.ExportToExcel));
        }

        [Fact]
        public void UserReportCountsOnlyThatUsersRows()
        {
            List<UltraChart> charts = Charts(Generate("graphical", "user", "bob", Start, End));

            // Bob's only row in range is the 2 January iPhone row with a pdf file; his 9 January
            // row lies after End.
            Assert.Equal("01-01=0 01-02=1 01-03=0 01-04=0 01-05=0", Bound(charts[0]));
            Assert.Equal("iPhone=1", Bound(charts[1]));
            Assert.Equal("Phone=1", Bound(charts[2]));
            Assert.Equal("pdf=1", Bound(charts[3]));
        }

        [Fact]
        public void DetailedReportListsTheRowsOfTheDatesAndAComputerFilterKeepsItsRows()
        {
            UltraGrid grid = Grid(Generate("detailed", "network", null, Start, End));
            Assert.Equal(new[] { "a.docx", "b.pdf", "c.docx" }, Column(grid, "_FILE"));
            // The _ASSET column is shown under the caption Computer.
            Assert.Equal("Computer", grid.DisplayLayout.Bands[0].Columns["_ASSET"].Header.Caption);
            Assert.True(ToolEnabled(ToolNames.ExportToPdf));

            grid = Grid(Generate("detailed", "computer", "PC2", Start, End));
            // Only the two PC2 rows remain, still in date order.
            Assert.Equal(new[] { "b.pdf", "c.docx" }, Column(grid, "_FILE"));

            // A graphical report after the grid one shows the charts again: of the network, a user
            // or a computer.
            Assert.IsType<ChartReportingTabView>(Generate("graphical", "network", null, Start, End));
            // Each graphical call is preceded by a detailed one, so every check starts from the
            // grid view and switches back to charts.
            Generate("detailed", "network", null, Start, End);
            Assert.Equal("pdf=1", Bound(Charts(Generate("graphical", "user", "bob", Start, End))[3]));
            Generate("detailed", "network", null, Start, End);
            // PC2's rows in range are b.pdf and c.docx, so the file extension chart counts one of
            // each.
            Assert.Equal("docx=1 pdf=1", Bound(Charts(Generate("graphical", "computer", "PC2", Start, End))[3]));
        }

        [Fact]
        public void PrintPreviewsPrintButtonPrintsTheReportThroughTheDocumentsController()
        {
            PrintDocument document = ((GridReportingTabView)Generate("detailed", "network", null, Start, End)).PrintDocument;
            // Stands for the printer: the pages printed through it are kept.
            PreviewPrintController printer = new PreviewPrintController();
            document.PrintController = printer;
            WhenShown<PrintPreviewDialog>(() => Tool(ToolNames.Print).PerformClick(),
                delegate(PrintPreviewDialog dialog)
                {
                    ToolBar toolBar = dialog.Controls.OfType<ToolBar>().Single();
                    // A click on the print button, the first of the tool bar.
                    typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(toolBar, new object[] { new ToolBarButtonClickEventArgs(toolBar.Buttons[0]) });
                    dialog.Close();
                });

            Assert.NotEmpty(printer.GetPreviewPageInfo());
            // Printing from the preview must leave the document with the controller that was set,
            // rather than one it replaced.
            Assert.Same(printer, document.PrintController);
        }

        [Fact]
        public void RefreshShowsTheNewRowsOfTheDatesWithTheComputerFilterKept()
        {
            // The grid is kept, so the check after Refresh reads the same grid instance; this
            // requires the refresh to reload it in place.
            UltraGrid grid = Grid(Generate("detailed", "computer", "PC2", Start, End));
            // One new row on PC2 and one on PC1, both on 3 January, inside the range.
            Execute("INSERT INTO HISTORY (_DATE, _USER, _ASSET, _DEVTYPE, _DEVMODEL, _FILE, _FILEEXT) VALUES " +
                    "('2001-01-03 08:00', 'ann', 'PC2', 'USB Storage', 'Kingston', 'e.xlsx', 'xlsx'), " +
                    "('2001-01-03 09:00', 'bob', 'PC1', 'USB Storage', 'Kingston', 'f.xlsx', 'xlsx')");

            Tool("Refresh").PerformClick();

            // The PC2 row of 3 January sits between the 2 and 4 January rows, and the PC1 row
            // stays out because the computer filter is kept.
            Assert.Equal(new[] { "b.pdf", "e.xlsx", "c.docx" }, Column(grid, "_FILE"));
        }

        [Fact]
        public void CustomReportCreatedThroughTheWizardShowsOnlyItsColumnsGrouped()
        {
            // The wizard opens modally from the custom report list and is filled in as a user does.
            Find<RadioButton>("customRadioButton").Checked = true;
            // Choosing the create option in the custom combo opens the wizard modally; it is
            // filled in from the timer tick.
            WhenShown<ReportWizardForm>(() => Find<ComboBox>("customComboBox").SelectedItem = MiscStrings.CreateReportOption,
                delegate(ReportWizardForm wizard)
                {
                    // The name page has the wizard's only TextBox.
                    AllControls(wizard).OfType<TextBox>().Single().Text = ReportName;
                    Click(wizard, "Next >");
                    // Each page has its own list, so the visible one is the current page's.
                    CheckedListBox columns = AllControls(wizard).OfType<CheckedListBox>().First(list => list.Visible);
                    columns.SetItemChecked(columns.Items.IndexOf(HistoryTableColumnSummary.User), true);
                    columns.SetItemChecked(columns.Items.IndexOf(HistoryTableColumnSummary.File), true);
                    Click(wizard, "Next >");
                    CheckedListBox grouping = AllControls(wizard).OfType<CheckedListBox>().First(list => list.Visible);
                    grouping.SetItemChecked(grouping.Items.IndexOf(HistoryTableColumnSummary.User), true);
                    Click(wizard, "Finish");
                });
            // After Finish the new report becomes the combo's current entry.
            Assert.Equal(ReportName, Find<ComboBox>("customComboBox").Text);

            UltraGrid grid = Grid(Generate("custom", "network", null, Start, End));

            // Only the columns chosen in the wizard stay visible, in the order checked.
            Assert.Equal(new[] { "_USER", "_FILE" },
                         grid.DisplayLayout.Bands[0].Columns.Where(column => !column.Hidden).Select(column => column.Key));
            // Grouping by user gives top-level group-by rows: ann with a.docx and c.docx, and bob
            // with b.pdf.
            Assert.Equal(new[] { "ann:a.docx,c.docx", "bob:b.pdf" }, grid.Rows.Cast<UltraGridGroupByRow>().Select(group =>
                group.Value + ":" + string.Join(",", group.Rows.GetFilteredInNonGroupByRows().Select(row => row.Cells["_FILE"].Value))));
        }

        [Fact]
        public void WizardRefusesAnEmptyNameAndNoColumnWithAMessage()
        {
            List<string> messages = new List<string>();
            // Records the title of each modal form, here the message boxes, then closes it so the
            // blocked click can return.
            Timer closer = new Timer();
            closer.Interval = 100;
            closer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(form => form.Modal).ToList())
                {
                    messages.Add(open.Text);
                    open.Close();
                }
            };
            closer.Start();
            using (ReportWizardForm wizard = new ReportWizardForm())
            {
                // Shown modelessly, so the wizard's clicks run directly on the test thread and
                // only its message boxes are modal.
                wizard.Show();
                TextBox name = AllControls(wizard).OfType<TextBox>().Single();
                // With an empty name, Next raises the name message and the name page stays
                // visible.
                Click(wizard, "Next >");
                Assert.True(name.Visible);

                name.Text = ReportName;
                Click(wizard, "Next >");
                // The first click moves to the column page; this one, with no column checked,
                // raises the column message.
                Click(wizard, "Next >");
                Assert.False(AllControls(wizard).Any(button => button.Text == "Finish" && button.Visible));
                Click(wizard, "Cancel");
                // Cancel leaves ReportName empty, and nothing is saved, as the last check
                // confirms.
                Assert.Equal("", wizard.ReportName);
            }
            closer.Dispose();

            // The messages arrive in the order of the two refused steps.
            Assert.Equal(new[] { "Invalid Report Name", "Invalid Report Columns" }, messages);
            Assert.DoesNotContain(ReportName, new ReportingDataAccess().GetCustomReports());
        }

        [Fact]
        public void ConfiguredReportsDeletesTheChosenReport()
        {
            // Seeds the report directly through the data access class, so the form opens with it
            // in its list.
            new ReportingDataAccess().AddCustomReport(ReportName, new List<string>(), new List<string> { "_USER" });

            using (ConfiguredReportsForm form = new ConfiguredReportsForm())
            {
                form.Show();
                ListBox reports = AllControls(form).OfType<ListBox>().Single();
                reports.SelectedItem = ReportName;
                Click(form, "Delete");
                // The entry leaves the form's list at once as well as the REPORTS table.
                Assert.DoesNotContain(ReportName, reports.Items.Cast<string>());
            }

            Assert.DoesNotContain(ReportName, new ReportingDataAccess().GetCustomReports());
        }

        [Fact]
        public void EmptyDateRangeShowsTheNoDataText()
        {
            // Nothing is stored for 20 and 21 January, so every chart is bound to an empty range.
            List<UltraChart> charts = Charts(Generate("graphical", "network", null, new DateTime(2001, 1, 20), new DateTime(2001, 1, 21)));

            foreach (UltraChart chart in charts)
            {
                string text = null;
                // The chart raises InvalidDataReceived only when it renders, which is why the
                // chart is refreshed and drawn to a bitmap next.
                chart.InvalidDataReceived += delegate(object sender, Infragistics.UltraChart.Shared.Events.ChartDataInvalidEventArgs e) { text = e.Text; };
                chart.Refresh();
                using (Bitmap image = new Bitmap(chart.Width, chart.Height))
                {
                    chart.DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
                }
                // The expected text is the chart's top title, a blank line, and then the no-data
                // message.
                Assert.Equal(chart.TitleTop.Text + "\n\nNo data available for the selected dates", text);
            }
        }
    }
}
