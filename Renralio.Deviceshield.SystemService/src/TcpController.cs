using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.DirectoryServices;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using Renralio.Deviceshield.Data;

namespace Renralio.Deviceshield.SystemService
{
    /// <summary>
    /// The server that DeviceShield clients connect to, on the port of the ServerPort setting. A
    /// client asks for its rules (REQUEST_RULES, answered with RESPONSE_RULES) and sends its
    /// HISTORY records, which are stored and checked against the single-operation alerts. The
    /// console reaches this object by remoting to stop or remove a connected client.
    /// </summary>
    public class TcpController : MarshalByRefObject
    {
        #region Variables

        /// <summary>
        /// The HISTORY columns a client record may carry (all but the _ID the database assigns).
        /// </summary>
        private static readonly string[] historyColumns = { "_DATE", "_USER", "_ASSET", "_PORT", "_DEVTYPE", "_DEVMODEL", "_DEVVOLUME", "_FILE",
                                                            "_FILEEXT", "_SRCFILE", "_DESTFILE", "_SIZE", "_APPLICATION", "_SUMMARY", "_FLAGS", "_RULE" };

        private TcpListener listener;
        private Thread listenThread;
        private List<TcpConnection> connections = new List<TcpConnection>();

        #endregion

        #region Construction

        /// <summary>
        /// default constructor; the server listens from Start on
        /// </summary>
        public TcpController()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Listens for clients on the port of the ServerPort setting.
        /// </summary>
        public void Start()
        {
            SettingsDataAccess settingsDA = new SettingsDataAccess();
            int port = Convert.ToInt32(settingsDA.GetSetting("ServerPort", false));

            this.listener = new TcpListener(IPAddress.Any, port);
            this.listener.Start();

            this.listenThread = new Thread(this.Listen);
            this.listenThread.IsBackground = true;
            this.listenThread.Start();
        }

        /// <summary>
        /// Stops listening and closes every client connection.
        /// </summary>
        public void Stop()
        {
            if (this.listener != null)
            {
                this.listener.Stop();
            }

            lock (this.connections)
            {
                foreach (TcpConnection connection in this.connections.ToArray())
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Asks the connected client of a computer to stop.
        /// </summary>
        /// <returns>whether a client of that computer was connected</returns>
        public bool StopClient(string computerName)
        {
            return this.SendToClient(computerName, ClientMessages.StopClient);
        }

        /// <summary>
        /// Asks the connected client of a computer to remove itself.
        /// </summary>
        /// <returns>whether a client of that computer was connected</returns>
        public bool RemoveClient(string computerName)
        {
            return this.SendToClient(computerName, ClientMessages.RemoveClient);
        }

        /// <summary>
        /// The published object lives as long as the service, not for a remoting lease.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// The names of the directory groups a user is in, nearest first: the groups that list
        /// the user as a member, then the groups that list those groups, and so on. The directory
        /// is the one at the LDAP path of the LdapPath setting.
        /// </summary>
        public static List<string> GetGroupsForUser(string userName)
        {
            List<string> groups = new List<string>();
            SettingsDataAccess settingsDA = new SettingsDataAccess();
            string ldapPath = settingsDA.GetSetting("LdapPath", false);

            using (DirectoryEntry root = new DirectoryEntry(ldapPath, null, null, AuthenticationTypes.Anonymous))
            using (DirectorySearcher searcher = new DirectorySearcher(root, "(uid=" + userName + ")"))
            {
                SearchResult user = searcher.FindOne();
                if (user == null)
                {
                    return groups;
                }

                Queue<string> members = new Queue<string>();
                members.Enqueue(GetDistinguishedName(user));
                while (members.Count > 0)
                {
                    searcher.Filter = "(&(objectClass=groupOfNames)(member=" + members.Dequeue() + "))";
                    foreach (SearchResult group in searcher.FindAll())
                    {
                        string groupName = Convert.ToString(group.Properties["cn"][0]);
                        if (!groups.Contains(groupName))
                        {
                            groups.Add(groupName);
                            members.Enqueue(GetDistinguishedName(group));
                        }
                    }
                }
            }

            return groups;
        }

        #endregion

        #region Private Methods

        private void Listen()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = this.listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    // the listener was stopped
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (InvalidOperationException)
                {
                    // stopped before the first accept
                    return;
                }

                TcpConnection connection = new TcpConnection(client);
                connection.MessageReceived += new TcpMessageReceived(this.connection_MessageReceived);
                connection.Closed += new EventHandler(this.connection_Closed);
                lock (this.connections)
                {
                    this.connections.Add(connection);
                }
                connection.Start();
            }
        }

