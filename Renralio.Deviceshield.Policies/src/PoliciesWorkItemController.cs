/*
 * Carries out policy and rule changes for the Policies module through PoliciesDataAccess and keeps
 * the explorer and tab views in step. Two event broker subscriptions record the selected policy
 * name and the selected rules, which DeletePolicy and DeleteRule then act on. Data layer events
 * for added or changed rules and for added policies refresh both views and show a policy in the
 * tab, while RuleDeleted only refreshes. AddPolicy creates a policy and copies its parent's stored
 * rules into it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Renralio.Cab.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.Utility;
using Renralio.Deviceshield.Data;
using Renralio.Deviceshield.Policies.Properties;
using Renralio.Deviceshield.Policies;

namespace Renralio.Deviceshield.Policies
{
    /// <summary>
    /// This class is the controller for the Policies Module.
    /// </summary>
    public class PoliciesWorkItemController : RenralioWorkItemController
    {
        /// <summary>
        /// Name of the policy chosen in the explorer, updated by PolicySelectionChangedHandler.
        /// Until the first selection it is the Everyone root, so DeletePolicy then targets
        /// everything.
        /// </summary>
        private string selectedPolicy = EveryonePolicy.Instance.Name;
        /// <summary>
        /// Rules chosen in the tab; null until the first RuleSelectionChanged event arrives.
        /// </summary>
        private List<Rule> selectedRules;


        /// <summary>
        /// Initializes a new instance of the <see cref="PoliciesWorkItemController"/> class.
        /// </summary>
        /// <param name="workItem">The work item.</param>
        [InjectionConstructor]
        public PoliciesWorkItemController([ServiceDependency] WorkItem workItem)
            : base(workItem)
        {
            // Added rules, changed rules and added policies share one handler, which refreshes the
            // views and shows a policy; deleted rules only refresh.
            DataAccessEventBroker.Instance.RuleAdded    += new EventHandler<StringEventArgs>(this.Policy_DataHandler);
            DataAccessEventBroker.Instance.RuleChanged  += new EventHandler<StringEventArgs>(this.Policy_DataHandler);
            DataAccessEventBroker.Instance.PolicyAdded  += new EventHandler<StringEventArgs>(Policy_DataHandler);
            DataAccessEventBroker.Instance.RuleDeleted  += new System.EventHandler<Renralio.Deviceshield.Data.StringEventArgs>(Policy_RuleDeleted);
        }


        /// <summary>
        /// Deletes the children depth first, then the policy itself if CanDelete allows it. A child
        /// that cannot be deleted only shows a message and does not stop the parent's own deletion.
        /// A null policy returns at once.
        /// </summary>
        private void DeletePolicy(Policy policy)
        {
            if (policy == null)
                return;
            if (policy.Children.Count > 0)
            {
                for (int i = 0; i < policy.Children.Count; i++)
                    DeletePolicy(policy.Children[i]);
            }
            PoliciesDataAccess da = new PoliciesDataAccess();
            if (policy.CanDelete)
                da.DeletePolicy(policy.ID);
            else
            {
                MessageBox.Show("Cannot delete policy, '" + policy.Name + "'.'", "Delete Policy");
            }
        }

        public void DeletePolicy()
        {
            // If the name matches nothing, policy is null and the recursive delete returns at
            // once, but the views below are still refreshed.
            Policy policy = EveryonePolicy.Instance.FindPolicy(selectedPolicy);

            // If they're deleting policies, confirm that they want to delete everything
            //
            if (policy == EveryonePolicy.Instance)
            {
                // Only the Everyone root asks for confirmation; any other selection is deleted
                // without a prompt.
                DialogResult result = MessageBox.Show("You have selected to delete all Policies.  Are you sure you wish to continue?", "Delete All Policies?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                    return;
            }

            DeletePolicy(policy);
            // After the delete, the explorer reloads and selection moves to the Everyone node.
            WorkItem.ExplorerView.RefreshView();
            ((PoliciesExplorerView)WorkItem.ExplorerView).SelectEveryoneNode();
        }

        /// <summary>
        /// Returns true only when policyName is not found and parentPolicy is, after the policy has
        /// been created and the parent's rules copied into it. Otherwise it shows a warning and
        /// returns false.
        /// </summary>
        public bool AddPolicy(String policyName, String parentPolicy, bool isGroupPolicy)
        {
            if (EveryonePolicy.Instance.FindPolicy(policyName) == null &&
                EveryonePolicy.Instance.FindPolicy(parentPolicy) != null)
            {
                PoliciesDataAccess da = new PoliciesDataAccess();

                int parentID = EveryonePolicy.Instance.FindPolicy(parentPolicy).ID;

                // Create the new policy
                //
                da.AddNewPolicy(policyName, parentID, isGroupPolicy);

                // Add the default rule set to the new policy.  This is used by the policy mgt console
                // to adjust rules.

                // Get the new policy id
                //
                DataTable policies = da.GetPolicies();
                // Stays 0 if no row carries the new name; the first row whose _NAME matches is
                // taken.
                int newPolicyID = 0;

                foreach (DataRow row in policies.Rows)
                {
                    string name = (string)row["_NAME"];
                    if (name == policyName)
                    {
                        newPolicyID = (int)row["_ID"];
                        break;
                    }
                }

                // Add each item from the parent policy to the new one.
                //
                DataTable dtRules = da.GetRules(parentID);
                // Copies rules from the parent's stored rows rather than from the in-memory
                // parent, keeping type, name, alias, access, flags and encryption. _ENCRYPT is an
                // integer, and any nonzero value becomes true.
                foreach (DataRow row in dtRules.Rows)
                {
                    da.AddRule(newPolicyID, (int)row["_TYPE"], (string)row["_NAME"], (string)row["_ALIAS"], (int)row["_ACCESS"],
                        (int)row["_FLAGS"], Convert.ToBoolean((int)row["_ENCRYPT"]));
                }

                MessageBox.Show("Added new policy '" + policyName + "' to " + parentPolicy, "New Policy Created",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                WorkItem.ExplorerView.RefreshView();
                return true;
            }
            else
            {
                MessageBox.Show("A policy with the name '" + policyName + "' already exists.  Please select a policy that has not already " +
                    "been added.", "Invalid Policy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }

        /// <summary>
        /// Stores a new rule of the named policy. The data layer then raises RuleAdded, which
        /// refreshes the views. Static, since the rule forms that call it are built without the
        /// work item; flag 256 stores a rule that can restrict and encrypt.
        /// </summary>
        public static void AddRule(String policy, Rule rule)
        {
            string alias = String.Empty;
            // Only port, device and device model rules carry an Alias; rules of any other type are
            // stored with an empty one.
            if (rule is PortRule)
                alias = ((PortRule)rule).Alias;
            else if (rule is DeviceRule)
                alias = ((DeviceRule)rule).Alias;
            else if (rule is DeviceModelRule)
                alias = ((DeviceModelRule)rule).Alias;
            int flags = (rule.CanRestrict || rule.CanEncrypt) ? 256 : 0;

            PoliciesDataAccess da = new PoliciesDataAccess();
            // The policy name must resolve, because FindPolicy's result is dereferenced directly.
            da.AddRule(EveryonePolicy.Instance.FindPolicy(policy).ID, (int)rule.RuleType, rule.Name, alias, rule.AccessValue,
                flags, rule.DoEncrypt);
        }

        public void DeleteRule()
        {
            PoliciesDataAccess da = new PoliciesDataAccess();
            // Does nothing until a rule selection has arrived. The views are not refreshed here;
            // Policy_RuleDeleted does that when RuleDeleted is raised.
            if (this.selectedRules != null)
            {
                Policy policy = EveryonePolicy.Instance.FindPolicy(this.selectedPolicy);
                foreach (Rule rule in this.selectedRules)
                {
                    da.DeleteRule(rule.Name, policy.ID);
                }
            }
        }

        /// <summary>
        /// A null or empty StringValue falls back to the Everyone policy; any other value is taken
        /// as the name of the policy to show.
        /// </summary>
        private void Policy_DataHandler(object sender, StringEventArgs e)
        {
            WorkItem.ExplorerView.RefreshView();
            WorkItem.TabView.RefreshView();
            
            PoliciesTabView tabView = WorkItem.TabView as PoliciesTabView;

            // If it was deleted set it to everyone, otherwise
            // show policy tab for info changed
            if (e.StringValue == null || e.StringValue == "")
            {
                tabView.SetPolicy(EveryonePolicy.Instance.Name);
            }
            else
            {
                tabView.SetPolicy(e.StringValue);
            }
        }

        private void Policy_RuleDeleted(object sender, StringEventArgs e)
        {
            WorkItem.ExplorerView.RefreshView();
            WorkItem.TabView.RefreshView();
        }


        /// <summary>
        /// Stores the name only; nothing reloads until a command such as DeletePolicy uses it.
        /// </summary>
        [EventSubscription(EventTopics.PolicySelectionChanged)]
        public void PolicySelectionChangedHandler(Object sender, DataEventArgs<String> e)
        {
            
            this.selectedPolicy = e.Data;
        }

        [EventSubscription(EventTopics.RuleSelectionChanged)]
        public void RuleSelectionChangedHandler(Object sender, DataEventArgs<List<Rule>> e)
        {
            // Keeps the list as given, and DeleteRule walks it later.
            this.selectedRules = e.Data;
        }
    }
}
