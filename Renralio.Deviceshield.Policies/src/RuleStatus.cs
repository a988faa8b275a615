namespace Renralio.Deviceshield.Policies
{
    /// <summary>
    /// Defines rule status.
    /// </summary>
    public enum RuleStatus
    {
        /// <summary>
        /// When a rule is disabled, that rule is not enforced.  Parenting Policies will override the disabled rule.
        /// </summary>
        Disabled,
        /// <summary>
        /// When a rule is enabled, that rule is enforced until a more restrictive rule is found.
        /// </summary>
        Enabled,
        /// <summary>
        /// When a rule is restricted, that rule cannot be overidden by any policies parenting.  Disabled and Restricted
        /// rules cannot coexist in the nearest parent.
        /// </summary>
        Restricted
    }
}
