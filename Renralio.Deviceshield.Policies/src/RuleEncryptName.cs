/*
 * Encrypt column text; ShowPolicy uses encryptNone for rules whose CanEncrypt is false.
 */
namespace Renralio.Deviceshield.Policies
{
    public class RuleEncryptName
    {
        public const string encryptNone = "";
        public const string encryptEnabled = "Enabled";
        public const string encryptDisabled = "Disabled";
    }
}
