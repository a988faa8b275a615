/*
 * Captions of the Add items that PoliciesTabViewPresenter puts in each rule group and matches in
 * ShowProperties to open a new-rule form.
 */
namespace Renralio.Deviceshield.Policies
{
    public class AddRuleName
    {
        public const string addPort = " Add Port...";
        public const string addDeviceModel = " Add Device Model...";
        public const string addDevice = " Add Device...";
        public const string addFileType = " Add File Type...";
        public const string addRule = " Add Rule...";
    }
}
