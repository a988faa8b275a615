/*
 * Runs the first-time setup wizard. The user picks a network discovery method, waits for
 * discovery, then deploys the client either directly to computers chosen in a checkbox tree or by
 * building an MSI package for a Group Policy Object. Step indices match the order the designer
 * adds steps: 0 welcome, 1 discovery method, 2 discovering, 3 deployment method, 4 choose
 * computers, 5 GPO settings, 6 complete. The Next and Back handlers override the control's default
 * step order to skip steps that do not apply. Discovery finishes through an event from the
 * discovery controller, which re-enables the wizard buttons and moves to step 3.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Renralio.Cab.Interface;
using Renralio.Deviceshield.Data;
using Renralio.Deviceshield.Deployment;
using Renralio.NetworkDiscovery;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.CompositeUI.Utility;
using WizardBase;

namespace Renralio.Deviceshield.Overview
{
    [SmartPart]
    public partial class WizardForm : Form
    {
        /// <summary>
        /// Set only by the Finish handler, so closing the form after Finish does not ask the user
        /// to confirm.
        /// </summary>
        private bool isFinished = false;
        /// <summary>
        /// Gives access to the root work item, where the discovery and deployment work items are
        /// looked up, and to the controller for MSI generation and email settings.
        /// </summary>
        private OverviewWorkItem workItem;

        public WizardForm(OverviewWorkItem workItem)
        {
            this.InitializeComponent();
            this.workItem = workItem;

            // The checkbox is the inverse of the stored DoShowWizard setting; FormClosing writes
            // it back inverted again.
            this.hideWizardCheckBox.Checked = !global::Renralio.Deviceshield.Overview.Properties.Settings.Default.DoShowWizard;
        }

        #region Form Events

        /// <summary>
        /// Asks for confirmation unless Finish was clicked or the wizard is on the complete step
        /// (index 6). Answering No cancels the close. The setting is saved either way, even when
        /// the close is cancelled.
        /// </summary>
        private void WizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.isFinished && this.wizardControl.CurrentStepIndex != 6)
            {
                DialogResult result = MessageBox.Show("The Setup Wizard has not completed. Are you sure you want to exit the Setup Wizard?", "Exit Wizard?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                    e.Cancel = true;
            }

            global::Renralio.Deviceshield.Overview.Properties.Settings.Default.DoShowWizard = !this.hideWizardCheckBox.Checked;
            global::Renralio.Deviceshield.Overview.Properties.Settings.Default.Save();
        }

        #endregion

        #region General WizardControl Events

        /// <summary>
        /// Each case receives the index of the step being left. Setting args.NextStepIndex replaces
        /// the default move to the following step; cases that leave it unchanged keep that default.
        /// </summary>
        private void wizardControl_NextButtonClick(WizardControl sender, WizardNextButtonClickEventArgs args)
        {
            switch (this.wizardControl.CurrentStepIndex)
            {
                //Welcome step
                case 0:
                    break;

                //Choose network Discovery method step
                case 1:
                    // Starts discovery before the step changes. With Active Directory the wizard
                    // skips the discovering step and goes straight to 3; NetBIOS and TCP/IP go to
                    // step 2 and wait for the completion event.
                    this.PerformNetworkDiscoveryStep();

                    if (this.adRadioButton.Checked)
                        args.NextStepIndex = 3;

                    break;

                //Discovering step
                case 2:
                    break;

                //Configure Deployment Step
                case 3:
                    // Group Policy deployment skips the computer list and goes to GPO settings
                    // (5). Otherwise the tree is rebuilt before step 4 is shown.
                    if (this.gpDeployRadio.Checked)
                        args.NextStepIndex = 5;
                    else
                        this.SetupDeploymentStep();

                    break;

                //Deploy Clients Step
                case 4:
                    this.RunDeploymentStep();
                    // Direct deployment jumps to the complete step, skipping the GPO settings step
                    // at index 5.
                    args.NextStepIndex = 6;
                    break;

                //GPO Settings Step
                case 5:
                    // When MSI generation for the typed path returns false, the wizard stays on
                    // step 5. When it succeeds, the default move goes to step 6.
                    if (!((OverviewWorkItemController)this.workItem.Controller).GenerateClientMsi(this.pathTextBox.Text))
                        args.NextStepIndex = 5;
                    break;

                //Complete step
                case 6:
                    break;
            }
        }

        /// <summary>
        /// Back is redirected only where Next skipped a step. The step is set by hand, and
        /// args.Cancel stops the control from also applying its own back move.
        /// </summary>
        private void wizardControl_BackButtonClick(WizardControl sender, WizardClickEventArgs args)
        {
            switch (this.wizardControl.CurrentStepIndex)
            {
                //Welcome step
                case 0:
                    break;

                //Choose network Discovery method step
                case 1:
                    break;

                //Discovering step
                case 2:
                    break;

                //Configure Deployment Step
                case 3:
                    // Returns to the method choice (1) rather than the discovering step (2).
                    this.wizardControl.CurrentStepIndex = 1;
                    args.Cancel = true;
                    break;

                //Deploy Clients Step
                case 4:
                    break;

                //GPO Settings Step
                case 5:
                    // Returns to the deployment method step (3) rather than the computer list (4),
                    // which the GPO path never visits.
                    this.wizardControl.CurrentStepIndex = 3;
                    args.Cancel = true;
                    break;

                //Complete step
                case 6:
                    break;
            }
        }

        private void wizardControl_FinishButtonClick(object sender, EventArgs e)
        {
            this.isFinished = true;
            // Looks up the deployment work item by the key "DeploymentWorkItem" and activates it
            // before closing. isFinished is set first so FormClosing skips its prompt.
            RenralioWorkItem deploymentWorkItem = this.workItem.RootWorkItem.WorkItems["DeploymentWorkItem"] as RenralioWorkItem;
            deploymentWorkItem.Controller.ActivateWorkItem();
            this.Close();
        }

        private void wizardControl_CancelButtonClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// No step has help behaviour, so clicking Help does nothing.
        /// </summary>
        private void wizardControl_HelpButtonClick(object sender, EventArgs e)
        {
            switch (this.wizardControl.CurrentStepIndex)
            {
                //Welcome step
                case 0:
                    break;

                //Choose network Discovery method step
                case 1:
                    break;

                //Discovering step
                case 2:
                    break;

                //Configure Deployment Step
                case 3:
                    break;

                //Deploy Clients Step
                case 4:
                    break;

                //GPO Settings Step
                case 5:
                    break;

                //Complete step
                case 6:
                    break;
            }
        }

        #endregion

        #region Network Discovery Wizard Steps

        /// <summary>
        /// Uses the first NetworkDiscoveryWorkItem under the root. If none exists, nothing runs and
        /// the buttons stay as they were.
        /// </summary>
        private void PerformNetworkDiscoveryStep()
        {
            List<WorkItem> nddWorkItems = this.workItem.RootWorkItem.WorkItems.FindByType(typeof(NetworkDiscoveryWorkItem));

            if (nddWorkItems.Count > 0)
            {
                // Back is hidden and Next disabled until CompleteDiscoveringStep restores them.
                this.wizardControl.BackButtonVisible = false;
                this.wizardControl.NextButtonEnabled = false;
                NetworkDiscoveryWorkItem discoveryWorkItem = nddWorkItems[0] as NetworkDiscoveryWorkItem;
                NetworkDiscoveryWorkItemController controller = discoveryWorkItem.Controller as NetworkDiscoveryWorkItemController;
                // Subscribes for each run; controller_NetworkDiscoveryComplete removes the
                // subscription again once discovery ends.
                controller.NetworkDiscoveryComplete += this.controller_NetworkDiscoveryComplete;
                controller.ActivateWorkItem();

                if (this.netbiosRadioButton.Checked)
                    controller.RunNetbiosNetworkDiscovery();
                else if (this.adRadioButton.Checked)
                {
                    controller.RunAdNetworkDiscovery();
                }
                else if (this.tcpipRadioButton.Checked)
                    controller.RunTcpipNetworkDiscovery();
                else
                {
                    // No method radio is checked, so no discovery runs and no completion event
                    // will restore the buttons; they are restored here instead.
                    this.wizardControl.BackButtonVisible = true;
                    this.wizardControl.NextButtonEnabled = true;
                }
            }
        }


        #endregion

        #region Deploy Client Step

        /// <summary>
        /// Rebuilds the tree from scratch on each visit. Groups become top-level nodes keyed by
        /// their _ID text. Computers become children of the node whose key equals their _PARENT
        /// text.
        /// </summary>
        private void SetupDeploymentStep()
        {
            DeploymentDataAccess dataAccess = new DeploymentDataAccess();
            DataTable groups = dataAccess.GetGroups();
            DataTable computers = dataAccess.GetComputers();

            this.deploymentTree.Nodes.Clear();

            // An exception in the group loop or while reading the tables ends the build quietly,
            // leaving whatever nodes were added so far.
            try
            {
                foreach (DataRow row in groups.Rows)
                {
                    UltraTreeNode rowNode = new UltraTreeNode(row["_ID"].ToString(), (string)row["_NAME"]);
                    rowNode.LeftImages.Add(global::Renralio.Deviceshield.Overview.Properties.Resources.domain16);
                    this.deploymentTree.Nodes.Add(rowNode);
                }

                foreach (DataRow row in computers.Rows)
                {
                    // A computer that can't be shown (no name or flags, or no group in the tree)
                    // is left out; the others are still listed.
                    try
                    {
                        var rowName = (string)row["_NAME"];

                        // Computers whose flags IsClientInstalled accepts are left out, so only
                        // computers without the client can be picked.
                        if (!IsClientInstalled((int)row["_FLAGS"]))
                        {
                            UltraTreeNode rowNode = new UltraTreeNode(row["_ID"].ToString(), rowName);
                            rowNode.LeftImages.Add(Properties.Resources.computer16);
                            this.deploymentTree.Nodes[row["_PARENT"].ToString()].Nodes.Add(rowNode);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            } 
        }

        /// <summary>
        /// Collects the computers to deploy to. Groups that are Checked or Indeterminate are
        /// scanned, and only fully Checked children are taken. Node keys are turned back into
        /// integer ids. If no DeploymentWorkItem exists, the list is discarded; an empty list is
        /// still passed to Deploy.
        /// </summary>
        private void RunDeploymentStep()
        {
            List<Computer> deploymentComputers = new List<Computer>();

            foreach (UltraTreeNode group in this.deploymentTree.Nodes)
            {
                if (group.CheckedState != CheckState.Unchecked)
                {
                    foreach (UltraTreeNode computer in group.Nodes)
                    {
                        if (computer.CheckedState == CheckState.Checked)
                        {
                            deploymentComputers.Add(new Computer(computer.Text, Convert.ToInt32(computer.Key), Convert.ToInt32(computer.Parent.Key), (int)PCFlags.DeviceshieldClientNotInstalled, null, null));
                        }
                    }
                }
            }

            List<WorkItem> depWorkItems = this.workItem.RootWorkItem.WorkItems.FindByType(typeof(DeploymentWorkItem));

            if (depWorkItems.Count > 0)
            {
                DeploymentWorkItem deploymentWorkItem = depWorkItems[0] as DeploymentWorkItem;
                DeploymentWorkItemController controller = deploymentWorkItem.Controller as DeploymentWorkItemController;
                controller.Deploy(deploymentComputers);
            }
        }

        /// <summary>
        /// Returns true only for the eight sums listed. Each has 1 and exactly one of 4 or 8, plus
        /// either, both or neither of 16 and 32. For example, 21 (16+4+1) gives true, while 13
        /// (1+4+8) and 1 alone give false.
        /// </summary>
        private bool IsClientInstalled(int flagValue)
        {
            switch (flagValue)
            {
                case 1 + 4:
                case 1 + 8:
                case 16 + 4 + 1:
                case 16 + 8 + 1:
                case 32 + 4 + 1:
                case 32 + 8 + 1:
                case 32 + 16 + 4 + 1:
                case 32 + 16 + 8 + 1:
                    return true;
            }

            return false;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Keeps group and computer checkboxes consistent. A group is Checked when no child is
        /// Unchecked and Indeterminate when some are. Example: checking 2 of 3 computers sets the
        /// group Indeterminate, and checking the third sets it Checked.
        /// </summary>
        private void deploymentTree_AfterCheck(object sender, NodeEventArgs e)
        {
            //Unhook AfterCheck event so that it doesn't get fired recursively by 
            //the code inside this method.
            this.deploymentTree.AfterCheck -= this.deploymentTree_AfterCheck;

            //Check to see if the node is checked or deselected.
            if (e.TreeNode.CheckedState == CheckState.Checked)
            {
                //If the node has children, Mark them all as checked
                if (e.TreeNode.Nodes.Count > 0)
                {
                    // Runs while the handler is unhooked, so checking each child does not raise
                    // AfterCheck again.
                    foreach (UltraTreeNode childNode in e.TreeNode.Nodes)
                    {
                        childNode.CheckedState = CheckState.Checked;
                    }
                }

                //If this node has a parent node, check to see if all 
                //the sibling nodes have also been checked.
                if (e.TreeNode.Parent != null)
                {
                    bool allChecked = true;
                    foreach (UltraTreeNode sibling in e.TreeNode.Parent.Nodes)
                    {
                        if (sibling.CheckedState == CheckState.Unchecked)
                        {
                            allChecked = false;
                        }
                    }

                    if (!allChecked)
                    {
                        e.TreeNode.Parent.CheckedState = CheckState.Indeterminate;
                    }
                    else
                    {
                        e.TreeNode.Parent.CheckedState = CheckState.Checked;
                    }
                }
            }
            else
            {
                //Mark all child nodes as unchecked
                e.TreeNode.CheckedState = CheckState.Unchecked;

                if (e.TreeNode.Nodes.Count > 0)
                {
                    foreach (UltraTreeNode childnode in e.TreeNode.Nodes)
                    {
                        childnode.CheckedState = CheckState.Unchecked;
                    }
                }

                //If this node has a parent node, check to see if all 
                //the sibling nodes have been unchecked.
                if (e.TreeNode.Parent != null)
                {
                    // After an uncheck, the parent becomes Unchecked only when no sibling is still
                    // Checked; otherwise it becomes Indeterminate.
                    bool allUnchecked = true;
                    foreach (UltraTreeNode sibling in e.TreeNode.Parent.Nodes)
                    {
                        if (sibling.CheckedState == CheckState.Checked)
                        {
                            allUnchecked = false;
                        }
                    }

                    if (allUnchecked)
                    {
                        e.TreeNode.Parent.CheckedState = CheckState.Unchecked;
                    }
                    else
                    {
                        e.TreeNode.Parent.CheckedState = CheckState.Indeterminate;
                    }
                }
            }

            //Rehook the AfterCheck event.
            this.deploymentTree.AfterCheck += this.deploymentTree_AfterCheck;
        }

        /// <summary>
        /// Only an OK result copies the chosen folder into the path box. Cancelling leaves the
        /// typed path as it was.
        /// </summary>
        private void browseButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog browser = new FolderBrowserDialog();
            browser.Description = "Select a path to store the DeviceShield Client MSI package:";
            browser.ShowNewFolderButton = true;
            browser.RootFolder = Environment.SpecialFolder.Desktop;
            DialogResult result = browser.ShowDialog();

            if (result == DialogResult.OK)
            {
                this.pathTextBox.Text = browser.SelectedPath;
            }
        }

        #endregion

        #region Network Discovery Threading Things

        private delegate void CompleteDiscoveringStepDelegate();

        /// <summary>
        /// The completion event may arrive off the UI thread. When InvokeRequired is true, the
        /// method re-queues itself with BeginInvoke and returns at once, so the button and step
        /// changes always run on the UI thread.
        /// </summary>
        private void CompleteDiscoveringStep()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CompleteDiscoveringStepDelegate(this.CompleteDiscoveringStep));
            }
            else
            {
                this.wizardControl.BackButtonVisible = true;
                this.wizardControl.NextButtonEnabled = true;

                // On the Active Directory path Next has already moved to step 3, so the step is
                // only changed when the wizard is elsewhere, such as on the discovering step.
                if (this.wizardControl.CurrentStepIndex != 3)
                    this.wizardControl.CurrentStepIndex = 3;
            }
        }

        /// <summary>
        /// Ends the discovering step, then unsubscribes from the first discovery controller so a
        /// later run started elsewhere does not move the wizard. Because CompleteDiscoveringStep
        /// may only queue its work, the unsubscribe can happen before the UI updates.
        /// </summary>
        private void controller_NetworkDiscoveryComplete(object sender, DataEventArgs<List<string[]>> e)
        {
            this.CompleteDiscoveringStep();

            List<WorkItem> nddWorkItems = this.workItem.RootWorkItem.WorkItems.FindByType(typeof(NetworkDiscoveryWorkItem));

            if (nddWorkItems.Count > 0)
            {
                NetworkDiscoveryWorkItem discoveryWorkItem = nddWorkItems[0] as NetworkDiscoveryWorkItem;
                NetworkDiscoveryWorkItemController controller = discoveryWorkItem.Controller as NetworkDiscoveryWorkItemController;
                controller.NetworkDiscoveryComplete -= this.controller_NetworkDiscoveryComplete;
            }
        }

        #endregion

        private void emailButton_Click(object sender, EventArgs e)
        {
            // Opens the settings through the overview controller from the complete step.
            this.workItem.Controller.ShowSettings();
        }
    }
}
