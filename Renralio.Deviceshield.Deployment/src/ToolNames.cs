/*
 * Display names of the deployment commands: deploy, start, stop, remove and delete a client, check
 * its status, view or clear its log file, open the deployment settings and generate the client
 * MSI.
 */
namespace Renralio.Deviceshield.Deployment
{
    public class ToolNames
    {
        public const string Deploy = "Deploy";
        public const string Start = "Start";
        public const string Stop = "Stop";
        public const string Remove = "Remove";
        public const string Delete = "Delete";
        public const string CheckStatus = "Check Status";
        public const string ViewLogFile = "View Client Log File";
        public const string ClearLogFile = "Clear Client Log File";
        public const string Settings = "Deployment Settings";
        public const string ClientMsi = "Generate Client MSI";
    }
}
