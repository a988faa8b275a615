using System;
using System.Data;
using System.Data.SqlClient;

namespace Renralio.Deviceshield.Data
{
    /// <summary>
    /// Reads the HISTORY figures of the overview and the report mails over a date range. An
    /// upload is a record whose _SUMMARY says "to Removable", a download one that says "Removable
    /// to", as the alerts monitor reads them.
    /// </summary>
    public class OverviewDataAccess
    {
        private DeviceshieldConnection dsConn;

        public OverviewDataAccess()
        {
            dsConn = DeviceshieldConnection.Instance;
        }

        /// <summary>
        /// Gets the history records in the range, oldest first.
        /// </summary>
        public DataTable GetHistory(DateTime startDate, DateTime endDate)
        {
            return this.GetTable("history_GetHistory", startDate, endDate, null);
        }

        /// <summary>
        /// Gets the most used file extensions: column 0 the extension, column 1 its count.
        /// </summary>
        public DataTable GetTopFileExt(DateTime startDate, DateTime endDate, int top)
        {
            return this.GetTable("history_GetTopFileExt", startDate, endDate, top);
        }

        /// <summary>
        /// Gets the most active users: column 0 the user, column 1 the count of records.
        /// </summary>
        public DataTable GetTopUsers(DateTime startDate, DateTime endDate, int top)
        {
            return this.GetTable("history_GetTopUsers", startDate, endDate, top);
        }

        /// <summary>
        /// Gets the most used device types: column 0 the type, column 1 the count of records.
        /// </summary>
        public DataTable GetTopDeviceTypes(DateTime startDate, DateTime endDate, int top)
        {
            return this.GetTable("history_GetTopDeviceTypes", startDate, endDate, top);
        }

        public int GetUploadedCount(DateTime startDate, DateTime endDate)
        {
            return Convert.ToInt32(this.GetTable("history_GetUploadedCount", startDate, endDate, null).Rows[0][0]);
        }

        public int GetDownloadedCount(DateTime startDate, DateTime endDate)
        {
            return Convert.ToInt32(this.GetTable("history_GetDownloadedCount", startDate, endDate, null).Rows[0][0]);
        }

        /// <summary>
        /// Gets the bytes uploaded in the range.
        /// </summary>
        public long GetUploadedAmount(DateTime startDate, DateTime endDate)
        {
            return Convert.ToInt64(this.GetTable("history_GetUploadedAmount", startDate, endDate, null).Rows[0][0]);
        }

        /// <summary>
        /// Gets the bytes downloaded in the range.
        /// </summary>
        public long GetDownloadedAmount(DateTime startDate, DateTime endDate)
        {
            return Convert.ToInt64(this.GetTable("history_GetDownloadedAmount", startDate, endDate, null).Rows[0][0]);
        }

        private DataTable GetTable(string procedure, DateTime startDate, DateTime endDate, int? top)
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand(procedure, conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@startDate", SqlDbType.DateTime));
                comm.Parameters["@startDate"].Value = startDate;
                comm.Parameters.Add(new SqlParameter("@endDate", SqlDbType.DateTime));
                comm.Parameters["@endDate"].Value = endDate;
                if (top.HasValue)
                {
                    comm.Parameters.Add(new SqlParameter("@top", SqlDbType.Int));
                    comm.Parameters["@top"].Value = top.Value;
                }
                SqlDataAdapter adp = new SqlDataAdapter(comm);
                DataTable dtTable = new DataTable(TableNames.HISTORY);
                adp.Fill(dtTable);
                conn.Close();
                return dtTable;
            }
        }
    }
}
