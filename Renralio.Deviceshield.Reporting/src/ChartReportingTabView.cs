using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.UltraChart.Shared.Styles;
using Renralio.Deviceshield.Data;
using Renralio.Cab.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Renralio.Deviceshield.Reporting
{
    /// <summary>
    /// The main pane of the graphical reports: one ChartReport per ReportType (activity, device
    /// models, device types, files) for the chosen dates and scope, two by two.
    /// </summary>
    [SmartPart]
    public class ChartReportingTabView : UserControl, IRenralioView
    {
        /// <summary>
        /// The chart type of each report, by ReportType.
        /// </summary>
        private static readonly ChartType[] ChartTypes = new ChartType[]
        {
            ChartType.LineChart,
            ChartType.BarChart,
            ChartType.PieChart,
            ChartType.ColumnChart
        };

        private RenralioWorkItem workItem;
        private TableLayoutPanel reportsTableLayoutPanel;
        private PrintDocument reportsPrintDocument;

        [InjectionConstructor]
        public ChartReportingTabView([ServiceDependency] WorkItem workItem)
        {
            InitializeComponent();
            this.workItem = workItem as RenralioWorkItem;
        }

        /// <summary>
        /// Get the work item containing this view (from the CAB).
        /// </summary>
        public RenralioWorkItem WorkItem
        {
            get { return this.workItem; }
        }

        /// <summary>
        /// Reads the data of the reports shown again.
        /// </summary>
        public void RefreshView()
        {
            foreach (ChartReport report in this.reportsTableLayoutPanel.Controls)
            {
                report.RefreshReport();
            }
        }

        /// <summary>
        /// A document that prints the reports shown on one page, as they are laid out here; null
        /// while no report is shown.
        /// </summary>
        public PrintDocument PrintDocument
        {
            get { return this.reportsTableLayoutPanel.Controls.Count > 0 ? this.reportsPrintDocument : null; }
        }

        public void CreateAllReports(DateTime start, DateTime end)
        {
            CreateReports(ReportFilter.All, start, end, null);
        }

        public void CreateUserReports(DateTime start, DateTime end, string user)
        {
            CreateReports(ReportFilter.User, start, end, user);
        }

        public void CreateComputerReports(DateTime start, DateTime end, string computer)
        {
            CreateReports(ReportFilter.Computer, start, end, computer);
        }

        // Replaces the reports shown with one report of each type for the scope and dates.
        private void CreateReports(ReportFilter filter, DateTime start, DateTime end, string filterValue)
        {
            this.reportsTableLayoutPanel.SuspendLayout();
            while (this.reportsTableLayoutPanel.Controls.Count > 0)
            {
                this.reportsTableLayoutPanel.Controls[0].Dispose();
            }
            foreach (ReportType reportType in Enum.GetValues(typeof(ReportType)))
            {
                int index = (int)reportType;
                ChartReport report = new ChartReport(reportType, filter, ChartTypes[index], start, end, filterValue);
                this.reportsTableLayoutPanel.Controls.Add(report, index % 2, index / 2);
            }
            this.reportsTableLayoutPanel.ResumeLayout();
        }

        // Draws each chart at its place in the view, the view scaled to fit the page.
        private void reportsPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle area = e.MarginBounds;
            float scale = Math.Min((float)area.Width / Math.Max(1, this.reportsTableLayoutPanel.Width),
                                   (float)area.Height / Math.Max(1, this.reportsTableLayoutPanel.Height));
            foreach (ChartReport report in this.reportsTableLayoutPanel.Controls)
            {
                Control chart = report.Controls[0];
                using (Bitmap image = new Bitmap(Math.Max(1, chart.Width), Math.Max(1, chart.Height)))
                {
                    chart.DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
                    e.Graphics.DrawImage(image, area.Left + report.Left * scale, area.Top + report.Top * scale,
                                         report.Width * scale, report.Height * scale);
                }
            }
            e.HasMorePages = false;
        }

        private void InitializeComponent()
        {
            this.reportsTableLayoutPanel = new TableLayoutPanel();
            this.reportsPrintDocument = new PrintDocument();
            this.SuspendLayout();
            // 
            // reportsTableLayoutPanel
            // 
            this.reportsTableLayoutPanel.ColumnCount = 2;
            this.reportsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.reportsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.reportsTableLayoutPanel.RowCount = 2;
            this.reportsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.reportsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.reportsTableLayoutPanel.Dock = DockStyle.Fill;
            this.reportsTableLayoutPanel.Name = "reportsTableLayoutPanel";
            // 
            // reportsPrintDocument
            // 
            this.reportsPrintDocument.DocumentName = "Report";
            this.reportsPrintDocument.PrintPage += new PrintPageEventHandler(this.reportsPrintDocument_PrintPage);
            // 
            // ChartReportingTabView
            // 
            this.BackColor = Color.White;
            this.Controls.Add(this.reportsTableLayoutPanel);
            this.Name = "ChartReportingTabView";
            this.Size = new Size(600, 580);
            this.ResumeLayout(false);
        }
    }
}
