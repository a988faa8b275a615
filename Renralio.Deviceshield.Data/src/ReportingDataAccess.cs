/*
 * Reads report data, the users and computers to pick from, and saved custom report definitions,
 * and holds the date range that reports cover. StartDate and EndDate are instance state. Both
 * GetReport overloads pass them to whatever procedure the caller names, so the range must be set
 * before a report is run. Each saved report stores its columns and its grouping as two
 * comma-joined strings. AddCustomReport builds these strings, and GetReportColumns and
 * GetReportGrouping split them back into lists. Every method opens its own connection from the
 * DeviceshieldConnection singleton and closes it before returning.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Renralio.Deviceshield.Data {
    public class ReportingDataAccess {

        private DeviceshieldConnection dsConn;
        /// <summary>
        /// By default the range covers only today: today at 00:00:00 through today at 23:59:59.
        /// These values are taken when the object is built, not when a report runs.
        /// </summary>
        private DateTime startDate = DateTime.Now.Date;
        private DateTime endDate = DateTime.Now.Date.Add(new TimeSpan(23, 59, 59));

        public ReportingDataAccess() {
            dsConn = DeviceshieldConnection.Instance;
        }

        public DateTime StartDate {
            get {
                return startDate;
            }
            set {
                // The time of day is dropped, so a value at 14:30 on some day stores midnight at
                // the start of that day.
                startDate = value.Date;
            }
        }

        public DateTime EndDate {
            get {
                return endDate;
            }
            set {
                // Any time on a day becomes 23:59:59 of that day, so the range includes all of the
                // end day. Setting both dates to the same day reports that single day.
                endDate = value.Date.Add(new TimeSpan(23, 59, 59));
            }
        }

        public DataTable GetReport(string procedureName) {

            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand(procedureName, conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@startDate", SqlDbType.DateTime);
                cmd.Parameters["@startDate"].Value = startDate;
                cmd.Parameters.Add("@endDate", SqlDbType.DateTime);
                cmd.Parameters["@endDate"].Value = endDate;
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                DataTable history = new DataTable(TableNames.HISTORY);
                adapter.Fill(history);
                conn.Close();
                return history;
            }
        }

        public DataTable GetReport(string procedureName, string filterValue) {
            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand(procedureName, conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@filterValue", SqlDbType.VarChar);
                cmd.Parameters["@filterValue"].Value = filterValue;
                cmd.Parameters.Add("@startDate", SqlDbType.DateTime);
                cmd.Parameters["@startDate"].Value = startDate;
                cmd.Parameters.Add("@endDate", SqlDbType.DateTime);
                cmd.Parameters["@endDate"].Value = endDate;
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                DataTable history = new DataTable(TableNames.HISTORY);
                adapter.Fill(history);
                conn.Close();
                return history;
            }
        }

        public List<string> GetUsers() {
            List<string> users = new List<string>();

            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("history_GetUsers", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                DataTable usersTable = new DataTable(TableNames.HISTORY);
                adapter.Fill(usersTable);
                foreach (DataRow row in usersTable.Rows) {
                    // Only the first column is read. A DBNull cell converts to an empty string, so
                    // it is dropped along with any empty names.
                    string user = row[0].ToString();
                    if (user != null && user != "") {
                        users.Add(user);
                    }
                }
                conn.Close();
                return users;
            }
        }

        public List<string> GetComputers() {
            List<string> computers = new List<string>();

            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("history_GetComputers", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                DataTable computersTable = new DataTable(TableNames.HISTORY);
                adapter.Fill(computersTable);
                foreach (DataRow row in computersTable.Rows) {
                    // Same rule as GetUsers: empty names and NULL cells in the first column are
                    // skipped.
                    string computer = row[0].ToString();
                    if (computer != null && computer != "") {
                        computers.Add(computer);
                    }
                }
                conn.Close();
                return computers;
            }

        }

        public List<string> GetCustomReports() {
            List<string> reports = new List<string>();

            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("reports_GetCustomReportNames", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                DataTable reportsTable = new DataTable(TableNames.REPORTS);
                adapter.Fill(reportsTable);
                foreach (DataRow row in reportsTable.Rows) {
                    // Names are taken from the first column as they are. Unlike GetUsers and
                    // GetComputers, empty names are kept.
                    reports.Add(row[0].ToString());
                }
                conn.Close();
                return reports;
            }
        }

        public void DeleteCustomReport(string reportName) {
            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("reports_Delete", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@reportName", SqlDbType.VarChar);
                cmd.Parameters["@reportName"].Value = reportName;
                cmd.ExecuteScalar();
                conn.Close();
            }	
        }

        public List<string> GetReportColumns(string reportName) {
            List<string> colStrings = new List<string>();
            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("reports_GetReportColumns", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                // The parameter is added after the adapter is created. This works because the
                // adapter holds the same command object and reads its parameters only when Fill
                // runs.
                cmd.Parameters.Add("@report_name", SqlDbType.VarChar);
                cmd.Parameters["@report_name"].Value = reportName;

                DataTable cols = new DataTable(TableNames.REPORTS);
                adap.Fill(cols);
                if (cols.Rows.Count > 0) {
                    // Only the first cell of the first row is read. For example,
                    // "Date,User,,Device," yields Date, User and Device, because empty pieces are
                    // dropped. When there is no row, the result is an empty list.
                    string columnsString = Convert.ToString(cols.Rows[0][0]);
                    string[] subs = columnsString.Split(',');
                    for (int i = 0; i < subs.Length; i++) {
                        if (subs[i] != null && subs[i] != "") {
                            colStrings.Add(subs[i]);
                        }
                    }
                }
                conn.Close();
                return colStrings;
            }
        }

        public List<string> GetReportGrouping(string reportName) {
            List<string> colStrings = new List<string>();
            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("reports_GetReportGroups", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adap = new SqlDataAdapter(cmd);
                cmd.Parameters.Add("@report_name", SqlDbType.VarChar);
                cmd.Parameters["@report_name"].Value = reportName;

                DataTable groups = new DataTable(TableNames.REPORTS);
                adap.Fill(groups);
                if (groups.Rows.Count > 0) {
                    // Parsed the same way as GetReportColumns, but on the grouping string.
                    string groupsString = Convert.ToString(groups.Rows[0][0]);
                    string[] subs = groupsString.Split(',');
                    for (int i = 0; i < subs.Length; i++) {
                        if (subs[i] != null && subs[i] != "") {
                            colStrings.Add(subs[i]);
                        }
                    }
                }
                conn.Close();
                return colStrings;
            }
        }

        public void AddCustomReport(string reportName, List<string> groupedColumns, List<string> columnsList) {
            String groupStr = "";
            string columnStr = "";

            if (columnsList.Count > 0) {
                foreach (string col in columnsList) {
                    // Each column is followed by a comma, so Date and User give "Date,User,". The
                    // trailing empty piece is dropped when GetReportColumns splits the string
                    // again. An empty list sends an empty string.
                    columnStr += col;
                    columnStr += ",";
                }
                columnStr.Remove(columnStr.Length - 2);
            }

            if (groupedColumns.Count > 0) {
                foreach (string col in groupedColumns) {
                    // Grouped columns are joined the same way, and GetReportGrouping reads them
                    // back.
                    groupStr += col;
                    groupStr += ",";
                }
                groupStr.Remove(groupStr.Length - 2);
            }
            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("reports_Add", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@reportName", SqlDbType.VarChar);
                cmd.Parameters["@reportName"].Value = reportName;
                cmd.Parameters.Add("@reportColumns", SqlDbType.VarChar);
                cmd.Parameters["@reportColumns"].Value = columnStr;
                cmd.Parameters.Add("@reportGrouping", SqlDbType.VarChar);
                cmd.Parameters["@reportGrouping"].Value = groupStr;
                // The report is saved with the name, column string and grouping string exactly as
                // built above.
                cmd.ExecuteScalar();
                conn.Close();
            }
        }

        public DateTime GetMinDate() {
            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("history_GetMinDate", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                DataTable minDate = new DataTable(TableNames.HISTORY);
                adapter.Fill(minDate);

                // Returned when the procedure gives NULL as the earliest history date.
                DateTime minTime = new DateTime(2000, 1, 1);

                if (minDate.Rows[0][0] != DBNull.Value) {
                    minTime = (DateTime)minDate.Rows[0][0];
                }
                conn.Close();
                return minTime;
            }
        }

        /// <summary>
        /// Returns the latest history date, or today at midnight when the history is empty.
        /// </summary>
        public DateTime GetMaxDate() {
            using (SqlConnection conn = dsConn.CreateOpenConnection()) {
                SqlCommand cmd = new SqlCommand("history_GetMaxDate", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                DataTable maxDate = new DataTable(TableNames.HISTORY);
                adapter.Fill(maxDate);

                DateTime maxTime = DateTime.Now.Date;

                if (maxDate.Rows.Count > 0 && maxDate.Rows[0][0] != DBNull.Value) {
                    // The cast expects the first column returned by the procedure to hold a
                    // datetime.
                    maxTime = (DateTime)maxDate.Rows[0][0];
                }
                conn.Close();

                return maxTime;
            }
        }
    }
}
