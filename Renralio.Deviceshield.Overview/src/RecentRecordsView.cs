/*
 * Shows one logged device event at a time, newest first: its summary, user, asset, file and device
 * details, an allowed or blocked icon, and its time on an analog clock gauge. RefreshView loads
 * the history table, sorts its default view by _DATE descending and shows index 0. The two buttons
 * then move currentRecordIndex one step and call ShowRecord, which reads the row at that position
 * in the sorted view and decides which buttons are enabled. historyTable is set only by
 * RefreshView. When the index lies at or past the row count, a fixed sample record is shown
 * instead.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGauge;
using Infragistics.UltraGauge.Resources;
using Renralio.Deviceshield.Data;


namespace Renralio.Deviceshield.Overview
{
    public partial class RecentRecordsView : UserControl
    {
        /// <summary>
        /// Position in the _DATE-descending default view: 0 is the newest event, and larger values
        /// are older ones.
        /// </summary>
        private int currentRecordIndex;
        /// <summary>
        /// Event rows loaded by RefreshView, which leaves this null until it first runs. Indexes
        /// refer to the order of its DefaultView, not of its Rows.
        /// </summary>
        private DataTable historyTable;

        public RecentRecordsView()
        {
            InitializeComponent();
        }

        public void RefreshView()
        {
            OverviewDataAccess accessor = new OverviewDataAccess();
            // Asks for every event from the start of 2000 through 23:59:59 of the current day, so
            // events logged later today are included.
            this.historyTable = accessor.GetHistory(new DateTime(2000, 1, 1),
                                                    DateTime.Now.Date.Add(new TimeSpan(23, 59, 59)));
            // Only the view is sorted, not the rows, so ShowRecord must read through DefaultView
            // to get rows in newest-first order.
            this.historyTable.DefaultView.Sort = "_DATE DESC";
            // Every reload starts again at the newest event.
            this.currentRecordIndex = 0;
            this.ShowRecord(this.currentRecordIndex);
        }


        /// <summary>
        /// Fills the labels, the result icon and the clock needles from the row at recordIndex in
        /// the sorted view, then enables only the buttons that lead to an existing row. Any
        /// exception raised on the way is caught and ignored, so the controls keep whatever was set
        /// before it.
        /// </summary>
        private void ShowRecord(int recordIndex)
        {            
            try
            {
                if (this.historyTable != null || this.historyTable.Rows.Count > 0)
                {
                    // An index at or beyond the row count, including any index on an empty table,
                    // falls through to the sample record below.
                    if (this.historyTable.Rows.Count > recordIndex)
                    {
                        DataRow record = this.historyTable.DefaultView[recordIndex].Row;

                        // Each field is updated only when its column holds a value. A DBNull
                        // leaves the text from the previously shown record in place.
                        if (record["_SUMMARY"] != DBNull.Value)
                        {
                            this.resultLabel.Text = record["_SUMMARY"].ToString();
                        }
                        if (record["_USER"] != DBNull.Value)
                        {
                            this.userLabel.Text = record["_USER"].ToString();
                        }
                        if (record["_ASSET"] != DBNull.Value)
                        {
                            this.computerLabel.Text = record["_ASSET"].ToString();
                        }
                        if (record["_FILE"] != DBNull.Value)
                        {
                            this.fileLabel.Text = record["_FILE"].ToString();
                        }
                        if (record["_DEVTYPE"] != DBNull.Value)
                        {
                            this.deviceTypeLabel.Text = record["_DEVTYPE"].ToString();
                        }
                        if (record["_DEVMODEL"] != DBNull.Value)
                        {
                            this.deviceModelLabel.Text = record["_DEVMODEL"].ToString();
                        }
                        if (record["_DATE"] != DBNull.Value)
                        {
                            DateTime time = (DateTime)record["_DATE"];
                            this.dateLabel.Text = time.ToString("MMMM dd, yyyy h:mm tt");

                            // The needles are found by position: scale 0 is the hour scale and
                            // scale 1 is the minute scale, each holding its needle as marker 0, as
                            // built in InitializeComponent.
                            RadialGauge gauge = (this.clockGauge.Gauges[0] as RadialGauge);
                            RadialGaugeNeedle hourNeedle = (gauge.Scales[0].Markers[0] as RadialGaugeNeedle);
                            RadialGaugeNeedle minuteNeedle = (gauge.Scales[1].Markers[0] as RadialGaugeNeedle);
                            // The hour scale runs from 0 to 12, so the minutes add a fraction:
                            // 9:45 gives 9 + 45/60 = 9.75, three quarters of the way from 9 to 10.
                            hourNeedle.Value = time.Hour + (time.Minute / 60.0);
                            minuteNeedle.Value = (double)time.Minute;
                        }
                        if (record["_FLAGS"] != DBNull.Value)
                        {
                            int flags = Convert.ToInt32(record["_FLAGS"]);
                            // Zero shows the allowed icon; any other value shows the blocked icon.
                            if (flags == 0)
                            {
                                this.resultPictureBox.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.allowed_32;
                            }
                            else
                            {
                                this.resultPictureBox.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.blocked_32;
                            }
                        }
                        else if (recordIndex != 0)
                        {
                            // An older event without _FLAGS sends the view back to the newest event
                            // (the newest is shown without a result icon). The return stops the
                            // button logic below from running again with the old index after the
                            // nested call has already set the buttons.
                            this.currentRecordIndex = 0;
                            this.ShowRecord(this.currentRecordIndex);
                            return;
                        }
                    }
                    else
                    {
                        //add dummy record
                        this.previousButton.Enabled = false;
                        this.nextButton.Enabled = false;
                        this.resultLabel.Text = "Sample Record";
                        this.userLabel.Text = "John Smith";
                        this.computerLabel.Text = "Finance37";
                        this.fileLabel.Text = "customer_invoice.pdf";                        
                        this.deviceTypeLabel.Text = "USB Storage Device";
                        this.deviceModelLabel.Text = "Generic USB Flash Drive";
                        this.dateLabel.Text = DateTime.Now.ToString("MMMM dd, yyyy h:mm tt");
                        this.resultPictureBox.Image = global::Renralio.Deviceshield.Overview.Properties.Resources.blocked_32;

                        RadialGauge gauge = (this.clockGauge.Gauges[0] as RadialGauge);
                        RadialGaugeNeedle hourNeedle = (gauge.Scales[0].Markers[0] as RadialGaugeNeedle);
                        RadialGaugeNeedle minuteNeedle = (gauge.Scales[1].Markers[0] as RadialGaugeNeedle);
                        // The sample clock shows the current time.
                        hourNeedle.Value = DateTime.Now.Hour + (DateTime.Now.Minute / 60.0);
                        minuteNeedle.Value = (double)DateTime.Now.Minute;                        
                        // The sample record has no newer or older event to step to.
                        return;
                    }
                    this.previousButton.Enabled = true;
                    this.nextButton.Enabled = true;
                    // Index 0 is the newest event, so nextButton, which steps toward newer events,
                    // is disabled there.
                    if (recordIndex == 0)
                    {
                        this.nextButton.Enabled = false;
                    }
                    // The last index is the oldest event, so previousButton, which steps to older
                    // events, is disabled there.
                    if (recordIndex == (this.historyTable.Rows.Count - 1))
                    {
                        this.previousButton.Enabled = false;
                    }                        
                }
            }
            catch
            {                
            }
        }

        /// <summary>
        /// Centers headerLabel in its parent. With a parent 412 wide and a label 149 wide, Left
        /// becomes 206 - 74 = 132.
        /// </summary>
        private void RecentRecordsView_SizeChanged(object sender, EventArgs e)
        {
            //center header labels
            this.headerLabel.Left = (this.headerLabel.Parent.Width / 2) - (this.headerLabel.Width / 2);
        }
       
        /// <summary>
        /// Lowering the index moves to a newer event because the view is sorted newest first.
        /// ShowRecord then sets both buttons again.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e)
        {
            this.currentRecordIndex--;
            this.ShowRecord(this.currentRecordIndex);
        }

        /// <summary>
        /// Raising the index moves to an older event. ShowRecord disables this button again once
        /// the oldest row is reached.
        /// </summary>
        private void previousButton_Click(object sender, EventArgs e)
        {
            this.currentRecordIndex++;
            this.ShowRecord(this.currentRecordIndex); 
        }
    }
}
