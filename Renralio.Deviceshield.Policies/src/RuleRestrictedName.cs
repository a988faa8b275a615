/*
 * Read and write column text; ShowPolicy fills in Allow or Block only for restricted rules.
 */
namespace Renralio.Deviceshield.Policies
{
    public class RuleRestrictedName
    {
        public const string restrictedNone = "";
        public const string restrictedAllow = "Allow";
        public const string restrictedBlock = "Block";
    }
}
