/*
 * Holds the event topic strings that publishers and subscribers must match exactly.
 */
namespace Renralio.Cab.Shell
{
    public class EventTopics
    {
        public const string SettingsFormClosed = "event://SettingsFormShell/SettingsFormClosed";
    }
}
