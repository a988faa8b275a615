/*
 * Collects, as string constants, the relative folder of the client files and the names of the
 * client's programs, libraries, settings, configuration, history and log files.
 */
namespace Renralio.Deviceshield.Deployment
{
    public class ClientFileNames
    {
        /// <summary>
        /// Relative path ending in a backslash, so a file name can be appended directly; it
        /// resolves against the process's current directory.
        /// </summary>
        public const string ClientFilesPath = @".\Client\";
        public const string FileGuardExe = "FileGuard.exe";
        public const string RmsExe = "RMS.exe";
        public const string RmmsLibDll = "RmmsLib.dll";
        public const string LyncCryptDLL = "LyncCryptDLL.dll";
        public const string FileGuardIni = "FileGuard.ini";
        public const string DSClientIni = "DSClient.ini";
        public const string DSConfigFile = "DSClient.xml";
        public const string DSHistoryFile = "DSHistory.xml";
        public const string ClientLogFile = "DS_Client.log";
    }
}
