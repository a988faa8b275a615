/*
 * Names of the Policies ribbon tab and of its Policy, Rules, View and Encryption groups.
 */
namespace Renralio.Deviceshield.Policies
{
    public class RibbonNames
    {
        public const string tabName = "Policies";
        public const string policyGroupName = "Policy";
        public const string rulesGroupName = "Rules";
        public const string viewGroupName = "View";
        public const string encryptionGroupName = "Encryption";
    }
}
