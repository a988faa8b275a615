/*
 * Shared base of the service tests. Static initialisation starts the in-test SMTP server, then
 * points the service's mail and directory settings at local endpoints and picks a free client port
 * once. Each instance gets a fresh user name, an empty mail list and an empty ALERT table. Helpers
 * write HISTORY rows and alerts, feed a record to the alerts monitor and run one monitor pass.
 * Others start a client server on the free port and talk to it over its line protocol.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Renralio.Deviceshield.Alerts;
using Renralio.Deviceshield.Data;

namespace Renralio.Deviceshield.SystemService.Tests
{
    /// <summary>
    /// The service's settings pointed at an SMTP server inside the test, the directory stand-in
    /// and a free client port; no alerts configured before or after a test.
    /// </summary>
    public abstract class ServiceTest : IDisposable
    {
        internal static readonly SmtpSink Smtp = new SmtpSink();
        /// <summary>
        /// Static fields initialise in declaration order, so Smtp already exists and Smtp.Port is
        /// valid when Configure runs.
        /// </summary>
        protected static readonly int ClientPort = Configure();
        /// <summary>
        /// 'u' plus ten hex digits of a new GUID, so rows this test writes can be told apart from
        /// other tests' rows.
        /// </summary>
        protected readonly string User = "u" + Guid.NewGuid().ToString("N").Substring(0, 10);

        protected ServiceTest()
        {
            // Invariant culture, so the numbers and dates formatted into mails match the texts the
            // tests expect.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // The sink and the ALERT table are shared by all tests, so both are emptied before
            // each one.
            Smtp.Clear();
            Sql("DELETE FROM ALERT");
        }

        public void Dispose()
        {
            Sql("DELETE FROM ALERT");
        }

        private static int Configure()
        {
            // Binding port 0 lets the OS pick a free port, which is read and released at once. It
            // is free at this moment but not reserved.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            SettingsDataAccess settings = new SettingsDataAccess();
            settings.SetSetting("MailServer", "127.0.0.1", false);
            settings.SetSetting("MailPort", Smtp.Port.ToString(), false);
            settings.SetSetting("MailAddress", "alerts@deviceshield.example", false);
            // The sink answers every command with success, so no authentication is needed.
            settings.SetSetting("MailRequiresAuthentication", "False", false);
            settings.SetSetting("LdapPath", "LDAP://127.0.0.1:38900/dc=deviceshield,dc=example", false);
            return port;
        }

        /// <summary>
        /// A client server started on the free port; the ServerPort setting is put back after.
        /// </summary>
        protected static TcpController StartController()
        {
            SettingsDataAccess settings = new SettingsDataAccess();
            string serverPort = settings.GetSetting("ServerPort", false);
            // The free port is set only around Start and put back in finally, even if Start
            // throws.
            settings.SetSetting("ServerPort", ClientPort.ToString(), false);
            TcpController controller = new TcpController();
            try
            {
                controller.Start();
            }
            finally
            {
                settings.SetSetting("ServerPort", serverPort, false);
            }
            return controller;
        }

        protected static string Sql(string batch)
        {
            using (SqlConnection conn = DeviceshieldConnection.Instance.CreateOpenConnection())
            {
                // ExecuteScalar gives the first column of the first row. Convert.ToString turns a
                // null or DBNull result into an empty string, as for DELETE or INSERT batches.
                return Convert.ToString(new SqlCommand(batch, conn).ExecuteScalar());
            }
        }

        protected static void AddHistory(DateTime date, string user, string asset, long size, string summary, int flags)
        {
            // Dates are written as yyyy-MM-dd HH:mm:ss, and the file is fixed to f.doc with
            // extension doc.
            Sql("INSERT INTO HISTORY (_DATE, _USER, _ASSET, _FILE, _FILEEXT, _SIZE, _SUMMARY, _FLAGS) VALUES ('" +
                date.ToString("yyyy-MM-dd HH:mm:ss") + "', '" + user + "', '" + asset + "', 'f.doc', 'doc', " + size + ", '" + summary + "', " + flags + ")");
        }

        protected static void AddAlert(AlertType type, AlertScope scope, string scopeValue, string comparison, int pastMinutes = -1, int nextMinutes = -1)
        {
            AlertsController.Instance.AddAlert(type, scope, scopeValue, comparison, pastMinutes, nextMinutes);
        }

        /// <summary>
        /// One record as a client reports it, checked against the single-operation alerts.
        /// </summary>
        protected static void Operate(string user, string asset, string file, string ext, string size, string summary, string flags)
        {
            // Columns and values are parallel lists and must line up index by index.
            List<string> columns = new List<string> { "_DATE", "_USER", "_ASSET", "_FILE", "_FILEEXT", "_SIZE", "_SUMMARY", "_FLAGS", "_DEVTYPE", "_DEVMODEL" };
            List<string> values = new List<string> { DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), user, asset, file, ext, size, summary, flags, "USB", "Kingston DataTraveler" };
            AlertsMonitor.MonitorOperation(columns, values);
        }

        /// <summary>
        /// One pass of the alerts monitor, as its one-minute timer runs it.
        /// </summary>
        protected static void Tick()
        {
            // CheckAlerts is private and takes one argument, passed as null. A new AlertsMonitor
            // is made for each pass.
            typeof(AlertsMonitor).GetMethod("CheckAlerts", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new AlertsMonitor(), new object[] { null });
        }

        /// <summary>
        /// A client connection speaking the service's line protocol.
        /// </summary>
        protected sealed class Client : IDisposable
        {
            private readonly TcpClient tcp;
            private readonly StreamReader reader;
            private readonly StreamWriter writer;

            public Client(int port)
            {
                // The receive timeout makes a read with no reply fail after 10 seconds instead of
                // blocking.
                this.tcp = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 10000 };
                this.reader = new StreamReader(this.tcp.GetStream(), Encoding.UTF8);
                // UTF8Encoding(false) writes no byte-order mark before the first message, and
                // AutoFlush sends each line at once.
                this.writer = new StreamWriter(this.tcp.GetStream(), new UTF8Encoding(false)) { AutoFlush = true };
            }

            public void Send(XElement message)
            {
                // DisableFormatting keeps the element on one line, since each message ends at
                // '\n'.
                this.writer.Write(message.ToString(SaveOptions.DisableFormatting) + "\n");
            }

            public XElement RequestRules(string computer, string user)
            {
                this.Send(new XElement("REQUEST_RULES", new XElement("COMPUTER", computer), new XElement("USER", user), new XElement("VERSION", "2.1")));
                // A rules request expects exactly one reply line holding one XML element.
                return XElement.Parse(this.reader.ReadLine());
            }

            public string ReadLine()
            {
                return this.reader.ReadLine();
            }

            public void Dispose()
            {
                // Closing the TcpClient also closes the network stream that the reader and writer
                // share.
                this.tcp.Close();
            }
        }
    }
}
