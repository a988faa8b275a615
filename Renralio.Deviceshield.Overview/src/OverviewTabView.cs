/*
 * Fills three charts and two child views with dashboard data. The constructor builds the controls
 * and then calls RefreshView, which repaints and then runs Initialize. Initialize queries
 * OverviewDataAccess over one shared date range, binds each result to a chart, applies chart
 * settings in code, redraws the charts and reloads the recent-records and alerts views. When a
 * chart cannot draw its data, the three InvalidDataReceived handlers replace the empty chart with
 * its own title and a notice. A resize handler puts the splitters back to fixed positions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Renralio.Cab.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Infragistics.UltraChart.Shared.Events;
using Renralio.Deviceshield.Data;

namespace Renralio.Deviceshield.Overview
{
    [SmartPart]
    public partial class OverviewTabView : UserControl, IRenralioView
    {
        private RenralioWorkItem workItem;

        [InjectionConstructor]
        public OverviewTabView([ServiceDependency] WorkItem workItem)
        {
            // as yields null when the injected WorkItem is not a RenralioWorkItem, and the
            // WorkItem property then returns null.
            this.workItem = workItem as RenralioWorkItem;

            // This must run before RefreshView, because Initialize uses the chart fields and child
            // views that it creates.
            InitializeComponent();

            RefreshView();
        }

        public void RefreshView()
        {
            Refresh();
            Initialize();
        }

        private void Initialize()
        {
            // tEnd is the last whole second of the current local day, so anything stamped today up
            // to 23:59:59 falls in range.
            DateTime tStart = new DateTime(2000, 1, 1),
                     tEnd = DateTime.Now.Date.Add(new TimeSpan(23, 59, 59));

            OverviewDataAccess dataAccess = new OverviewDataAccess();

            // Each query gets the same range and the count 5.
            topFileExtChart.DataSource = dataAccess.GetTopFileExt(tStart, tEnd, 5);
            topUsersChart.DataSource = dataAccess.GetTopUsers(tStart, tEnd, 5);
            topUsedDevices.DataSource = dataAccess.GetTopDeviceTypes(tStart, tEnd, 5);

            // Every pie slice is pulled out by 5 percent. The "#0" format shows the value as a
            // whole number, so 12.6 is shown as 13.
            topUsedDevices.PieChart.BreakAllSlices = true;
            topUsedDevices.PieChart.BreakDistancePercentage = 5;
            topUsedDevices.PieChart.Labels.Format = Infragistics.UltraChart.Shared.Styles.PieLabelFormat.PercentageOfSeriesSum;
            topUsedDevices.PieChart.Labels.FormatString = "<ITEM_LABEL> (<DATA_VALUE:#0>)";

            // This replaces the designer's "00.##" format, so a value of 7 is shown as "7" rather
            // than "07".
            topUsersChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:0>";
            topUsersChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            topUsersChart.Data.ZeroAligned = true;
            topUsersChart.Axis.Y.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            topUsersChart.Axis.X.Labels.ItemFormat = Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat.ItemLabel;
            topUsersChart.Axis.X.MajorGridLines.Visible = false;
            topUsersChart.Axis.Y.MajorGridLines.Visible = true;

            // topFileExtChart is a bar chart, so the designer puts its values on X and its item
            // labels on Y.
            topFileExtChart.Axis.Y.Labels.ItemFormatString = "<DATA_VALUE:0>";
            topFileExtChart.Data.ZeroAligned = true;
            topFileExtChart.Axis.X.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.Horizontal;
            topFileExtChart.Axis.X.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
            topFileExtChart.Axis.Y.Labels.ItemFormat = Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat.ItemLabel;
            topFileExtChart.Axis.X.MajorGridLines.Visible = true;
            topFileExtChart.Axis.Y.MajorGridLines.Visible = false;

            // The charts redraw only after all the settings above are applied, so the first draw
            // already uses them.
            topFileExtChart.Refresh();
            topUsersChart.Refresh();
            topUsedDevices.Refresh();

            // Each child view reloads its own data in the same pass.
            recentRecordsView.RefreshView();
            alertsView.RefreshView();
        }

        public RenralioWorkItem WorkItem
        {
            get { return workItem; }
        }

        #region Event Handlers

        private void OverviewTabView_Resize(object sender, EventArgs e)
        {
            // Any splitter position the user dragged is undone on the next resize. Keep these
            // values consistent with the designer's Panel1MinSize values of 256 and 416.
            splitContainer3.SplitterDistance = 256;
            splitContainer2.SplitterDistance = 256;
            splitContainer1.SplitterDistance = 416;
        }

        private void topUsersChart_InvalidDataReceived(object sender, ChartDataInvalidEventArgs e)
        {
            string s = "\n";

            // With the title "Most Active Users", the text becomes the title, a blank line, and
            // then the notice.
            e.Text = topUsersChart.TitleTop.Text + s + s + "Not enough data available to generate chart";
            e.LabelStyle.VerticalAlign = StringAlignment.Near;
            e.LabelStyle.Dy = 8;
            // Best fit is turned off and the title font is reused, so the notice keeps the title's
            // size. Dy moves it down 8.
            e.LabelStyle.FontSizeBestFit = false;
            e.LabelStyle.FontColor = Color.Black;
            e.LabelStyle.HorizontalAlign = StringAlignment.Center;
            e.LabelStyle.Font = topUsersChart.TitleTop.Font;
        }

        private void topFileExtChart_InvalidDataReceived(object sender, ChartDataInvalidEventArgs e)
        {
            string s = "\n";

            // This follows the same pattern as the users chart, but the notice ends in "graph".
            e.Text = topFileExtChart.TitleTop.Text + s + s + "Not enough data available to generate graph";
            e.LabelStyle.VerticalAlign = StringAlignment.Near;
            e.LabelStyle.Dy = 8;
            e.LabelStyle.FontSizeBestFit = false;
            e.LabelStyle.FontColor = Color.Black;
            e.LabelStyle.HorizontalAlign = StringAlignment.Center;
            e.LabelStyle.Font = topFileExtChart.TitleTop.Font;
        }

        private void topUsedDevices_InvalidDataReceived(object sender, ChartDataInvalidEventArgs e)
        {
            string s = "\n";

            // This message is built the same way from the pie chart's own title.
            e.Text = topUsedDevices.TitleTop.Text + s + s + "Not enough data available to generate graph";
            e.LabelStyle.VerticalAlign = StringAlignment.Near;
            e.LabelStyle.Dy = 8;
            e.LabelStyle.FontSizeBestFit = false;
            e.LabelStyle.FontColor = Color.Black;
            e.LabelStyle.HorizontalAlign = StringAlignment.Center;
            e.LabelStyle.Font = topUsedDevices.TitleTop.Font;
        }

        #endregion
    }
}
