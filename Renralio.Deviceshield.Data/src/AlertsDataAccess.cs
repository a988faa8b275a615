/*
 * Reads and changes alert records through stored procedures. Each call opens its own connection
 * from the shared DeviceshieldConnection and closes it before returning. Write methods ignore
 * whatever the procedure returns. ExecuteSql runs caller-supplied text directly and hands back one
 * value as a string.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Renralio.Deviceshield.Data
{
    public class AlertsDataAccess
    {
        /// <summary>
        /// Shared singleton. Every method asks it for a freshly opened connection, which can bring
        /// up a connection dialog if the first open fails.
        /// </summary>
        private DeviceshieldConnection dsConn;

        public AlertsDataAccess()
        {
            dsConn = DeviceshieldConnection.Instance;
        }

        /// <summary>
        /// Get a table containing all of the alerts installed in Deviceshield.
        /// </summary>
        /// <returns>A DataTable containing the alerts installed in Deviceshield.</returns>
        public DataTable GetAlerts()
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("alert_GetTable", conn);
                comm.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter adp = new SqlDataAdapter(comm);
                DataSet dset = new DataSet("ALERT");
                // FillSchema runs before Fill so the table takes key and column constraints from
                // the source, not just the columns inferred from the rows.
                adp.FillSchema(dset, SchemaType.Source, "ALERT");
                adp.Fill(dset, "ALERT");
                conn.Close();
                // Only the table is returned, and it stays usable after the DataSet and the
                // connection go out of scope.
                return dset.Tables["ALERT"];
            }
        }

        public void AddAlert(int alertType, int scope, string scopeValue, string comparisonValue, int pastMinutes, int nextAlertMinutes)
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("alert_Add", conn);
                comm.CommandType = CommandType.StoredProcedure;
                // Parameter names must match those of alert_Add. Values are passed through
                // unchanged, and a null string is not converted to DBNull here.
                comm.Parameters.Add(new SqlParameter("@alertType", SqlDbType.Int));
                comm.Parameters["@alertType"].Value = alertType;
                comm.Parameters.Add(new SqlParameter("@scope", SqlDbType.Int));
                comm.Parameters["@scope"].Value = scope;
                comm.Parameters.Add(new SqlParameter("@scopeValue", SqlDbType.VarChar));
                comm.Parameters["@scopeValue"].Value = scopeValue;
                comm.Parameters.Add(new SqlParameter("@comparisonValue", SqlDbType.VarChar));
                comm.Parameters["@comparisonValue"].Value = comparisonValue;
                comm.Parameters.Add(new SqlParameter("@pastMinutes", SqlDbType.Int));
                comm.Parameters["@pastMinutes"].Value = pastMinutes;
                comm.Parameters.Add(new SqlParameter("@nextAlertMinutes", SqlDbType.Int));
                comm.Parameters["@nextAlertMinutes"].Value = nextAlertMinutes;
                // ExecuteScalar only runs the procedure and its return value is ignored, so
                // success shows only as the absence of an exception.
                comm.ExecuteScalar();
                conn.Close();
            }
        }

        public void DeleteAlert(int alertId)
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("alert_Delete", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@id", SqlDbType.Int));
                comm.Parameters["@id"].Value = alertId;
                comm.ExecuteScalar();
                conn.Close();
            }
        }

        public void UpdateLastAlert(int alertId, DateTime alertDate)
        {
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                SqlCommand comm = new SqlCommand("alert_UpdateLastAlert", conn);
                comm.CommandType = CommandType.StoredProcedure;
                comm.Parameters.Add(new SqlParameter("@id", SqlDbType.Int));
                comm.Parameters["@id"].Value = alertId;
                // The time is stored exactly as passed in, with no time-zone conversion here.
                comm.Parameters.Add(new SqlParameter("@lastAlert", SqlDbType.DateTime));
                comm.Parameters["@lastAlert"].Value = alertDate;
                comm.ExecuteScalar();
                conn.Close();
            }
        }

        /// <summary>
        /// Execute a passed in the sql command and returns a string representing the result.
        /// </summary>
        /// <param name="sql">The sql to execute.  Note that the command must return only one value.</param>
        /// <returns>The first value of the first row, or an empty string.</returns>
        public string ExecuteSql(string sql)
        {
            // Starts empty, so a query that returns no rows yields an empty string rather than
            // null.
            string strResult = "";
            using (SqlConnection conn = dsConn.CreateOpenConnection())
            {
                // CommandType stays at its default, so sql runs as literal command text.
                SqlCommand comm = new SqlCommand(sql, conn);
                SqlDataReader reader = comm.ExecuteReader();
                if (reader.Read() == true)
                {
                    // Only column 0 of the first row is read, and other rows and columns are
                    // ignored. A database NULL becomes an empty string through Convert.ToString.
                    strResult = Convert.ToString(reader[0]);
                }
                reader.Close();
                conn.Close();
            }
            return strResult;
        }
    }
}
