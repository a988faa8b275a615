/*
 * Holds the single process-wide set of connection settings and turns them into a SQL Server
 * connection string for the DeviceShield database. The string is rebuilt whenever a setting
 * changes. Callers get connections through CreateOpenConnection, which falls back to a dialog when
 * the first open fails.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Data;

namespace Renralio.Deviceshield.Data
{
    public class DeviceshieldConnection
    {
        private string serverName;
        private string connStr;

        private bool useTrustedConnection = true;
        private string serverUserName = "DSUser1";
        private string serverPassword = "DB_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Created once, when the class is first used, and the constructor reads the app settings
        /// at that moment.
        /// </summary>
        private static readonly DeviceshieldConnection dsConn = new DeviceshieldConnection();

        private DeviceshieldConnection()
        {
            // ServerName is set first and builds a string using the default trusted mode, and the
            // next line rebuilds it with the configured mode. A missing UseTrustedConnection
            // setting converts to false, which selects the user name and password.
            this.ServerName = ConfigurationManager.AppSettings["Server"];
            this.UseTrustedConnection = Convert.ToBoolean(ConfigurationManager.AppSettings["UseTrustedConnection"]);
        }

        public static DeviceshieldConnection Instance
        {
            get
            {
                return dsConn;
            }
        }

        public string ServerName
        {
            get
            {
                return this.serverName;
            }
            set
            {
                this.serverName = value;
                this.UpdateConnectionString();
            }
        }

        public string ServerUserName
        {
            get
            {
                return this.serverUserName;
            }
            set
            {
                this.serverUserName = value;
                this.UpdateConnectionString();
            }
        }

        public string ServerPassword
        {
            get
            {
                return this.serverPassword;
            }
            set
            {
                this.serverPassword = value;
                this.UpdateConnectionString();
            }
        }

        public bool UseTrustedConnection
        {
            get
            {
                return this.useTrustedConnection;
            }
            set
            {
                this.useTrustedConnection = value;
                this.UpdateConnectionString();
            }
        }

        private void UpdateConnectionString()
        {
            if (this.useTrustedConnection == true)
            {
                // For server db1 this gives
                // Server=db1;Database=DeviceShield;Trusted_Connection=Yes;
                this.connStr = "Server=" + this.serverName + ";Database=DeviceShield;Trusted_Connection=Yes;";
            }
            else
            {
                this.connStr = "Server=" + this.serverName + ";Database=DeviceShield;User Id=" + this.serverUserName + ";password=" + this.serverPassword;
            }
        }

        public string ConnectionString
        {
            get
            {
                return this.connStr;
            }
        }

        public bool TestConnection()
        {
            // Open throws when it fails, so a failure reaches the caller as an exception. False is
            // returned only if Open succeeds but the state is not Open.
            using (SqlConnection conn = new SqlConnection(this.connStr))
            {
                conn.Open();
                if (conn.State == ConnectionState.Open)
                {
                    return true;
                }
            }

            return false;
        }

        public SqlConnection CreateOpenConnection()
        {
            SqlConnection conn = new SqlConnection(this.connStr);
            try
            {
                conn.Open();
                return conn;
            }
            catch (Exception)
            {
                // Any open failure shows this dialog modally, seeded with the current server. The
                // connection is then rebuilt from connStr as it stands after the dialog, so
                // setting changes made meanwhile take effect. A second failure is thrown to the
                // caller, who owns and disposes the returned connection.
                DatabaseConnectionForm f = new DatabaseConnectionForm();
                f.SetServerValue(this.serverName);
                f.ShowDialog();

                conn = new SqlConnection(this.connStr);
                conn.Open();
                return conn;
            }
        }
    }
}