        private void connection_Closed(object sender, EventArgs e)
        {
            lock (this.connections)
            {
                this.connections.Remove((TcpConnection)sender);
            }
        }

        /// <summary>
        /// Each message is one XML element named after its MessageTypes constant.
        /// </summary>
        private void connection_MessageReceived(TcpConnection sender, string message)
        {
            try
            {
                XElement element = XElement.Parse(message);
                switch (element.Name.LocalName)
                {
                    case MessageTypes.RequestRules:
                        this.SendRules(sender, element);
                        break;
                    case MessageTypes.History:
                        this.StoreHistory(element);
                        break;
                }
            }
            catch (Exception exe)
            {
                EventLog.WriteEntry(SystemServiceSettings.ServiceEventSource, "TcpController - Error handling client message: " + Environment.NewLine + exe.Message, EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// Records the client's computer as active and answers with the rules of the policy that
        /// applies to its user: the user's own policy, else that of the nearest directory group
        /// the user is in that has a group policy, else Everyone.
        /// </summary>
        private void SendRules(TcpConnection sender, XElement request)
        {
            string computerName = (string)request.Element("COMPUTER");
            string userName = (string)request.Element("USER");
            string version = (string)request.Element("VERSION");
            sender.ComputerName = computerName;

            PoliciesDataAccess policiesDA = new PoliciesDataAccess();
            DataTable policies = policiesDA.GetPolicies();
            DataRow policy = FindPolicy(policies, userName, false);
            if (policy == null)
            {
                foreach (string groupName in GetGroupsForUser(userName))
                {
                    policy = FindPolicy(policies, groupName, true);
                    if (policy != null)
                    {
                        break;
                    }
                }
            }

            // Everyone has ID 0 and no row of its own
            int policyID = policy == null ? 0 : (int)policy["_ID"];
            string policyName = policy == null ? "Everyone" : (string)policy["_NAME"];

            DeploymentDataAccess deploymentDA = new DeploymentDataAccess();
            deploymentDA.UpdateComputer(computerName, userName, policyName, version);

            DataTable rules = policiesDA.GetRules(policyID);
            XElement response = new XElement(MessageTypes.ResponseRules, new XElement("POLICY", policyName));
            foreach (DataRow rule in rules.Rows)
            {
                XElement ruleElement = new XElement("RULE");
                foreach (DataColumn column in rules.Columns)
                {
                    ruleElement.Add(new XElement(column.ColumnName, Convert.ToString(rule[column])));
                }
                response.Add(ruleElement);
            }
            sender.Send(response.ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>
        /// A user policy (_FLAGS other than 2) or a group policy (_FLAGS 2) of the given name.
        /// </summary>
        private static DataRow FindPolicy(DataTable policies, string name, bool isGroupPolicy)
        {
            foreach (DataRow row in policies.Rows)
            {
                if (String.Equals((string)row["_NAME"], name, StringComparison.OrdinalIgnoreCase) && ((int)row["_FLAGS"] == 2) == isGroupPolicy)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Stores one record in HISTORY (its child elements are the columns) and checks it
        /// against the single-operation alerts.
        /// </summary>
        private void StoreHistory(XElement record)
        {
            List<string> columns = new List<string>();
            List<string> values = new List<string>();
            foreach (XElement field in record.Elements())
            {
                columns.Add(field.Name.LocalName);
                values.Add(field.Value);
            }

            using (SqlConnection conn = DeviceshieldConnection.Instance.CreateOpenConnection())
            {
                SqlCommand cmd = new SqlCommand("history_Add", conn);
                cmd.CommandType = CommandType.StoredProcedure;
                foreach (string column in historyColumns)
                {
                    int index = columns.IndexOf(column);
                    if (column == "_DATE")
                    {
                        cmd.Parameters.Add("@" + column, SqlDbType.DateTime).Value = Convert.ToDateTime(values[index]);
                    }
                    else
                    {
                        cmd.Parameters.Add("@" + column, SqlDbType.VarChar).Value = index < 0 ? (object)DBNull.Value : values[index];
                    }
                }
                cmd.ExecuteNonQuery();
                conn.Close();
            }

            AlertsMonitor.MonitorOperation(columns, values);
        }

        private bool SendToClient(string computerName, string message)
        {
            bool sent = false;
            lock (this.connections)
            {
                foreach (TcpConnection connection in this.connections)
                {
                    if (String.Equals(connection.ComputerName, computerName, StringComparison.OrdinalIgnoreCase))
                    {
                        connection.Send(message);
                        sent = true;
                    }
                }
            }
            return sent;
        }

        private static string GetDistinguishedName(SearchResult result)
        {
            return Uri.UnescapeDataString(new Uri(result.Path).AbsolutePath.TrimStart('/'));
        }

        #endregion
    }
}
