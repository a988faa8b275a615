using System.Collections.Generic;
using Renralio.Deviceshield.Policies.Properties;

namespace Renralio.Deviceshield.Policies
{
    public class EveryonePolicy : Policy
    {
        /// <summary>
        /// The single shared root, so every caller sees the same child list and rule list.
        /// </summary>
        private static readonly EveryonePolicy everyone = new EveryonePolicy();

        private List<Policy> children = new List<Policy>();
        private List<Rule> rules = new List<Rule>();

        /// <summary>
        /// Private so no second root can be made; use Instance.
        /// </summary>
        private EveryonePolicy()
        {
            
        }

        /// <summary>
        /// Gets the single instance of the <see cref="EveryonePolicy"></see> class.
        /// </summary>
        public static EveryonePolicy Instance
        {
            get { return everyone; }
        }

        /// <summary>
        /// GetEveryoneImage16
        /// </summary>
        public override System.Drawing.Image Image16
        {
            get
            {
                return Resources.everyonepolicy16;
            }
        }

        /// <summary>
        /// GetEveryoneImage32
        /// </summary>
        public override System.Drawing.Image Image32
        {
            get
            {
                return Resources.everyonepolicy32;
            }
        }

        /// <summary>
        /// GetEveryoneImage96
        /// </summary>
        public override System.Drawing.Image Image96
        {
            get
            {
                return Resources.everyonepolicy96;
            }
        }

        /// <summary>
        /// Gets the name of the policy.
        /// </summary>
        public override string Name
        {
            get { return "Everyone"; }
        }

        /// <summary>
        /// Gets the id of the policy.
        /// </summary>
        public override int ID
        {
            // ID 0 is the root's, so FindPolicy(0) always returns this and never a child that also
            // has ID 0.
            get { return 0; }
        }

        /// <summary>
        /// Gets the parent of the policy.
        /// </summary>
        public override Policy Parent
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the children of the policy.
        /// </summary>
        public override List<Policy> Children
        {
            get { return children; }
        }

        /// <summary>
        /// Gets the rules.
        /// </summary>
        public override List<Rule> Rules
        {
            // Returns the stored list itself, so callers that add or remove rules change the root
            // directly.
            get { return rules; }
        }

        /// <summary>
        /// Gets the group id.
        /// </summary>
        public int GroupID
        {
            get { return 0; }
        }

        #region Search Methods
        /// <summary>
        /// Finds the policy.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <returns></returns>
        public Policy FindPolicy(string name)
        {
            //check if match
            if (Name == name)
            {
                return this;
            }

            //search child groups
            foreach (Policy cl in children)
            {
                // A direct child is matched before any deeper group is searched, and the first
                // match in list order wins, so later duplicates of a name are never returned.
                if (cl.Name == name)
                {
                    return cl;
                }
                else if (cl is GroupPolicy)
                {
                    GroupPolicy gcl = cl as GroupPolicy;
                    // Only group policies are searched further; other child kinds are matched at
                    // this level only.
                    Policy p = gcl.FindPolicy(name);
                    if (p != null)
                    {
                        return p;
                    }
                }
            }

            // Null when nothing matches at any depth, including when there are no children.
            return null;
        }

        /// <summary>
        /// Finds the policy.
        /// </summary>
        /// <param name="id">Id.</param>
        /// <returns></returns>
        public Policy FindPolicy(int id)
        {
            //check if match
            if (ID == id)
            {
                return this;
            }

            //search child groups
            foreach (Policy cl in children)
            {
                if (cl.ID == id)
                {
                    return cl;
                }
                else if (cl is GroupPolicy)
                {
                    GroupPolicy gcl = cl as GroupPolicy;
                    Policy p = gcl.FindPolicy(id);
                    if (p != null)
                    {
                        return p;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the group policies.
        /// </summary>
        /// <returns></returns>
        public List<GroupPolicy> FindGroupPolicies()
        {
            List<GroupPolicy> gcls = new List<GroupPolicy>();

            foreach(Policy cl in children)
            {
                if (cl is GroupPolicy)
                {
                    GroupPolicy gcl = cl as GroupPolicy;
                    // Each group is added before its own descendants, so the list runs parent
                    // first, depth first.
                    gcls.Add(gcl);
                    gcls.AddRange(gcl.FindGroupPolicies());
                }
            }

            return gcls;
        }

        #endregion
    }
}
