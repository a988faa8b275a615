/*
 * Builds the policy tree shown in the explorer view and attaches rules to policies, starting from
 * the shared EveryonePolicy singleton. Initialize resets that singleton's children and rules and
 * removes the previous root node. It then loads policy rows into both the policy model and tree
 * nodes, and afterwards loads rule rows, matching each to a policy by ID. View must be assigned
 * before Initialize, since every load step goes through it. Deletion is handed to the work item's
 * controller.
 */
using System;
using System.Data;

using Microsoft.Practices.ObjectBuilder;
using Infragistics.Win.UltraWinTree;

using Renralio.Cab.Interface;
using Renralio.Deviceshield.Data;

namespace Renralio.Deviceshield.Policies
{
    public class PoliciesExplorerViewPresenter
    {
        /// <summary>
        /// Root tree node: null until the first Initialize, then replaced on each call.
        /// </summary>
        private UltraTreeNode everyoneNode;
        /// <summary>
        /// A shared singleton, so the clearing in Initialize affects every other user of
        /// EveryonePolicy.Instance.
        /// </summary>
        private EveryonePolicy everyonePolicy = EveryonePolicy.Instance;
        private PoliciesExplorerView explorerView;

        [InjectionConstructor]
        public PoliciesExplorerViewPresenter()
        {
        }

        /// <summary>
        /// Only a PoliciesExplorerView is accepted; any other IRenralioView makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public IRenralioView View
        {
            set { explorerView = (PoliciesExplorerView)value; }
        }

        public void Initialize()
        {
            everyonePolicy.Children.Clear();
            everyonePolicy.Rules.Clear();
            if (everyoneNode != null)
                everyoneNode.Remove();

            // Policies must load before rules, because LoadRules finds each rule's owner by ID
            // among the policies built here. LoadPolicies also sets everyoneNode, which ExpandAll
            // needs.
            LoadPolicies();
            LoadRules();

            everyoneNode.ExpandAll();
        }

        private void LoadPolicies()
        {
            everyoneNode = explorerView.AddPolicy(everyonePolicy.Name, everyonePolicy.Image16);

            PoliciesDataAccess policiesDataAccess = new PoliciesDataAccess();
            DataTable policies = policiesDataAccess.GetPolicies();

            // Loop though policies and create Groups or Users
            foreach (DataRow policy in policies.Rows)
            {
                // The direct casts require these columns to hold exactly string and int values;
                // another numeric type or DBNull throws, and nothing in this method catches it.
                string policyName = (string)policy["_NAME"];
                int policyID = (int)policy["_ID"];
                // Rows must list each parent before its children, because the parent is looked up
                // by ID only among policies already added to the model.
                int parentID = (int)policy["_PARENT"];

                // A _FLAGS value of exactly 2 marks a group; every other value, for example 0 or
                // 3, makes the row a user policy.
                bool isGroup = ((int)policy["_FLAGS"] == 2) ? true : false;

                // Create new group/user policy and add it to the parent
                if (isGroup == true)
                {
                    Policy groupParent = everyonePolicy.FindPolicy(parentID);
                    GroupPolicy groupPolicy = new GroupPolicy(policyName, groupParent, policyID);

                    groupParent.Children.Add(groupPolicy);

                    UltraTreeNode groupNode;

                    groupNode = new UltraTreeNode(policyName, policyName);
                    groupNode.LeftImages.Add(groupPolicy.Image16);
                    // The model parent is found by ID, but its tree node is found by the parent's
                    // name.
                    UltraTreeNode parentGroupNode = explorerView.FindPolicy(groupParent.Name);

                    parentGroupNode.Nodes.Add(groupNode);
                }
                else
                {
                    Policy userParent = everyonePolicy.FindPolicy(parentID);
                    UserPolicy userPolicy = new UserPolicy(policyName, policyID, userParent);

                    userParent.Children.Add(userPolicy);

                    UltraTreeNode userNode;
                    userNode = new UltraTreeNode(policyName, policyName);
                    userNode.LeftImages.Add(userPolicy.Image16);
                    UltraTreeNode parentUserNode = explorerView.FindPolicy(userParent.Name);

                    parentUserNode.Nodes.Add(userNode);
                }
            }
        }

        private void LoadRules()
        {
            // A failure to read the rules is swallowed, and rules already attached stay in place.
            try
            {
                PoliciesDataAccess policiesDataAccess = new PoliciesDataAccess();
                DataTable rules = policiesDataAccess.GetRules();

                foreach (DataRow dataRule in rules.Rows)
                {
                    // A row that fails to convert is skipped; the later rows still load.
                    try
                    {
                        int ruleId = (int)dataRule["_ID"];
                        int policyId = (int)dataRule["_POLICY"];
                        RuleType ruleType = (RuleType)dataRule["_TYPE"];
                        string ruleName = (string)dataRule["_NAME"];
                        string ruleAlias = (string)dataRule["_ALIAS"];
                        int ruleAccess = (int)dataRule["_ACCESS"];
                        int ruleFlags = (int)dataRule["_FLAGS"];
                        // Any nonzero _ENCRYPT value becomes true, for example 1 or 5; only 0
                        // becomes false.
                        bool ruleEncrypt = Convert.ToBoolean((int)dataRule["_ENCRYPT"]);

                        Rule rule = null;

                        // A rule type not listed below leaves rule null, so that row is dropped
                        // without notice.
                        switch (ruleType)
                        {
                            case RuleType.Port:
                                rule = new PortRule(ruleName, ruleAlias, ruleAccess, ruleFlags, ruleEncrypt);
                                break;

                            case RuleType.Device:
                                rule = new DeviceRule(ruleName, ruleAlias, ruleAccess, ruleFlags, ruleEncrypt);
                                break;

                            case RuleType.DeviceModel:
                                // An alias of exactly "DeviceModelRule" passes false to
                                // DeviceModelRule; any other alias passes true.
                                if (ruleAlias == "DeviceModelRule")
                                    rule = new DeviceModelRule(ruleName, false, ruleAccess, ruleFlags, ruleEncrypt);
                                else
                                    rule = new DeviceModelRule(ruleName, true, ruleAccess, ruleFlags, ruleEncrypt);
                                break;

                            case RuleType.FileType:
                                rule = new FileTypeRule(ruleName, ruleAccess, ruleFlags, ruleEncrypt);
                                break;
                        }

                        if (rule != null)
                        {
                            // Sets the encrypt flag after construction for every rule type,
                            // whatever each constructor did with ruleEncrypt.
                            rule.DoEncrypt = ruleEncrypt;
                            // When FindPolicy returns null for the row's policy ID, the rule is
                            // discarded.
                            Policy thisPolicy = EveryonePolicy.Instance.FindPolicy(policyId);
                            if (thisPolicy != null)
                                thisPolicy.Rules.Add(rule);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception e)
            {
                e.Message.ToString();
            }
        }

        public void DeletePolicy(UltraTreeNode policyNode)
        {
            // The work item's Controller must be a PoliciesWorkItemController, or this cast throws
            // InvalidCastException.
            PoliciesWorkItemController controller = (PoliciesWorkItemController)explorerView.WorkItem.Controller;
            controller.DeletePolicy();
        }
    }
}
