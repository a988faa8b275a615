/*
 * Status column text; ShowPolicy starts each rule at statusDisabled and changes it to Enabled or
 * Restricted.
 */
namespace Renralio.Deviceshield.Policies
{
    public class RuleStatusName
    {
        public const string statusNone = "";
        public const string statusEnabled = "Enabled";
        public const string statusDisabled = "Disabled";
        public const string statusRestricted = "Restricted";
    }
}
