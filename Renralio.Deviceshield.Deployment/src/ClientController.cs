/*
 * Installs, controls, checks and removes the DeviceShield client on remote computers through Win32
 * calls: kernel32 file calls on UNC paths of the ADMIN$ share, and advapi32 service control
 * manager calls. Each public operation runs its Win32 calls inside an Impersonator login scope.
 * Service operations go through ControlClientService, which opens the manager and the service and
 * closes both handles in nested finally blocks. Failed calls are turned into Win32Exceptions by
 * Failure, which reads the last Win32 error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Renralio.Deviceshield.Deployment
{
    /// <summary>
    /// Installs and drives the DeviceShield client on the computers of the network. The client
    /// files go to the DeviceShield folder of a computer's admin share (its Windows folder), where
    /// the client runs as the service "DeviceShield Client Service" of the computer's service
    /// control manager. Each operation acts as Impersonator's login and throws when it fails. The
    /// Dashboard uses the service control manager calls as well.
    /// </summary>
    public static class ClientController
    {
        #region Win32 values
        /// <summary>
        /// Win32 service access rights, service types, states and error codes that the calls below
        /// take or return; they must match the Windows definitions.
        /// </summary>
        private const int SC_MANAGER_CONNECT = 0x0001;
        private const int SC_MANAGER_CREATE_SERVICE = 0x0002;
        private const int SERVICE_QUERY_STATUS = 0x0004;
        private const int SERVICE_START = 0x0010;
        private const int SERVICE_STOP = 0x0020;
        private const int DELETE = 0x10000;
        private const int SERVICE_ALL_ACCESS = 0xF01FF;
        private const int SERVICE_WIN32_OWN_PROCESS = 0x10;
        private const int SERVICE_AUTO_START = 2;
        private const int SERVICE_ERROR_NORMAL = 1;
        private const int SERVICE_CONTROL_STOP = 1;
        private const int SERVICE_STOPPED = 1;
        private const int SERVICE_RUNNING = 4;
        private const int SERVICE_PAUSED = 7;
        private const int ERROR_FILE_NOT_FOUND = 2;
        private const int ERROR_ALREADY_EXISTS = 183;
        private const int ERROR_SERVICE_ALREADY_RUNNING = 1056;
        private const int ERROR_SERVICE_DOES_NOT_EXIST = 1060;
        private const int ERROR_SERVICE_NOT_ACTIVE = 1062;
        private const int ERROR_SERVICE_EXISTS = 1073;
        #endregion

        /// <summary>
        /// The client's folder below the Windows folder of a computer.
        /// </summary>
        private const string ClientFolder = @"DeviceShield\";

        /// <summary>
        /// The files of the client package that Install copies; the client writes its log file
        /// itself once it runs.
        /// </summary>
        private static readonly string[] ClientFiles =
        {
            ClientFileNames.FileGuardExe, ClientFileNames.RmsExe, ClientFileNames.RmmsLibDll,
            ClientFileNames.LyncCryptDLL, ClientFileNames.FileGuardIni, ClientFileNames.DSClientIni,
            ClientFileNames.DSConfigFile, ClientFileNames.DSHistoryFile
        };

        /// <summary>
        /// The work ControlClientService does on an opened service handle; the handle is closed
        /// after the action returns or throws.
        /// </summary>
        private delegate void ServiceAction(IntPtr service);

        #region Client operations
        /// <summary>
        /// Copies the client files to the computer and creates the client service there, which
        /// starts with the computer. An existing client service is kept.
        /// </summary>
        public static void Install(string computerName)
        {
            // The file copies need the impersonated login as well as the service calls, because
            // the ADMIN$ share is reached under that login.
            using (Impersonator.Instance.ImpersonateLogin())
            {
                // CreateDirectory fails with ERROR_ALREADY_EXISTS when the folder is there, so a
                // repeated Install goes on to copy again.
                string folder = ClientPath(computerName, "");
                if (!CreateDirectory(folder, IntPtr.Zero) && Marshal.GetLastWin32Error() != ERROR_ALREADY_EXISTS)
                {
                    throw Failure("Unable to create the client folder on " + computerName);
                }
                // failIfExists is false, so files of an earlier install are overwritten with the
                // current package.
                foreach (string file in ClientFiles)
                {
                    if (!CopyFile(ClientFileNames.ClientFilesPath + file, folder + file, false))
                    {
                        throw Failure("Unable to copy " + file + " to " + computerName);
                    }
                }

                // SC_MANAGER_CREATE_SERVICE is the right CreateService needs. The image path uses
                // %SystemRoot% because ADMIN$ maps to that folder on the target, so the service
                // finds the copied exe locally.
                IntPtr manager = OpenManager(computerName, SC_MANAGER_CREATE_SERVICE);
                try
                {
                    IntPtr service = CreateService(manager, MiscStrings.DeviceshieldServiceName, MiscStrings.DeviceshieldServiceName,
                        SERVICE_ALL_ACCESS, SERVICE_WIN32_OWN_PROCESS, SERVICE_AUTO_START, SERVICE_ERROR_NORMAL,
                        @"%SystemRoot%\" + ClientFolder + ClientFileNames.FileGuardExe, null, 0, null, null, null);
                    if (service == IntPtr.Zero)
                    {
                        // ERROR_SERVICE_EXISTS is accepted so reinstalling only refreshes the
                        // files; any other error throws.
                        if (Marshal.GetLastWin32Error() != ERROR_SERVICE_EXISTS)
                        {
                            throw Failure("Unable to create the client service on " + computerName);
                        }
                    }
                    else
                    {
                        // The new handle only proves the service was created, so it is closed at
                        // once.
                        CloseServiceHandle(service);
                    }
                }
                finally
                {
                    CloseServiceHandle(manager);
                }
            }
        }

        /// <summary>
        /// Starts the client service; a client that runs already is left running.
        /// </summary>
        public static void Start(string computerName)
        {
            // The service is opened with only SERVICE_START access, which is all StartService
            // needs.
            ControlClientService(computerName, SERVICE_START, delegate(IntPtr service)
            {
                if (!StartService(service, 0, null) && Marshal.GetLastWin32Error() != ERROR_SERVICE_ALREADY_RUNNING)
                {
                    throw Failure("Unable to start the client on " + computerName);
                }
            });
        }

        /// <summary>
        /// Stops the client service; a stopped client is left stopped.
        /// </summary>
        public static void Stop(string computerName)
        {
            ControlClientService(computerName, SERVICE_STOP, delegate(IntPtr service)
            {
                SERVICE_STATUS status;
                // ControlService fills status, which is not read here. ERROR_SERVICE_NOT_ACTIVE
                // means the service was already stopped and counts as success.
                if (!ControlService(service, SERVICE_CONTROL_STOP, out status) && Marshal.GetLastWin32Error() != ERROR_SERVICE_NOT_ACTIVE)
                {
                    throw Failure("Unable to stop the client on " + computerName);
                }
            });
        }

        /// <summary>
        /// Deletes the client service and the client's files (with its log file). The folder stays
        /// when it holds anything else.
        /// </summary>
        public static void Remove(string computerName)
        {
            // The service is deleted before the files. If deletion throws, the files are left in
            // place.
            ControlClientService(computerName, DELETE, delegate(IntPtr service)
            {
                if (!DeleteService(service))
                {
                    throw Failure("Unable to delete the client service on " + computerName);
                }
            });

            // A second impersonation scope, because ControlClientService closes its own scope when
            // it returns.
            using (Impersonator.Instance.ImpersonateLogin())
            {
                foreach (string file in ClientFiles)
                {
                    DeleteClientFile(computerName, file);
                }
                // The log file is not in ClientFiles, so it is deleted separately. Like the
                // package files, it may be missing without an error.
                DeleteClientFile(computerName, ClientFileNames.ClientLogFile);
                // This runs only after every file delete above succeeded, and its result is not
                // checked.
                RemoveDirectory(ClientPath(computerName, ""));
            }
        }

        /// <summary>
        /// The state of the client service; UnableToConnect when the computer's service control
        /// manager can't be reached.
        /// </summary>
        public static DeviceshieldClientStatus CheckStatus(string computerName)
        {
            using (Impersonator.Instance.ImpersonateLogin())
            {
                // OpenSCManager is called directly, not through OpenManager, so an unreachable
                // computer gives a status instead of an exception.
                IntPtr manager = OpenSCManager(computerName, null, SC_MANAGER_CONNECT);
                if (manager == IntPtr.Zero)
                {
                    return DeviceshieldClientStatus.UnableToConnect;
                }
                try
                {
                    IntPtr service = OpenService(manager, MiscStrings.DeviceshieldServiceName, SERVICE_QUERY_STATUS);
                    if (service == IntPtr.Zero)
                    {
                        // A missing service means the client is not installed. Any other open
                        // error throws.
                        if (Marshal.GetLastWin32Error() == ERROR_SERVICE_DOES_NOT_EXIST)
                        {
                            return DeviceshieldClientStatus.NotInstalled;
                        }
                        throw Failure("Unable to open the client service on " + computerName);
                    }
                    try
                    {
                        SERVICE_STATUS status;
                        if (!QueryServiceStatus(service, out status))
                        {
                            throw Failure("Unable to query the client service on " + computerName);
                        }
                        // For example, dwCurrentState 4 gives Running and 1 gives Stopped. Any
                        // state without a constant here falls to Busy.
                        switch (status.dwCurrentState)
                        {
                            case SERVICE_RUNNING:
                                return DeviceshieldClientStatus.Running;
                            case SERVICE_STOPPED:
                                return DeviceshieldClientStatus.Stopped;
                            case SERVICE_PAUSED:
                                return DeviceshieldClientStatus.Paused;
                            default:
                                // Starting, stopping, pausing or continuing.
                                return DeviceshieldClientStatus.Busy;
                        }
                    }
                    finally
                    {
                        CloseServiceHandle(service);
                    }
                }
                finally
                {
                    CloseServiceHandle(manager);
                }
            }
        }

        /// <summary>
        /// Shows a copy of the client's log file from the computer in a window of its own.
        /// </summary>
        public static void ViewLogFile(string computerName)
        {
            // The temp copy is named after the computer, so logs of different computers don't
            // overwrite each other. An older copy for the same computer is replaced, because
            // failIfExists is false.
            string copy = Path.Combine(Path.GetTempPath(), computerName + "_" + ClientFileNames.ClientLogFile);
            // Only the copy from the share is impersonated. The local copy is then read, and the
            // window shown, as the current user.
            using (Impersonator.Instance.ImpersonateLogin())
            {
                if (!CopyFile(ClientPath(computerName, ClientFileNames.ClientLogFile), copy, false))
                {
                    throw Failure("Unable to read the client log file of " + computerName);
                }
            }

            // The using block disposes the form and its controls once the modal dialog closes.
            using (Form logForm = new Form())
            {
                TextBox logTextBox = new TextBox();
                logTextBox.Multiline = true;
                logTextBox.ReadOnly = true;
                logTextBox.ScrollBars = ScrollBars.Both;
                logTextBox.WordWrap = false;
                logTextBox.Dock = DockStyle.Fill;
                // The whole log is read into memory and shown at once.
                logTextBox.Text = File.ReadAllText(copy);
                logForm.Text = ClientFileNames.ClientLogFile + " - " + computerName;
                logForm.ClientSize = new Size(640, 400);
                logForm.StartPosition = FormStartPosition.CenterScreen;
                Button closeButton = new Button();
                closeButton.Text = "Close";
                closeButton.Dock = DockStyle.Bottom;
                closeButton.DialogResult = DialogResult.Cancel;
                // With CancelButton set and DialogResult Cancel on the button, both Escape and a
                // click close the dialog.
                logForm.CancelButton = closeButton;
                // The fill box is added before the bottom-docked button. Docking is laid out from
                // the last-added control back, so the button takes its strip first and the box
                // fills the rest.
                logForm.Controls.Add(logTextBox);
                logForm.Controls.Add(closeButton);
                logForm.ShowDialog();
            }
        }

        /// <summary>
        /// Deletes the client's log file on the computer.
        /// </summary>
        public static void ClearLogFile(string computerName)
        {
            using (Impersonator.Instance.ImpersonateLogin())
            {
                // Unlike DeleteClientFile, this throws when the log file is missing.
                if (!DeleteFile(ClientPath(computerName, ClientFileNames.ClientLogFile)))
                {
                    throw Failure("Unable to delete the client log file of " + computerName);
                }
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// The path of a client file on the computer's admin share.
        /// </summary>
        private static string ClientPath(string computerName, string file)
        {
            // For example, computer "PC01" and file "a.log" give \\PC01\ADMIN$\DeviceShield\a.log;
            // an empty file gives the folder itself with a trailing backslash.
            return @"\\" + computerName + @"\ADMIN$\" + ClientFolder + file;
        }

        private static void DeleteClientFile(string computerName, string file)
        {
            // ERROR_FILE_NOT_FOUND is tolerated, so Remove also works after a partial install or
            // when the client never wrote a log.
            if (!DeleteFile(ClientPath(computerName, file)) && Marshal.GetLastWin32Error() != ERROR_FILE_NOT_FOUND)
            {
                throw Failure("Unable to delete " + file + " on " + computerName);
            }
        }

        /// <summary>
        /// Opens the client service with the access and runs the action on it, as Impersonator's
        /// login.
        /// </summary>
        private static void ControlClientService(string computerName, int access, ServiceAction action)
        {
            using (Impersonator.Instance.ImpersonateLogin())
            {
                // The manager needs only connect access here; the rights on the service itself
                // come from the access parameter.
                IntPtr manager = OpenManager(computerName, SC_MANAGER_CONNECT);
                try
                {
                    IntPtr service = OpenService(manager, MiscStrings.DeviceshieldServiceName, access);
                    if (service == IntPtr.Zero)
                    {
                        throw Failure("Unable to open the client service on " + computerName);
                    }
                    try
                    {
                        // An exception from the action passes out after both finally blocks have
                        // closed the handles.
                        action(service);
                    }
                    finally
                    {
                        CloseServiceHandle(service);
                    }
                }
                finally
                {
                    CloseServiceHandle(manager);
                }
            }
        }

        /// <summary>
        /// The throwing counterpart of OpenSCManager, used by Install and ControlClientService.
        /// </summary>
        private static IntPtr OpenManager(string computerName, int access)
        {
            IntPtr manager = OpenSCManager(computerName, null, access);
            if (manager == IntPtr.Zero)
            {
                throw Failure("Unable to connect to " + computerName);
            }
            return manager;
        }

        /// <summary>
        /// The error of the Win32 call that just failed, with what was being done.
        /// </summary>
        private static Win32Exception Failure(string action)
        {
            // Failure must be evaluated right after the failing call. The throw expression is
            // evaluated before the finally blocks run, so later CloseServiceHandle calls cannot
            // overwrite the error read here.
            int error = Marshal.GetLastWin32Error();
            // The inner Win32Exception supplies the system message for the code. The outer one
            // keeps the code as NativeErrorCode, and its message starts with the action.
            return new Win32Exception(error, action + ": " + new Win32Exception(error).Message);
        }
        #endregion

        #region Service control manager (advapi32)
        /// <summary>
        /// Sequential layout of seven 32-bit fields, matching the Win32 SERVICE_STATUS struct that
        /// QueryServiceStatus and ControlService fill. Only dwCurrentState is read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SERVICE_STATUS
        {
            public int dwServiceType;
            public int dwCurrentState;
            public int dwControlsAccepted;
            public int dwWin32ExitCode;
            public int dwServiceSpecificExitCode;
            public int dwCheckPoint;
            public int dwWaitHint;
        }

        /// <summary>
        /// CharSet.Unicode binds the wide-character Win32 entry points. SetLastError lets
        /// Marshal.GetLastWin32Error return the error of the call.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr OpenSCManager(string machineName, string databaseName, int desiredAccess);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr CreateService(IntPtr scManager, string serviceName, string displayName, int desiredAccess,
            int serviceType, int startType, int errorControl, string binaryPathName, string loadOrderGroup, int tagId,
            string dependencies, string serviceStartName, string password);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr OpenService(IntPtr scManager, string serviceName, int desiredAccess);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool ChangeServiceConfig(IntPtr service, uint serviceType, uint startType, uint errorControl,
            string binaryPathName, string loadOrderGroup, IntPtr tagId, string dependencies, string serviceStartName,
            string password, string displayName);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool CloseServiceHandle(IntPtr scObject);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool StartService(IntPtr service, int numServiceArgs, string[] serviceArgVectors);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool ControlService(IntPtr service, int control, out SERVICE_STATUS serviceStatus);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool DeleteService(IntPtr service);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool QueryServiceStatus(IntPtr service, out SERVICE_STATUS serviceStatus);
        #endregion

        #region Files (kernel32), which reach the admin shares of other computers
        /// <summary>
        /// These take the UNC paths built by ClientPath and report failure by returning false, with
        /// the error left for GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CopyFile(string existingFileName, string newFileName, bool failIfExists);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool DeleteFile(string fileName);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool CreateDirectory(string pathName, IntPtr securityAttributes);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool RemoveDirectory(string pathName);
        #endregion
    }
}
