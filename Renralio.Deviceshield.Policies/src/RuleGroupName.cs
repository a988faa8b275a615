/*
 * Group names that serve as keys for both the tab view's groups and the switch in ShowProperties,
 * so renaming one changes both.
 */
namespace Renralio.Deviceshield.Policies
{
    public class RuleGroupName
    {
        public const string portGroupName = "Port Rules";
        public const string deviceGroupName = "Device Rules";
        public const string deviceModelGroupName = "Device Model Rules";
        public const string fileTypeGroupName = "File Type Rules";
    }
}
