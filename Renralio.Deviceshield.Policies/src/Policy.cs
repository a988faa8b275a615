/*
 * Abstract base for every node in the policy tree: subclasses supply the name, ID, parent,
 * children and rules, while the icons at three sizes and deletability have defaults that
 * subclasses may override.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Renralio.Deviceshield.Policies
{
    public abstract class Policy
    {
        //properties
        public abstract string Name { get; }
        public abstract Policy Parent { get; }
        public abstract List<Policy> Children { get; }
        public abstract int ID { get; }
        public abstract List<Rule> Rules { get; }
        //images
        public virtual bool CanDelete
        {
            get { return true; }
        }

        public virtual Image Image16
        {
            get { return Properties.Resources.policy16; }
        }
        public virtual Image Image32
        {
            get { return Properties.Resources.policy32; }
        }
        public virtual Image Image96
        {
            get { return Properties.Resources.policy96; }
        }

        //Helper functions
        public virtual Rule FindRule(string ruleName)
        {
            // Compares names exactly and returns the first rule in list order, or null when Rules
            // holds no match.
            foreach (Rule rule in Rules)
                if (rule.Name == ruleName)
                    return rule;
            return null;
        }

    }
}
