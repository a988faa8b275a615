/*
 * Shared constants and a delegate for the service: message type tokens, client control messages,
 * the service and event log names, and the application settings keys for the server connection.
 */
namespace Renralio.Deviceshield.SystemService
{
    /// <summary>
    /// A handler receives the connection the text arrived on together with the message string.
    /// </summary>
    public delegate void TcpMessageReceived(TcpConnection sender, string message);

    public class MessageTypes
    {
        public const string RequestRules = "REQUEST_RULES";
        public const string ResponseRules = "RESPONSE_RULES";
        public const string History = "HISTORY";
    }

    public class ClientMessages
    {
        public const string StopClient = "<REQUEST_STOP></REQUEST_STOP>";
        public const string RemoveClient = "<REQUEST_REMOVE></REQUEST_REMOVE>";
    }


    public class SystemServiceSettings
    {
        public const string ServiceName = "DeviceshieldSystemService";
        public const string ServiceEventLog = "DeviceShieldLog";
        /// <summary>
        /// This is the source name passed to every EventLog.WriteEntry call in AlertsMonitor.
        /// </summary>
        public const string ServiceEventSource = "DeviceShieldSource";
        public const string AppSettingsFile = "Renralio.Cab.Shell.exe";
        public const string AppSettingsServerKey = "Server";
        public const string AppSettingsTrustedKey = "UseTrustedConnection";
    }

    public class MiscStrings
    {
        public const string Undiscovered = "UNDISCOVERED";
    }

}
