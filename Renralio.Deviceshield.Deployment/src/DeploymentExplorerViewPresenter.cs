/*
 * Builds the deployment tree from the database. It reads every group and computer through
 * DeploymentDataAccess and keeps them in an in-memory list of groups. It adds one node per group
 * under the "Entire Network" node, then one node per computer under the group whose ID matches the
 * computer's parent, with an icon that shows the client's state. It also counts the installed
 * clients into the work item. View must be set before Initialize, and GetGroup and GetComputer
 * only find what the last Initialize loaded.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.ObjectBuilder;
using Renralio.Cab.Interface;
using Infragistics.Win.UltraWinTree;
using System.Data;
using Renralio.Deviceshield.Data;
using System.Windows.Forms;
using Renralio.Deviceshield.Deployment.Properties;

namespace Renralio.Deviceshield.Deployment
{
    /// <summary>
    /// Computer and every state after it have bit 0 set, and each Running state adds a bit to the
    /// one before it (9, then 25, then 57); Installed (5) uses bit 2, which none of the Running
    /// values contain.
    /// </summary>
    public enum DeviceShieldPCFlags
    {
        Domain = 0,
        Computer = 1,
        Computer_Installed = 5,
        Computer_Running = 9,
        Computer_Running_Logging = 25,
        Computer_Running_Logging_Trusted = 57
    }

    public enum DeviceshieldClientStatus
    {
        Running,
        Stopped,
        Paused,
        Busy,
        NotInstalled,
        UnableToConnect
    }

    public class DeploymentExplorerViewPresenter
    {
        /// <summary>
        /// Refilled only by InitializeDeploymentView, so the lookups below return null until
        /// Initialize has run.
        /// </summary>
        private List<ComputerGroup> computerGroups = new List<ComputerGroup>();

        /// <summary>
        /// Assigned only through View, and stays null until then.
        /// </summary>
        private DeploymentExplorerView explorerView;

        [InjectionConstructor]
        public DeploymentExplorerViewPresenter()
        {
        }

        public IRenralioView View
        {
            set
            {
                // The cast throws InvalidCastException if the view is not a
                // DeploymentExplorerView.
                this.explorerView = (DeploymentExplorerView)value;
            }
        }

        public void Initialize()
        {
            InitializeDeploymentView();
            return;
        }

        private void InitializeDeploymentView()
        {
            //Initialize tree
            this.explorerView.Clear(); //Everything but "Entire Network"
            // Clearing the list together with the tree keeps them in step on reload; otherwise
            // every group would be listed twice after a second Initialize.
            this.computerGroups.Clear();

            DeploymentDataAccess deploymentData = new DeploymentDataAccess();

            DataTable groupTable = deploymentData.GetGroups();
            foreach (DataRow groupRow in groupTable.Rows)
            {
                // Requires a non-null string _NAME and an int _ID. Because this is outside any
                // try, one bad group row stops the whole load.
                ComputerGroup newGroup = new ComputerGroup((string)groupRow["_NAME"], (int)groupRow["_ID"]);
                this.computerGroups.Add(newGroup);

                // The node key is the group name, which is how each computer node later finds its
                // group node.
                UltraTreeNode newGroupTreeNode = new UltraTreeNode(newGroup.Name, newGroup.Name);
                newGroupTreeNode.LeftImages.Add(Resources.domain16);
                this.explorerView.EntireNetworkNode.Nodes.Add(newGroupTreeNode);
            }

            // Counts both running and stopped-but-installed clients across all computer rows.
            int installedComputers = 0;
            DataTable computerTable = deploymentData.GetComputers();
            foreach (DataRow computerRow in computerTable.Rows)
            {
                // Each computer row has its own try, so a failing cast or tree lookup skips only
                // that computer and shows a message.
                try
                {
                    int computerId = (int)computerRow["_ID"];
                    int computerParentId = (int)computerRow["_PARENT"];
                    string name = (string)computerRow["_NAME"];
                    int flags = (int)computerRow["_FLAGS"];
                    string user = null;
                    string policy = null;

                    // _USER and _POLICY may be DBNull in the database; in that case they are
                    // passed on as null.
                    if (computerRow["_USER"] != System.DBNull.Value)
                    {
                        user = (string)computerRow["_USER"];
                    }
                    if (computerRow["_POLICY"] != System.DBNull.Value)
                    {
                        policy = (string)computerRow["_POLICY"];
                    }

                    Computer newComputer = new Computer(name, computerId, computerParentId, flags, user, policy);

                    // A computer whose parent ID matches no group is silently left out. If several
                    // groups share that ID, the computer is added to each of them.
                    foreach (ComputerGroup computerGroup in this.computerGroups)
                    {
                        if (computerGroup.ID == computerParentId)
                        {
                            computerGroup.Computers.Add(newComputer);

                            UltraTreeNode newComputerNode = new UltraTreeNode(newComputer.Name, newComputer.Name);
                            // Running takes precedence over installed, so a running client gets
                            // the run icon; installed but not running gets the stop icon; anything
                            // else gets the plain icon.
                            if (newComputer.IsClientRunning)
                            {
                                installedComputers++;
                                newComputerNode.LeftImages.Add(Resources.computer_run_16);
                            }
                            else if (newComputer.IsClientInstalled && !newComputer.IsClientRunning)
                            {
                                installedComputers++;
                                newComputerNode.LeftImages.Add(Resources.computer_stop_16);
                            }
                            else
                            {
                                newComputerNode.LeftImages.Add(Resources.computer16);
                            }

                            this.explorerView.EntireNetworkNode.Nodes[computerGroup.Name].Nodes.Add(newComputerNode);
                        }
                    }

                    DeploymentWorkItem workItem = this.explorerView.WorkItem as DeploymentWorkItem;
                    // Overwritten after each row, so after the loop it holds the running total;
                    // for example, five rows with two installed clients leave 2.
                    workItem.DeployedCount = installedComputers;
                }
                catch (Exception e)
                {
                    MessageBox.Show("Unable to load PC:  " + computerRow["_NAME"] +
                        ".  This computer will not be added to the deployment tree.\n" +
                        "Error Message:  " + e.Message,
                        "Error Loading Computer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Linear search with case-sensitive ordinal comparison. It returns the first group with
        /// that name, or null.
        /// </summary>
        public ComputerGroup GetGroup(string groupName)
        {
            foreach (ComputerGroup computerGroup in this.computerGroups)
            {
                if (groupName == computerGroup.Name)
                {
                    return computerGroup;
                }
            }
            return null; //Default, no group found
        }

        /// <summary>
        /// Searches the computers of every group named groupName and returns the first computer
        /// whose name matches exactly, or null if there is none.
        /// </summary>
        public Computer GetComputer(string groupName, string computerName)
        {
            foreach (ComputerGroup computerGroup in this.computerGroups)
            {
                if (groupName == computerGroup.Name)
                {
                    foreach (Computer computer in computerGroup.Computers)
                    {
                        if (computerName == computer.Name)
                        {
                            return computer;
                        }
                    }
                }
            }
            return null; //Default, no computer found
        }
    }
}
