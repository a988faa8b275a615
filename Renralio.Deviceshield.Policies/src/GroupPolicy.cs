/*
 * Represents a policy that groups other policies into a tree, linked upward through its parent and
 * downward through a list of child policies, with each node also holding its own rules. The lookup
 * methods walk that tree depth-first, finishing a child group's subtree before moving to the next
 * sibling. So when names or IDs repeat, the first match in that order wins. Non-group children are
 * leaves that are only compared, never searched into.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Renralio.Deviceshield.Policies
{
    public class GroupPolicy : Policy
    {
        private string name;
        private Policy parent;
        private int id;
        /// <summary>
        /// Both lists start empty, and the Children and Rules properties hand out these same
        /// instances, so callers add or remove entries through those properties.
        /// </summary>
        private List<Policy> children = new List<Policy>();
        private List<Rule> rules = new List<Rule>();

        public GroupPolicy(string name, Policy parentPolicy, int id)
        {
            this.name = name;
            this.parent = parentPolicy;
            this.id = id;
        }

        /// <summary>
        /// Searches only descendants, never this group itself, and matches only group nodes; for a
        /// tree A &gt; [B &gt; [C]], A.FindGroupPolicy with C's id checks B, then recurses into B
        /// and finds C.
        /// </summary>
        public GroupPolicy FindGroupPolicy(int id)
        {
            foreach(Policy policy in children)
            {
                if (policy is GroupPolicy)
                {
                    GroupPolicy currGP = policy as GroupPolicy;
                    if (currGP.ID == id)
                        return currGP;
                    GroupPolicy result = currGP.FindGroupPolicy(id);
                    if (result != null)
                        return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike FindGroupPolicy, this overload also matches this node and matches leaf policies
        /// as well as groups; it returns null when nothing in the subtree matches.
        /// </summary>
        public Policy FindPolicy(string name)
        {
            if (this.Name == name)
                return this;
            foreach (Policy policy in children)
            {
                if (policy.Name == name)
                    return policy;
                if (policy is GroupPolicy)
                {
                    GroupPolicy currGP = policy as GroupPolicy;
                    Policy found = currGP.FindPolicy(name);
                    if (found != null)
                        return found;
                }
            } 
            return null;
        }

        public Policy FindPolicy(int id)
        {
            if (this.ID == id)
                return this;
            foreach (Policy policy in children)
            {
                if (policy.ID == id)
                    return policy;
                if (policy is GroupPolicy)
                {
                    GroupPolicy currGP = policy as GroupPolicy;
                    Policy found = currGP.FindPolicy(id);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Collects every descendant group in pre-order, leaving out this one: for A &gt; [B &gt;
        /// [C], D] where all are groups, it returns [B, C, D].
        /// </summary>
        public List<GroupPolicy> FindGroupPolicies()
        {
            List<GroupPolicy> result = new List<GroupPolicy>();
            foreach (Policy p in children)
            {
                if (p is GroupPolicy)
                {
                    GroupPolicy gp = p as GroupPolicy;
                    result.Add(gp);
                    result.AddRange(gp.FindGroupPolicies());
                }
            }
            return result;
        }

        public override string Name
        {
            get { return name; }

        }
        public override int ID
        {
            get { return id; }
        }

        public override Image Image16
        {
            get { return Properties.Resources.groupofusers16; }
        }
        public override Image Image32
        {
            get { return Properties.Resources.groupofusers32; }
        }
        public override Image Image96
        {
            get { return Properties.Resources.groupofusers96; }

        }

        public override Policy Parent
        {
            get { return parent; }
        }

        public override List<Policy> Children
        {
            get { return children; }
        }
        public override List<Rule> Rules
        {
            get { return rules; }
        }
    }
}
