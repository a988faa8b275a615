/*
 * Fills a tab view with a table of computers, either those of one group or those of the entire
 * network. It reads rows from the deployment data access layer and turns each row's flag integer
 * into readable client and service status text. The view must be assigned through View before any
 * display method runs. ShowComputers and ShowAll each clear the view first and record which
 * listing they produced, so Initialize can redraw that same listing later.
 */
using System;
using Renralio.Cab.Interface;
using Renralio.Deviceshield.Data;
using Microsoft.Practices.ObjectBuilder;
using System.Data;

namespace Renralio.Deviceshield.Deployment
{
    public class GroupTabViewPresenter
    {
        private GroupTabView tabView;
        /// <summary>
        /// Name of the group last passed to ShowComputers; Initialize reads it only when
        /// isGroupDisplayed is true.
        /// </summary>
        private string currentGroup;
        /// <summary>
        /// Starts false, so Initialize on a fresh presenter shows the whole network until
        /// ShowComputers has been called.
        /// </summary>
        private bool isGroupDisplayed;

        [InjectionConstructor]
        public GroupTabViewPresenter()
        {
        }

        public IRenralioView View
        {
            set
            {
                // The cast fails if the view is not a GroupTabView; every display method uses this
                // field, so it must be set before any of them is called.
                this.tabView = (GroupTabView)value;
            }
        }

        /// <summary>
        /// Redraws whichever listing was shown last, reloading its rows from the data layer rather
        /// than reusing old ones.
        /// </summary>
        public void Initialize()
        {
            InitializeTabView();
            if (isGroupDisplayed == true)
            {
                ShowComputers(currentGroup);
            }
            else
            {
                ShowAll();
            }
        }

        /// <summary>
        /// Lists the computers returned for groupName, making one AddComputer call per row, and
        /// uses the group name both as the header and as the group column of every row.
        /// </summary>
        public void ShowComputers(string groupName)
        {
            // Clearing first keeps rows from a previous listing or an earlier call from piling up
            // in the view.
            InitializeTabView();
            isGroupDisplayed = true;
            currentGroup = groupName;
            // A new data access object is created on each call rather than kept in a field.
            DeploymentDataAccess dao = new DeploymentDataAccess();
            DataTable computers = dao.GetComputers(groupName);
            tabView.HeaderText = groupName;
            tabView.HeaderImage = global::Renralio.Deviceshield.Deployment.Properties.Resources.domain96;
            foreach (DataRow computer in computers.Rows)
            {
                // Read with a direct cast, so _FLAGS must be a non-null integer; the other columns
                // are null-checked and fall back to empty strings.
                int flags = (int)computer["_FLAGS"];
                string computerName = "";
                string loggedInUser = "";
                string policyName = "";
                string deviceshieldClientStatus = "Not Installed";
                string serviceStatus = "";
                string clientVersion = "";
                string activeStatus = "";

                if (computer["_NAME"] != System.DBNull.Value)
                {
                    computerName = computer["_NAME"].ToString();
                }
                if (computer["_USER"] != System.DBNull.Value)
                {
                    loggedInUser = computer["_USER"].ToString();
                }
                if (computer["_POLICY"] != System.DBNull.Value)
                {
                    policyName = computer["_POLICY"].ToString();
                }
                if (computer["_ACTIVE"] != System.DBNull.Value)
                {
                    activeStatus = computer["_ACTIVE"].ToString();
                }
                if (computer["_VERSION"] != System.DBNull.Value)
                {
                    clientVersion = computer["_VERSION"].ToString();
                }
                // With flags 9 the row shows Installed and Running; with 5, Installed and Stopped;
                // with a value outside the installed list, such as 17, Not Installed and an empty
                // service status.
                if (IsClientInstalled(flags))
                {
                    deviceshieldClientStatus = "Installed";
                    if (IsClientRunning(flags))
                    {
                        serviceStatus = "Running";
                    }
                    else
                    {
                        serviceStatus = "Stopped";
                    }
                }

                // Argument order is group, name, client status, version, service status, active
                // status, user, policy.
                tabView.AddComputer(groupName,
                    computerName,
                    deviceshieldClientStatus,
                    clientVersion,
                    serviceStatus,
                    activeStatus,
                    loggedInUser,
                    policyName);
            }
        }

