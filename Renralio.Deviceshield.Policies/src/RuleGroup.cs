/*
 * Pairs a group name with a list of rules. The presenter creates one per group on every rebuild
 * and adds each shown rule to the live Rules list.
 */
using System.Collections.Generic;

namespace Renralio.Deviceshield.Policies
{
    public class RuleGroup
    {
        private string groupName;
        private List<Rule> rules = new List<Rule>();

        public RuleGroup(string groupName)
        {
            this.groupName = groupName;
        }

        public string GroupName
        {
            get { return this.groupName; }
            set { this.groupName = value; }
        }

        public List<Rule> Rules
        {
            get { return this.rules; }
        }
    }
}
