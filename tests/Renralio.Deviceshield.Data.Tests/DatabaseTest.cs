using System;
using System.Data.SqlClient;
using Renralio.Deviceshield.Data;

namespace Renralio.Deviceshield.Data.Tests
{
    /// <summary>
    /// Base of the tests on the database: each test starts with empty tables (SETTINGS keeps its
    /// seed; the tests use their own keys there).
    /// </summary>
    public abstract class DatabaseTest
    {
        protected DatabaseTest()
        {
            Execute("TRUNCATE pc, port, devtype, policy, rules, history, reports, alert RESTART IDENTITY");
        }

        /// <summary>
        /// Runs a SQL batch on the data layer's connection string. It opens its own connection, so
        /// an unreachable server fails the test instead of showing the connection dialog.
        /// </summary>
        protected static void Execute(string sql)
        {
            using (SqlConnection conn = new SqlConnection(DeviceshieldConnection.Instance.ConnectionString))
            {
                conn.Open();
                new SqlCommand(sql, conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds a HISTORY record of one copy.
        /// </summary>
        protected static void AddHistory(DateTime date, string user, string asset, string devType, string fileExt, long size, string summary, int flags)
        {
            Execute(string.Format(
                "INSERT INTO HISTORY (_DATE, _USER, _ASSET, _DEVTYPE, _FILE, _FILEEXT, _SIZE, _SUMMARY, _FLAGS) " +
                "VALUES ('{0:yyyy-MM-dd HH:mm:ss}', '{1}', '{2}', '{3}', 'file.{4}', '{4}', {5}, '{6}', {7})",
                date, user, asset, devType, fileExt, size, summary, flags));
        }
    }
}
