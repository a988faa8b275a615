/*
 * Raises change notifications through one shared instance: data classes call a Fire method after
 * writing, and each subscriber gets the computer or policy name in a StringEventArgs.
 */
using System;

namespace Renralio.Deviceshield.Data
{
    /// <summary>
    /// Tells the modules about changes that the data classes have written, with the name of the
    /// computer or policy concerned.
    /// </summary>
    public class DataAccessEventBroker
    {
        /// <summary>
        /// Created once when the type is first used; the private constructor keeps it the only
        /// instance, so every module subscribes to the same events.
        /// </summary>
        private static readonly DataAccessEventBroker broker = new DataAccessEventBroker();

        public event EventHandler<StringEventArgs> ComputerUpdated;
        public event EventHandler<StringEventArgs> PolicyAdded;
        public event EventHandler<StringEventArgs> PolicyDeleted;
        public event EventHandler<StringEventArgs> RuleAdded;
        public event EventHandler<StringEventArgs> RuleChanged;
        public event EventHandler<StringEventArgs> RuleDeleted;

        private DataAccessEventBroker()
        {
        }

        public static DataAccessEventBroker Instance
        {
            get
            {
                return broker;
            }
        }

        public void FireComputerUpdated(string computerName)
        {
            this.Fire(this.ComputerUpdated, computerName);
        }

        public void FirePolicyAdded(string policyName)
        {
            this.Fire(this.PolicyAdded, policyName);
        }

        public void FirePolicyDeleted(string policyName)
        {
            this.Fire(this.PolicyDeleted, policyName);
        }

        /// <summary>
        /// The rule events carry the name of the policy the rule belongs to, not a rule name.
        /// </summary>
        public void FireRuleAdded(string policyName)
        {
            this.Fire(this.RuleAdded, policyName);
        }

        public void FireRuleChanged(string policyName)
        {
            this.Fire(this.RuleChanged, policyName);
        }

        public void FireRuleDeleted(string policyName)
        {
            this.Fire(this.RuleDeleted, policyName);
        }

        /// <summary>
        /// The event's delegate is read once into the parameter, so the null check and the call see
        /// the same list. An event with no subscribers is null and is skipped.
        /// </summary>
        private void Fire(EventHandler<StringEventArgs> handler, string value)
        {
            if (handler != null)
            {
                handler(this, new StringEventArgs(value));
            }
        }
    }
}
