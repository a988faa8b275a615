/*
 * Runs client operations on selected computers: install within a license limit, start, stop,
 * remove, status check, database delete, group change, log file actions, and building a client MSI
 * that names this machine as server. Selection events fill the selectedComputers and
 * selectedGroups lists, and the operations read them. Long operations call themselves a second
 * time on a worker thread. The caller shows a modal DeploymentStatusForm that the worker writes
 * progress lines to, then refreshes the tab view when the dialog closes. Each remote action is
 * paired with a DeploymentDataAccess.UpdateComputer call that records the resulting client flag,
 * and database updates and discovery results trigger view refreshes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using Renralio.Cab.Interface;

using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.Utility;
using Microsoft.Practices.CompositeUI.EventBroker;

using Infragistics.Win.UltraWinTree;

using Renralio.Deviceshield.Data;
using System.IO;
using Fenriren.MSI;

namespace Renralio.Deviceshield.Deployment
{
    /// <summary>
    /// The public methods are entry points for user actions; the injected work item is reached
    /// through the base WorkItem property and, typed as DeploymentWorkItem, through the workItem
    /// field for license counts.
    /// </summary>
    public class DeploymentWorkItemController : RenralioWorkItemController
    {
        /// <summary>
        /// The thread built here is never started, so its state stays Unstarted and the first
        /// launching operation replaces it; the ComputerUpdated subscription makes each reported
        /// computer change refresh both views.
        /// </summary>
        [InjectionConstructor]
        public DeploymentWorkItemController([ServiceDependency] WorkItem workItem)
            : base(workItem)
        {
            // The as cast yields null if the injected work item is not a DeploymentWorkItem;
            // Deploy reads DeployedCount and LicenseCount through this field.
            this.workItem = workItem as DeploymentWorkItem;

            deploymentThread = new Thread(this.Deploy);

            DataAccessEventBroker.Instance.ComputerUpdated += new EventHandler<StringEventArgs>(DataAccessEventBroker_ComputerUpdated);
        }

        public void Deploy()
        {
            // One method plays two roles: called from the UI while no worker runs, it starts a new
            // thread whose entry point is this same method and returns after the dialog; on that
            // worker, deploymentThread is the current thread and reports Running, so execution
            // falls through to the work below.
            if (deploymentThread == null || (deploymentThread.ThreadState != ThreadState.Running))
            {
                deploymentThread = new Thread(this.Deploy);

                // The form is assigned before Start so the worker finds statusForm set when it
                // begins adding lines.
                statusForm = new DeploymentStatusForm(this);

                deploymentThread.Start();

                // ShowDialog blocks the calling thread until the form closes; the refresh after it
                // shows the flags the worker wrote.
                statusForm.ShowDialog();

                WorkItem.TabView.RefreshView();
                return;
            }

            DeploymentDataAccess deploymentData = new DeploymentDataAccess();

            if (selectedComputers.Count > 0)
            {
                foreach (Computer computer in selectedComputers)
                {
                    // Checked before each install, e.g. DeployedCount 9 and LicenseCount 10 lets
                    // this computer proceed, while 10 and 10 takes the else branch.
                    if (this.workItem.DeployedCount < this.workItem.LicenseCount)
                    {
                        statusForm.AddLine("Deploying to " + computer.Name + "...");

                        try
                        {
                            // If Install throws, the flag update and Start are skipped and only
                            // the failure line is written; the loop then moves on to the next
                            // computer.
                            ClientController.Install(computer.Name);

                            statusForm.AddLine("Successfully deployed!  Now starting client...");

                            // Update Computer
                            deploymentData.UpdateComputer(computer.Name, computer.GroupID, "", "", (int)PCFlags.DeviceshieldClientDeployed);

                            // An exception from Start is caught after the row has already been
                            // flagged DeviceshieldClientDeployed.
                            ClientController.Start(computer.Name);
                        }
                        catch (Exception e)
                        {
                            statusForm.AddLine("Failed: " + e.Message);
                        }
                    }
                    else
                    {
                        string message = "You have reached your licensed limit of " + this.workItem.LicenseCount.ToString() + " computers.";
                        statusForm.AddLine(message);

                        message = "To deploy to more comptuers, please contact our sales team to purchase additional licenses.";
                        statusForm.AddLine(message);

                        // Leaving here skips the remaining computers as well as the completion
                        // line and ShowComplete.
                        return;
                    }
                }
            }
            else
            {
                statusForm.AddLine("There were no computers selected to be deployed.  Please try again.");
            }

            statusForm.AddLine("Deployment Complete.");

            statusForm.ShowComplete();
        }

        /// <summary>
        /// Runs a deployment on a given list by swapping it into selectedComputers, which the
        /// worker reads.
        /// </summary>
        public void Deploy(List<Computer> altComputers)
        {
            List<Computer> computers = selectedComputers;
            selectedComputers = altComputers;

            // This runs on the caller: it starts the worker and blocks in ShowDialog, so the
            // swapped list stays in place until the dialog closes and the original list is put
            // back.
            this.Deploy();

            selectedComputers = computers;
        }

        /// <summary>
        /// Same launch-then-work pattern as Deploy but with no license check; each success records
        /// the DeviceshieldClient flag with blank user and policy.
        /// </summary>
        public void Start()
        {
            if (deploymentThread == null || (deploymentThread.ThreadState != ThreadState.Running))
            {
                deploymentThread = new Thread(this.Start);

                statusForm = new DeploymentStatusForm(this);

                deploymentThread.Start();

                statusForm.ShowDialog();

                WorkItem.TabView.RefreshView();
                return;
            }

            DeploymentDataAccess deploymentData = new DeploymentDataAccess();

            foreach (Computer computer in selectedComputers)
            {
                statusForm.AddLine("Starting client on computer, " + computer.Name);

                try
                {
                    ClientController.Start(computer.Name);

                    // Update Computer
                    deploymentData.UpdateComputer(computer.Name, computer.GroupID, "", "", (int)PCFlags.DeviceshieldClient);

                    statusForm.AddLine("Client has started...");
                }
                catch (Exception e)
                {
                    statusForm.AddLine("Error starting the client: " + e.Message);
                }
            }

            statusForm.AddLine("Start Operation Complete.");

            statusForm.ShowComplete();
        }

        /// <summary>
        /// Same launch-then-work pattern; each stopped client is recorded as
        /// DeviceshieldClientInstalled, the flag CheckStatus also records for a stopped client.
        /// </summary>
        public void Stop()
        {
            if (deploymentThread == null || (deploymentThread.ThreadState != ThreadState.Running))
            {
                deploymentThread = new Thread(this.Stop);

                statusForm = new DeploymentStatusForm(this);

                deploymentThread.Start();

                statusForm.ShowDialog();

                WorkItem.TabView.RefreshView();
                return;
            }

            DeploymentDataAccess deploymentData = new DeploymentDataAccess();

            foreach (Computer computer in selectedComputers)
            {
                statusForm.AddLine("Stopping client on computer, " + computer.Name);

                try
                {
                    ClientController.Stop(computer.Name);

                    // Update Computer
                    deploymentData.UpdateComputer(computer.Name, computer.GroupID, "", "", (int)PCFlags.DeviceshieldClientInstalled);

                    statusForm.AddLine("Client has stopped...");
                }
                catch (Exception e)
                {
                    statusForm.AddLine("Error stopping the client: " + e.Message);
                }
            }

            statusForm.AddLine("Stop Operation Complete.");

            statusForm.ShowComplete();
        }

        /// <summary>
        /// Same launch-then-work pattern; a removed client is recorded as
        /// DeviceshieldClientNotInstalled.
        /// </summary>
        public void Remove()
        {
            if (deploymentThread == null || (deploymentThread.ThreadState != ThreadState.Running))
            {
                deploymentThread = new Thread(this.Remove);

                statusForm = new DeploymentStatusForm(this);

                deploymentThread.Start();

                statusForm.ShowDialog();

                WorkItem.TabView.RefreshView();
                return;
            }

            DeploymentDataAccess deploymentData = new DeploymentDataAccess();

            foreach (Computer computer in selectedComputers)
            {
                statusForm.AddLine("Removing client on computer, " + computer.Name);

                try
                {
                    // A running client is stopped first and the worker waits two seconds before
                    // Remove; any other status goes straight to Remove.
                    if (ClientController.CheckStatus(computer.Name) == DeviceshieldClientStatus.Running)
                    {
                        statusForm.AddLine("Stopping client..."+ computer.Name);
                        ClientController.Stop(computer.Name);

                        System.Threading.Thread.Sleep(2000);
                    }

                    ClientController.Remove(computer.Name);

                    // Update Computer
                    deploymentData.UpdateComputer(computer.Name, computer.GroupID, "", "", (int)PCFlags.DeviceshieldClientNotInstalled);

                    statusForm.AddLine("Client has been removed...");
                }
                catch (Exception e)
                {
                    statusForm.AddLine("Error removing the client: " + e.Message);
                }
            }

            statusForm.AddLine("Remove Operation Complete.");

            statusForm.ShowComplete();
        }

        /// <summary>
        /// Runs on the caller thread with no status form or worker. Computers with the client
        /// installed are kept and their group IDs noted, e.g. if computer A in group 3 is kept,
        /// group 3 is skipped in the second loop.
        /// </summary>
        public void Delete()
        {
            DeploymentDataAccess deploymentData = new DeploymentDataAccess();

            bool allDeleted = true;
            List<int> groupIdList = new List<int>();

            foreach (Computer computer in selectedComputers)
            {
                if (computer.IsClientInstalled)
                {
                    // Do not delete.
                    allDeleted = false;

                    if (!groupIdList.Contains(computer.GroupID))
                        groupIdList.Add(computer.GroupID);
                    
                    continue;
                }

                deploymentData.DeleteComputer(computer.Name);
            }

            foreach (ComputerGroup group in selectedGroups)
            {
                if (groupIdList.Contains(group.ID))
                    continue;

                // Groups holding no kept computer are passed to DeleteComputer by their name.
                deploymentData.DeleteComputer(group.Name);
            }

            // One message covers every kept computer, however many there were.
            if (!allDeleted)
            {
                MessageBox.Show("DeviceShield was unable to delete all selected computers.  Please remove the DeviceShield Client before attempting to delete the computer.", "Unable to Delete All Computers");
            }
        }

        /// <summary>
        /// Same launch-then-work pattern; queries each computer and writes the status it reports
        /// into the database.
        /// </summary>
        public void CheckStatus()
        {
            if (deploymentThread == null || (deploymentThread.ThreadState != ThreadState.Running))
            {
                deploymentThread = new Thread(this.CheckStatus);

                statusForm = new DeploymentStatusForm(this);

                deploymentThread.Start();

                statusForm.ShowDialog();

                WorkItem.TabView.RefreshView();
                return;
            }

            DeploymentDataAccess deploymentData = new DeploymentDataAccess();

            foreach (Computer computer in selectedComputers)
            {
                statusForm.AddLine("Checking status of computer, " + computer.Name);

                try
                {
                    // Running records the computer's own user name and policy with
                    // DeviceshieldClient. Stopped and Paused both record
                    // DeviceshieldClientInstalled, and NotInstalled records
                    // DeviceshieldClientNotInstalled with blank user and policy. Busy,
                    // UnableToConnect and unknown values leave the row unchanged.
                    switch (ClientController.CheckStatus(computer.Name))
                    {
                        case DeviceshieldClientStatus.Running:
                            statusForm.AddLine("Client is running on computer, " + computer.Name);

                            deploymentData.UpdateComputer(computer.Name, computer.GroupID, computer.UserName, computer.Policy, (int)PCFlags.DeviceshieldClient);
                            break;

                        case DeviceshieldClientStatus.Stopped:
                            statusForm.AddLine("Client is stopped on computer, " + computer.Name);

                            deploymentData.UpdateComputer(computer.Name, computer.GroupID, "", "", (int)PCFlags.DeviceshieldClientInstalled);                            
                            break;

                        case DeviceshieldClientStatus.Paused:
                            statusForm.AddLine("Client is currently paused.");

                            deploymentData.UpdateComputer(computer.Name, computer.GroupID, "", "", (int)PCFlags.DeviceshieldClientInstalled);                            
                            break;

                        case DeviceshieldClientStatus.Busy:
                            statusForm.AddLine("Client is busy.");
                            break;

                        case DeviceshieldClientStatus.NotInstalled:
                            statusForm.AddLine("Client is not installed on computer, " + computer.Name);

                            deploymentData.UpdateComputer(computer.Name, computer.GroupID, "", "", (int)PCFlags.DeviceshieldClientNotInstalled);
                            break;

                        case DeviceshieldClientStatus.UnableToConnect:
                            statusForm.AddLine("Unable to access client on computer, " + computer.Name);
                            break;

                        default:
                            statusForm.AddLine("Unknown client status on computer, " + computer.Name);
                            break;
                    }
                }
                catch (Exception e)
                {
                    statusForm.AddLine("Unable to obtain status: " + e.Message);
                }
            }

            statusForm.AddLine("Check Status Complete.");

            statusForm.ShowComplete();
        }

        /// <summary>
        /// Acts only when computers, not groups, are selected, and only on the first selected
        /// computer; a null or empty list does nothing.
        /// </summary>
        public void ClearLogFile()
        {
            if (!this.isGroupSelected)
            {
                if (selectedComputers != null && selectedComputers.Count > 0)
                {
                    try
                    {
                        // The log is cleared only while the client is not Running; any other
                        // status, NotInstalled included, lets ClearLogFile be attempted.
                        if (ClientController.CheckStatus(selectedComputers[0].Name) != DeviceshieldClientStatus.Running)
                        {
                            ClientController.ClearLogFile(selectedComputers[0].Name);
                            MessageBox.Show("Successfully deleted Client Log File on computer, " + selectedComputers[0].Name, "Clear Log File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("You must stop the Client on computer, " + selectedComputers[0].Name + ", before clearing the log file", "Clear Log File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("Error clearing the log file on " + selectedComputers[0].Name + ": " + e.Message, "Error Clearing Log File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Same selection rules as ClearLogFile but with no status check; errors are shown in a
        /// message box on the calling thread.
        /// </summary>
        public void ViewLogFile()
        {
            if (!this.isGroupSelected)
            {
                if (selectedComputers != null && selectedComputers.Count > 0)
                {
                    try
                    {
                        ClientController.ViewLogFile(selectedComputers[0].Name);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("Error opening the log file on " + selectedComputers[0].Name + ": " + e.Message, "Error Opening Log File", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        public void CancelDeployment()
        {
            // Aborts the worker, also while it sleeps or waits, and waits up to one second for it.
            // Setting null below makes the next operation start a fresh thread.
            if (deploymentThread.IsAlive)
            {
                deploymentThread.Abort();
                deploymentThread.Join(1000);
            }
            deploymentThread = null;
        }

        /// <summary>
        /// Rewrites only the group of each selected computer and keeps its user name, policy and
        /// flags. Both views refresh afterwards because the explorer grouping changes too.
        /// </summary>
        public void ChangeGroup(ComputerGroup newGroup)
        {
            DeploymentDataAccess deploymentData = new DeploymentDataAccess();
            
            foreach (Computer computer in this.selectedComputers)
            {
                deploymentData.UpdateComputer(computer.Name, newGroup.ID, computer.UserName, computer.Policy, computer.Flags);
            }

            this.WorkItem.TabView.RefreshView();
            this.WorkItem.ExplorerView.RefreshView();
        }

        /// <summary>
        /// Returns true once the package is copied, patched and committed; false when the directory
        /// is missing or the user cancels after an error. A Retry answer calls the method again
        /// from the start, so the copy is repeated and each retry adds a stack frame.
        /// </summary>
        public bool GenerateClientMsi(string path)
        {
            DateTime today = DateTime.Today;

            if (Directory.Exists(path))
            {
                // copy files to destination directory
                string destinationPath = path + @"\DSCI_" + today.Month + "_" + today.Day + "_" + today.Year + ".msi";

                try
                {
                    // The overwrite flag is true, so a second run on the same day replaces that
                    // day's package. The name joins month, day and year with underscores and no
                    // zero padding.
                    File.Copy(ClientFileNames.ClientFilesPath + MiscStrings.MsiName, destinationPath, true);
                }
                catch (Exception e)
                {
                    DialogResult result = MessageBox.Show("Error copying file to the distribution path.  Do you wish to retry?\n\n" + e.Message + "\n\nPlease verify the 'DSCI.msi' file in the 'Client' folder of the DeviceShield Programs folder is present, and the destination path specified exists.", "Error Performing Copy", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);

                    if (result == DialogResult.Retry)
                    {
                        return this.GenerateClientMsi(path);
                    }
                    return false;
                }

                try
                {
                    // Open new MSI and change SERVER property in database..
                    using (Database msiDb = new Database(destinationPath, Database.OpenMode.Transact))
                    {
                        // Sets the SERVER property in the copied package to serverName, which is
                        // this machine's name.
                        using (Fenriren.MSI.View msiView = msiDb.OpenView("UPDATE Property SET Value='" + this.serverName + "' WHERE Property='SERVER'"))
                        {
                            msiView.Execute();
                            msiView.Close();
                        }

                        // Transact mode holds the update until this Commit; an exception before it
                        // goes to the catch below without reaching the commit.
                        msiDb.Commit();
                    }
                }
                catch (Exception e)
                {
                    DialogResult result = MessageBox.Show("An error occurred when creating the MSI package.  Do you wish to retry? \n\n" + e.Message, "Error Creating MSI", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);

                    if (result == DialogResult.Retry)
                    {
                        return GenerateClientMsi(path);
                    }
                    else
                    {
                        return false;
                    }
                }

                // Launch explorer; where no program opens folders, the package is made all the same.
                try { System.Diagnostics.Process.Start(path); } catch (System.ComponentModel.Win32Exception) { }
            }
            else
            {
                // A missing directory returns false at once with no retry offer.
                MessageBox.Show("The specified directory does not exist.  Please select a valid directory.", "Invalid Directory", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            return true;
        }

        #region EventBroker Members

        /// <summary>
        /// A computer selection replaces the list and clears the group selection, which enables the
        /// log file actions.
        /// </summary>
        [EventSubscription(EventTopics.ComputerSelectionChanged)]
        public void ComputerSelectionChangedHandler(object sender, ComputerEventArgs e)
        {
            selectedComputers = e.Computers;
            isGroupSelected = false;
            selectedGroups.Clear();

            // The tab view is found by key each time; SetTabView receives null if the item is
            // missing or is not an IRenralioView.
            IRenralioView tabView = WorkItem.Items["MainTabView"] as IRenralioView;
            SetTabView(tabView);
        }



        [EventSubscription(EventTopics.GroupSelectionChanged)]
        public void GroupSelectionChangedHandler(object sender, GroupEventArgs e)
        {
            this.isGroupSelected = true;
            // Clearing before appending makes the list hold every computer of every selected
            // group, e.g. groups of 2 and 3 computers give 5 entries, so Start, Stop and the other
            // operations act on all of them.
            this.selectedComputers.Clear();

            this.selectedGroups = e.ComputerGroups;

            if (e.ComputerGroups.Count > 0)
            {
                foreach (ComputerGroup group in e.ComputerGroups)
                {
                    selectedComputers.AddRange(group.Computers);
                }
            }

            IRenralioView tabView = WorkItem.Items["MainTabView"] as IRenralioView;
            SetTabView(tabView);
        }

        /// <summary>
        /// ThreadOption.UserInterface delivers this on the UI thread, so the message box and view
        /// refreshes run there.
        /// </summary>
        [EventSubscription(EventTopics.NetworkDiscoveryComplete, ThreadOption.UserInterface)]
        public void NetworkDiscoveryCompleteHandler(object sender, DataEventArgs<List<string[]>> e)
        {
            try
            {
                NetworkDiscoveryDataAccess networkDiscoveryData = new NetworkDiscoveryDataAccess();
                // Each string array from discovery is handed unchanged to AddComputers.
                networkDiscoveryData.AddComputers(e.Data);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error adding computers to database: " + ex.Message, "Network Discovery");
            }

            // The views refresh even when adding the computers failed.
            this.WorkItem.ExplorerView.RefreshView();
            this.WorkItem.TabView.RefreshView();
        }

        #endregion

        /// <summary>
        /// Subscribed in the constructor; refreshes both views on every computer update the data
        /// layer reports.
        /// </summary>
        public void DataAccessEventBroker_ComputerUpdated(object sender, StringEventArgs e)
        {
            this.WorkItem.ExplorerView.RefreshView();
            this.WorkItem.TabView.RefreshView();
        }


        /// <summary>
        /// Null when the injected work item is not a DeploymentWorkItem; only Deploy reads it.
        /// </summary>
        DeploymentWorkItem workItem;

        /// <summary>
        /// True after a group selection; ClearLogFile and ViewLogFile then do nothing.
        /// </summary>
        bool isGroupSelected = false;

        /// <summary>
        /// Read once when the controller is built and written into each generated MSI.
        /// </summary>
        string serverName = Environment.MachineName;
        /// <summary>
        /// Holds the list object handed in by a computer selection event, not a copy; a group
        /// selection refills it from the groups' computers.
        /// </summary>
        List<Computer> selectedComputers = new List<Computer>();
        List<ComputerGroup> selectedGroups = new List<ComputerGroup>();
        /// <summary>
        /// Compared against Running by each launching operation to tell the UI call from the worker
        /// call; CancelDeployment sets it to null.
        /// </summary>
        Thread deploymentThread;
        /// <summary>
        /// Shared by the UI thread, which shows it, and the worker, which writes lines to it; each
        /// launch replaces it.
        /// </summary>
        DeploymentStatusForm statusForm;
    }
}
