/*
 * Checks rules the data jobs depend on. ExecuteSql runs a hand-built history query and returns its
 * first value as text, the report procedures widen their range to whole days, and fallback dates
 * apply when the history is empty. Rows are written through the base class's AddHistory, relative
 * to the current time or to a fixed day.
 */
using System;
using System.Data;
using Renralio.Deviceshield.Data;
using Xunit;

namespace Renralio.Deviceshield.Data.Tests
{
    /// <summary>
    /// The rules the jobs rest on: the alert monitor's inline SQL, the whole-day report range and
    /// the earliest and latest dates of an empty history.
    /// </summary>
    public class DataRulesTests : DatabaseTest
    {
        [Fact]
        public void ExecuteSqlRunsTheAlertMonitorsHistoryQuery()
        {
            DateTime now = DateTime.Now;
            AddHistory(now.AddMinutes(-5), "ann", "PC1", "USB Storage", "pdf", 100, "Local to Removable Copy", 0);
            AddHistory(now.AddMinutes(-10), "ann", "PC1", "USB Storage", "pdf", 200, "Local to Removable Copy", 1);
            AddHistory(now.AddMinutes(-15), "ann", "PC1", "USB Storage", "pdf", 400, "Removable to Local Copy", 0);
            AddHistory(now.AddMinutes(-90), "ann", "PC1", "USB Storage", "pdf", 800, "Local to Removable Copy", 0);
            AddHistory(now.AddMinutes(-5), "bob", "PC2", "USB Storage", "pdf", 1600, "Local to Removable Copy", 0);

            // As AlertsMonitor.GenerateMultiAlertSql builds it: a total of one user's uploads over
            // the last 60 minutes, with the dates in the culture's format.
            DateTime previous = now.Subtract(new TimeSpan(0, 60, 0));
            // DateTime.ToString uses the current culture, so the database must read the dates in
            // that same format for the range to match.
            string dateClause = "_DATE BETWEEN '" + previous.ToString() + "' AND '" + now.ToString() + "'";
            AlertsDataAccess alerts = new AlertsDataAccess();

            // Only that user's uploads inside the hour count, so 100 plus 200 gives 300. The 400
            // download, the upload from 90 minutes ago and the other user's upload are left out.
            Assert.Equal("300", alerts.ExecuteSql("SELECT SUM(_SIZE) FROM HISTORY WHERE " + dateClause + " AND (_SUMMARY LIKE '%to Removable%') AND (_USER='ann')"));
            // Within the hour on PC1, only the 200 row has a non-zero flag, so the count is 1.
            Assert.Equal("1", alerts.ExecuteSql("SELECT COUNT(_FILE) FROM HISTORY WHERE " + dateClause + " AND (_FLAGS<>'0') AND (_ASSET='PC1')"));
            // When the query returns no row, ExecuteSql gives an empty string.
            Assert.Equal("", alerts.ExecuteSql("SELECT _FILEEXT FROM HISTORY WHERE " + dateClause + " AND (_FLAGS='0') AND (_USER='nobody')"));
        }

        [Fact]
        public void ReportRangeCoversWholeDays()
        {
            DateTime day = new DateTime(2024, 3, 5);
            AddHistory(day.AddMinutes(30), "ann", "PC1", "USB Storage", "pdf", 100, "Local to Removable Copy", 0);
            AddHistory(day.AddDays(2).AddHours(23), "ann", "PC1", "USB Storage", "pdf", 100, "Local to Removable Copy", 0);
            AddHistory(day.AddDays(2).AddHours(23).AddMinutes(30), "bob", "PC2", "USB Storage", "pdf", 100, "Local to Removable Copy", 0);
            AddHistory(day.AddDays(3).AddMinutes(30), "ann", "PC1", "USB Storage", "pdf", 100, "Local to Removable Copy", 0);

            ReportingDataAccess reporting = new ReportingDataAccess();
            reporting.StartDate = day.AddHours(10).AddMinutes(15);
            // The start and end times fall inside their days, yet the report covers all of the
            // first day and all of the last day.
            reporting.EndDate = day.AddDays(2).AddHours(8);

            DataTable all = reporting.GetReport("history_ReportActivity");
            // Rows are one per day with that day's count: one on the first day and two on the
            // last. There is no row for the day between, and the row after the end day is left
            // out.
            Assert.Equal(2, all.Rows.Count);
            Assert.Equal(day, (DateTime)all.Rows[0][0]);
            Assert.Equal(1, Convert.ToInt32(all.Rows[0][1]));
            Assert.Equal(day.AddDays(2), (DateTime)all.Rows[1][0]);
            Assert.Equal(2, Convert.ToInt32(all.Rows[1][1]));

            DataTable ann = reporting.GetReport("history_ReportActivityUser", "ann");
            // The user report still has a row for each day, but on the last day it counts only
            // that user's row.
            Assert.Equal(1, Convert.ToInt32(ann.Rows[1][1]));
            // GetMinDate returns the earliest history time itself, not just its date.
            Assert.Equal(day.AddMinutes(30), reporting.GetMinDate());
        }

        [Fact]
        public void DatesOfAnEmptyHistoryAreTheYear2000AndToday()
        {
            Assert.Equal(new DateTime(2000, 1, 1), new ReportingDataAccess().GetMinDate());
            // With no history, the minimum falls back to a fixed date and the maximum to today's
            // date.
            Assert.Equal(DateTime.Now.Date, new ReportingDataAccess().GetMaxDate());
        }
    }
}
