/*
 * Fills the three groups of the explorer bar built in InitializeComponent with upload and download
 * statistics for today, for the current month and for everything since the earliest record.
 * RefreshView runs the three update methods in turn. Each one works out a date range, asks a new
 * OverviewDataAccess for counts, byte totals and the top user and file extension, and writes the
 * item texts by fixed group and item index. Each group starts from "Not Available" and zero
 * placeholders, which stay in place when its period has no data. Byte totals pass through
 * GetFileSizeAsString before they are shown.
 */
#region using

using System;
using System.Data;
using System.Windows.Forms;
using Renralio.Cab.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Renralio.Deviceshield.Data;
using Infragistics.Win.Misc;

#endregion

namespace Renralio.Deviceshield.Overview
{
    [SmartPart]
    public partial class OverviewExplorerView : UserControl, IRenralioView
    {
        #region attributes

        /// <summary>
        /// Holds the injected work item when it is a RenralioWorkItem, otherwise null, and is
        /// exposed only through the WorkItem property.
        /// </summary>
        private RenralioWorkItem workItem;

        #endregion

        #region constructors

        /// <summary>
        /// Builds the view through dependency injection, creates the controls, then fills them at
        /// once so the first display shows current figures.
        /// </summary>
        [InjectionConstructor]
        public OverviewExplorerView([ServiceDependency] WorkItem workItem)
        {
            // The cast gives null if the injected work item is not a RenralioWorkItem, and
            // WorkItem then returns null.
            this.workItem = workItem as RenralioWorkItem;
            
            this.InitializeComponent();
            // Must come after InitializeComponent, because the update methods write into the
            // explorer bar items that it creates.
            RefreshView();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Recomputes all three statistic groups and repaints the control, and can be called again
        /// at any time to reload the figures from the data layer.
        /// </summary>
        public void RefreshView()
        {
            this.UpdateTodaysStatistics();
            this.UpdateMonthlyStatistics();
            this.UpdateTotalStatistics();
            // Forces a repaint so the new item texts show right away.
            this.Refresh();
        }

        #endregion

        #region properties

        public RenralioWorkItem WorkItem
        {
            get { return workItem; }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Fills group 0 for the current day, from midnight to 23:59:59 of today.
        /// </summary>
        private void UpdateTodaysStatistics()
        {
            DateTime today = DateTime.Now.Date;
            // The range ends at 23:59:59 on today's date, so records made later in the day are
            // still counted.
            DateTime endPeriod = DateTime.Now.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
            string lastRecordTime = "Not Available";
            string mostActiveUser = "Not Available";
            string mostCommonFile = "Not Available";
            string uploadedSizes = "0 KB";
            string downloadedSizes = "0 KB";
            int uploadedCount = 0;
            int downloadedCount = 0;
            int userFileCount = 0;
            int extFileCount = 0;
            long uploadedAmt = 0;
            long downloadedAmt = 0;

            OverviewDataAccess overviewData = new OverviewDataAccess();

            DataTable history = overviewData.GetHistory(today, endPeriod);

            // Any history row at all counts as data for today; with no rows, every other query is
            // skipped and the placeholders are shown.
            if (history != null && history.Rows.Count > 0) 
            {
                // Takes the last row of the history table as the latest record and shows its time,
                // for example "4:21 PM".
                DateTime lastUpdated = Convert.ToDateTime(history.Rows[history.Rows.Count - 1]["_DATE"]);
                lastRecordTime = lastUpdated.ToString("h:mm tt");

                DataTable topExt = overviewData.GetTopFileExt(today, endPeriod, 1);
                DataTable topUser = overviewData.GetTopUsers(today, endPeriod, 1);

                // Only the first row is read, since the query asks for one entry; a null name or
                // count leaves the "Not Available" placeholder and a count of zero.
                if (topUser.Rows.Count > 0 && topUser.Rows[0][0] != DBNull.Value && topUser.Rows[0][1] != DBNull.Value) 
                {
                    mostActiveUser = Convert.ToString(topUser.Rows[0][0]);
                    userFileCount = Convert.ToInt32(topUser.Rows[0][1]);
                }

                if (topExt.Rows.Count > 0 && topExt.Rows[0][0] != DBNull.Value && topExt.Rows[0][1] != DBNull.Value)
                {
                    mostCommonFile = Convert.ToString(topExt.Rows[0][0]);
                    extFileCount = Convert.ToInt32(topExt.Rows[0][1]);
                }

                downloadedAmt = overviewData.GetDownloadedAmount(today, endPeriod);
                downloadedCount = overviewData.GetDownloadedCount(today, endPeriod);

                uploadedAmt = overviewData.GetUploadedAmount(today, endPeriod);
                uploadedCount = overviewData.GetUploadedCount(today, endPeriod);

                downloadedSizes = GetFileSizeAsString(downloadedAmt);
                uploadedSizes = GetFileSizeAsString(uploadedAmt);
            }

            // These indexes must match the item order in the designer, where group 0 holds five
            // items with the last-record item first; reordering the items there would break these
            // assignments.
            overviewExplorerBar.Groups[0].Items[0].Text = "Last Record: " + lastRecordTime;
            overviewExplorerBar.Groups[0].Items[1].Text = "Uploaded: " + uploadedCount + " files (" + uploadedSizes + ")";
            overviewExplorerBar.Groups[0].Items[2].Text = "Downloaded: " + downloadedCount + " files (" + downloadedSizes + ")";
            overviewExplorerBar.Groups[0].Items[3].Text = "Most Active User: " + mostActiveUser;
            overviewExplorerBar.Groups[0].Items[4].Text = "Most Common File: " + mostCommonFile;

            // The count is added only when it is positive, for example "Most Active User: Jdoe
            // (14)".
            if (userFileCount > 0) overviewExplorerBar.Groups[0].Items[3].Text = overviewExplorerBar.Groups[0].Items[3].Text + " (" + userFileCount + ")";
            if (extFileCount > 0) overviewExplorerBar.Groups[0].Items[4].Text = overviewExplorerBar.Groups[0].Items[4].Text + " (" + extFileCount + ")";
        }

        /// <summary>
        /// Fills group 1 for the month so far, from the first day of the current month to 23:59:59
        /// today.
        /// </summary>
        private void UpdateMonthlyStatistics()
        {
            DateTime begPeriod = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            DateTime endPeriod = DateTime.Now.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
            string mostActiveUser = "Not Available";
            string mostCommonFile = "Not Available";
            string uploadedSizes = "0 KB";
            string downloadedSizes = "0 KB";
            int uploadedCount = 0;
            int downloadedCount = 0;
            int userFileCount = 0;
            int extFileCount = 0;
            long uploadedAmt = 0;
            long downloadedAmt = 0;

            OverviewDataAccess overviewData = new OverviewDataAccess();

            DataTable history = overviewData.GetHistory(begPeriod, endPeriod);

            // Here the history table only tests whether the month has any data, because this group
            // has no last-record item to fill.
            if (history != null && history.Rows.Count > 0) 
            {

                DataTable topExt = overviewData.GetTopFileExt(begPeriod, endPeriod, 1);
                DataTable topUser = overviewData.GetTopUsers(begPeriod, endPeriod, 1);

                if (topUser.Rows.Count > 0 && topUser.Rows[0][0] != DBNull.Value && topUser.Rows[0][1] != DBNull.Value)
                {
                    mostActiveUser = Convert.ToString(topUser.Rows[0][0]);
                    userFileCount = Convert.ToInt32(topUser.Rows[0][1]);
                }

                if (topExt.Rows.Count > 0 && topExt.Rows[0][0] != DBNull.Value && topExt.Rows[0][1] != DBNull.Value)
                {
                    mostCommonFile = Convert.ToString(topExt.Rows[0][0]);
                    extFileCount = Convert.ToInt32(topExt.Rows[0][1]);
                }

                downloadedAmt = overviewData.GetDownloadedAmount(begPeriod, endPeriod);
                downloadedCount = overviewData.GetDownloadedCount(begPeriod, endPeriod);

                uploadedAmt = overviewData.GetUploadedAmount(begPeriod, endPeriod);
                uploadedCount = overviewData.GetUploadedCount(begPeriod, endPeriod);

                downloadedSizes = GetFileSizeAsString(downloadedAmt);
                uploadedSizes = GetFileSizeAsString(uploadedAmt);
            }

            // Group 1 has four items and no record-time entry, so its indexes are one lower than
            // in the other two groups.
            overviewExplorerBar.Groups[1].Items[0].Text = "Uploaded: " + uploadedCount + " files (" + uploadedSizes + ")";
            overviewExplorerBar.Groups[1].Items[1].Text = "Downloaded: " + downloadedCount + " files (" + downloadedSizes + ")";
            overviewExplorerBar.Groups[1].Items[2].Text = "Most Active User: " + mostActiveUser;
            overviewExplorerBar.Groups[1].Items[3].Text = "Most Common File: " + mostCommonFile;

            if (userFileCount > 0) overviewExplorerBar.Groups[1].Items[2].Text = overviewExplorerBar.Groups[1].Items[2].Text + " (" + userFileCount + ")";
            if (extFileCount > 0) overviewExplorerBar.Groups[1].Items[3].Text = overviewExplorerBar.Groups[1].Items[3].Text + " (" + extFileCount + ")";
        }

        /// <summary>
        /// Fills group 2 with all data, from the earliest date returned by
        /// ReportingDataAccess.GetMinDate to the end of today.
        /// </summary>
        private void UpdateTotalStatistics()
        {
            ReportingDataAccess reportDa = new ReportingDataAccess();
            DateTime minDate = reportDa.GetMinDate();

            DateTime defaultDate = new DateTime(2000, 1, 2);
            DateTime endPeriod = DateTime.Now.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
            string firstRecordDate = "Not Available";
            string mostActiveUser = "Not Available";
            string mostCommonFile = "Not Available";
            string uploadedSizes = "0 KB";
            string downloadedSizes = "0 KB";
            int uploadedCount = 0;
            int downloadedCount = 0;
            int userFileCount = 0;
            int extFileCount = 0;
            long uploadedAmt = 0;
            long downloadedAmt = 0;

            // An earliest date on or before 2 January 2000 counts as no data, so the placeholders
            // and zero counts are kept and no further queries run.
            if (minDate > defaultDate)
            {
                // Shows the full month name, for example "November 02, 2007".
                firstRecordDate = minDate.ToString("MMMM dd, yyyy");

                OverviewDataAccess overviewData = new OverviewDataAccess();

                DataTable topExt = overviewData.GetTopFileExt(minDate, endPeriod, 1);
                DataTable topUser = overviewData.GetTopUsers(minDate, endPeriod, 1);

                if (topUser.Rows.Count > 0 && topUser.Rows[0][0] != DBNull.Value && topUser.Rows[0][1] != DBNull.Value)
                {
                    mostActiveUser = Convert.ToString(topUser.Rows[0][0]);
                    userFileCount = Convert.ToInt32(topUser.Rows[0][1]);
                }

                if (topExt.Rows.Count > 0 && topExt.Rows[0][0] != DBNull.Value && topExt.Rows[0][1] != DBNull.Value)
                {
                    mostCommonFile = Convert.ToString(topExt.Rows[0][0]);
                    extFileCount = Convert.ToInt32(topExt.Rows[0][1]);
                }

                downloadedAmt = overviewData.GetDownloadedAmount(minDate, endPeriod);
                downloadedCount = overviewData.GetDownloadedCount(minDate, endPeriod);

                uploadedAmt = overviewData.GetUploadedAmount(minDate, endPeriod);
                uploadedCount = overviewData.GetUploadedCount(minDate, endPeriod);

                downloadedSizes = GetFileSizeAsString(downloadedAmt);
                uploadedSizes = GetFileSizeAsString(uploadedAmt);
            }

            // Group 2 has five items, with the first-record date at position 0.
            overviewExplorerBar.Groups[2].Items[0].Text = "First Record: " + firstRecordDate;
            overviewExplorerBar.Groups[2].Items[1].Text = "Uploaded: " + uploadedCount + " files (" + uploadedSizes + ")";
            overviewExplorerBar.Groups[2].Items[2].Text = "Downloaded: " + downloadedCount + " files (" + downloadedSizes + ")";
            overviewExplorerBar.Groups[2].Items[3].Text = "Most Active User: " + mostActiveUser;
            overviewExplorerBar.Groups[2].Items[4].Text = "Most Common File: " + mostCommonFile;

            if (userFileCount > 0) overviewExplorerBar.Groups[2].Items[3].Text = overviewExplorerBar.Groups[2].Items[3].Text + " (" + userFileCount + ")";
            if (extFileCount > 0) overviewExplorerBar.Groups[2].Items[4].Text = overviewExplorerBar.Groups[2].Items[4].Text + " (" + extFileCount + ")";
        }

        /// <summary>
        /// Turns a byte count into text in the largest unit that fits, from bytes up to YB. Any
        /// size of 1024 bytes or less, including zero and negative values, gives "0 KB".
        /// </summary>
        private string GetFileSizeAsString(long size)
        {
            string result = "0 KB";

            if (size > 1024)
            {
                double dSize = size;
                string[] sizes = { "{0} bytes", "{0} KB", "{0} MB", "{0} GB", "{0} TB", "{0} PB", "{0} EB", "{0} ZB", "{0} YB" };
                int order = 0;

                // Each pass moves up one unit and divides by 1024, cutting off past two decimals
                // instead of rounding. For example, 2,500,000 bytes becomes 2441.40 after the
                // first pass (KB) and 2.38 after the second (MB), so the result is "2.38 MB".
                while (order < sizes.Length - 1 && dSize >= 1024)
                {
                    order++;
                    dSize = (double)((long)(dSize * 100 / 1024)) / 100;
                }

                // The format drops trailing zeros and adds group separators, and the decimal and
                // group marks follow the current culture.
                result = string.Format(sizes[order], dSize.ToString("###,###,###.##"));
            }

            return result;
        }

        #endregion

    }
}
