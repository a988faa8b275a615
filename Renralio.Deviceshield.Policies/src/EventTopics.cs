/*
 * Event broker topic strings on which PoliciesWorkItemController subscribes to changes in rule and
 * policy selection.
 */
namespace Renralio.Deviceshield.Policies
{
    public class EventTopics
    {
        public const string RuleSelectionChanged = "event://PoliciesTabView/RuleSelectionChanged";
        public const string PolicySelectionChanged = "event://PoliciesExplorerView/PolicySelectionChanged";
    }
}