        /// <summary>
        /// Lists every computer under the entire-network header, resolving each computer's group
        /// name from the groups table.
        /// </summary>
        public void ShowAll()
        {
            InitializeTabView();
            isGroupDisplayed = false;
            DeploymentDataAccess dao = new DeploymentDataAccess();
            // Groups are loaded once so that the parent lookup below is done in memory for each
            // computer.
            DataTable groups = dao.GetGroups();
            DataTable computers = dao.GetComputers();
            tabView.HeaderText = MiscStrings.EntireNetwork;
            tabView.HeaderImage = global::Renralio.Deviceshield.Deployment.Properties.Resources.entire_network96;
            foreach (DataRow computer in computers.Rows)
            {
                int flags = (int)computer["_FLAGS"];
                string computerName = "";
                string loggedInUser = "";
                string policyName = "";
                string deviceshieldClientStatus = "Not Installed";
                string serviceStatus = "";
                string clientVersion = "";
                string activeStatus = "";
                string groupName = "";
                // Scans all groups for the one whose _ID equals the computer's _PARENT. With no
                // parent or no match, the group name stays empty; if several groups share that ID,
                // the last one scanned wins.
                if (computer["_PARENT"] != System.DBNull.Value)
                {
                    foreach (DataRow group in groups.Rows)
                    {
                        if ((int)group["_ID"] == (int)computer["_PARENT"])
                        {
                            groupName = group["_NAME"].ToString();
                        }
                    }
                }
                if (computer["_NAME"] != System.DBNull.Value)
                {
                    computerName = computer["_NAME"].ToString();
                }
                if (computer["_USER"] != System.DBNull.Value)
                {
                    loggedInUser = computer["_USER"].ToString();
                }
                if (computer["_POLICY"] != System.DBNull.Value)
                {
                    policyName = computer["_POLICY"].ToString();
                }
                if (computer["_ACTIVE"] != System.DBNull.Value)
                {
                    activeStatus = computer["_ACTIVE"].ToString();
                }
                if (computer["_VERSION"] != System.DBNull.Value)
                {
                    clientVersion = computer["_VERSION"].ToString();
                }
                if (IsClientInstalled(flags))
                {
                    deviceshieldClientStatus = "Installed";
                    if (IsClientRunning(flags))
                    {
                        serviceStatus = "Running";
                    }
                    else
                    {
                        serviceStatus = "Stopped";
                    }
                }
                // Same column order as in ShowComputers, but here the group comes from the lookup
                // and may be empty.
                tabView.AddComputer(groupName,
                    computerName,
                    deviceshieldClientStatus,
                    clientVersion,
                    serviceStatus,
                    activeStatus,
                    loggedInUser,
                    policyName);
            }
        }

        /// <summary>
        /// Only empties the view; the callers set the header text and image again afterwards.
        /// </summary>
        private void InitializeTabView()
        {
            tabView.Clear();
        }

        /// <summary>
        /// Only the eight listed values count as installed; any other value, including 0 or a
        /// negative number, returns false.
        /// </summary>
        private bool IsClientInstalled(int flagValue)
        {
            switch (flagValue)
            {
                //installed
                case 5:
                case 9:
                case 21:
                case 25:
                case 37:
                case 41:
                case 53:
                case 57:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Each value here is also in the installed list, and the display methods only ask this
        /// after IsClientInstalled returned true.
        /// </summary>
        private bool IsClientRunning(int flagValue)
        {
            switch (flagValue)
            {
                //running
                case 9:
                case 25:
                case 41:
                case 57:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Returns true only for the six listed values; every other flag value gives false.
        /// </summary>
        private bool IsClientLogging(int flagValue)
        {
            switch (flagValue)
            {
                //logging
                case 17:
                case 21:
                case 25:
                case 49:
                case 53:
                case 57:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Returns true only for the six listed values; every other flag value gives false.
        /// </summary>
        private bool IsClientTrusted(int flagValue)
        {
            switch (flagValue)
            {
                //trusted
                case 33:
                case 37:
                case 41:
                case 49:
                case 53:
                case 57:
                    return true;
                default:
                    return false;
            }
        }
    }
}
