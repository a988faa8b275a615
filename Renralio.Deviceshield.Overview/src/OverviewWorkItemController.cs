/*
 * Runs the Overview module's first-use checks and offers the helpers its forms and wizard call for
 * the DeviceShield system service and client package. When activated, it repairs the server entry
 * in the client XML config, stores the result in a shared server-name field and offers to
 * configure the system service if it is not running. It installs that service and changes its
 * logon account through Service Control Manager handles exposed by ClientController, closing each
 * handle it opens. It builds a client MSI by copying a template and writing the stored server name
 * into its SERVER property.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using Microsoft.Practices.CompositeUI;
using Renralio.Deviceshield.Data;
using Renralio.Cab.Interface;
using Renralio.Deviceshield.Alerts;
using Renralio.Deviceshield.Overview.Properties;
using Renralio.Deviceshield.Deployment;
using Fenriren.MSI;

namespace Renralio.Deviceshield.Overview
{
    /// <summary>
    /// Work item controller for the overview module; passes the work item to the base controller
    /// and keeps only the server name and the cached WAN address beyond the initialization flags.
    /// </summary>
    public class OverviewWorkItemController : RenralioWorkItemController
    {
        /// <summary>
        /// Starts as the local machine name; ValidateConfigFile overwrites it with the value read
        /// from the client config, and GenerateClientMsi and GetServerName read it.
        /// </summary>
        private string serverName = Environment.MachineName;
        /// <summary>
        /// Filled on first request by GetWanIpAddress and reused afterwards.
        /// </summary>
        private string wanIpAddress;
        /// <summary>
        /// Set once the one-time checks in ActivateWorkItem have run, so they never repeat.
        /// </summary>
        private bool isInitializationDone;
        /// <summary>
        /// Only becomes true at the end of the first activation, which delays the checks to the
        /// second activation.
        /// </summary>
        private bool isInitializationReady;

        public OverviewWorkItemController(WorkItem workItem):base(workItem){}

        public override void ActivateWorkItem()
        {
            base.ActivateWorkItem();
            // Trace: first call sees Done=false and Ready=false, skips and sets Ready; second call
            // runs the checks and sets Done; every later call skips.
            if (!this.isInitializationDone && this.isInitializationReady)
            {
                // Runs before the service prompt and wizard so the server name they may use
                // already reflects the config file.
                this.ValidateConfigFile();

                #region checkSystemService
                ServiceController systemService = this.GetSystemService();

                // A service that is not installed (null) and one installed but stopped both lead
                // to the same prompt.
                if (systemService == null || systemService.Status != ServiceControllerStatus.Running)
                {
                    DialogResult r = MessageBox.Show("The DeviceShield System Service is currently not running.  Do you wish to configure the service now?", "DeviceShield System Service",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (r == DialogResult.Yes)
                    {
                        DeviceshieldServiceForm f = new DeviceshieldServiceForm(this);
                        f.ShowDialog();
                    }
                }
                #endregion

                // Shows the wizard only when the persisted setting asks for it.
                if (Settings.Default.DoShowWizard)
                {
                    this.RunStartupWizard();
                }

                // Set after the dialogs close, so a dialog that throws leaves the checks to run
                // again on the next activation.
                this.isInitializationDone = true;
            }
            this.isInitializationReady = true;
        }

        public void RunStartupWizard()
        {
            // Passes the work item cast to OverviewWorkItem; a work item of another type reaches
            // the form as null.
            WizardForm f = new WizardForm(this.WorkItem as OverviewWorkItem);
            f.ShowDialog();
        }

        #region serverAddress
        public String GetServerName()
        {
            // Get server name
            return this.serverName;
        }

        /// <summary>
        /// Returns the public address text as the remote page sends it, without trimming or
        /// validation.
        /// </summary>
        public string GetWanIpAddress()
        {
            // Null and empty both count as not yet fetched, so an empty response triggers a new
            // request on the next call.
            if (wanIpAddress == null || wanIpAddress == "")
            {
                // Get IP address
                using (WebClient wClient = new WebClient())
                using (Stream dataStream = wClient.OpenRead("http://www.vendor.example/ip.asp"))
                using (StreamReader sr = new StreamReader(dataStream))
                {
                    // Network errors are not caught here and reach the caller; on success the text
                    // is cached for later calls.
                    wanIpAddress = sr.ReadToEnd();
                }
            }
            return wanIpAddress;
        }
        #endregion

        #region serverPort
        /// <summary>
        /// Reads the stored port on every call through a new SettingsDataAccess, with no caching
        /// unlike the WAN address.
        /// </summary>
        public String GetServerPort()
        {
            SettingsDataAccess dataAccess = new SettingsDataAccess();
            return dataAccess.GetSetting("ServerPort", false);
        }
        #endregion

        #region systemservicestuff
        /// <summary>
        /// Returns the first service whose display name matches, or null when none does;
        /// InstallSystemService uses the same string as both service name and display name, so a
        /// service it creates is found here.
        /// </summary>
        public ServiceController GetSystemService()
        {
            ServiceController[] controllers = ServiceController.GetServices();
            foreach (ServiceController controller in controllers)
            {
                if (controller.DisplayName == @"DeviceshieldSystemService")
                {
                    return controller;
                }
            }
            return null;
        }

        public string GetSystemServiceVersion()
        {
            // The relative path is resolved against the process's current directory, while
            // InstallSystemService builds its path from Application.StartupPath.
            Assembly assembly = Assembly.LoadFrom(@"DeviceshieldSystemService.exe");
            return assembly.GetName().Version.ToString();
        }


        public void InstallSystemService()
        {
            try
            {
                int SC_MANAGER_CREATE_SERVICE = 0x0002;
                int SERVICE_WIN32_OWN_PROCESS = 0x00000010;
                int SERVICE_ERROR_NORMAL = 0x00000001;
                int STANDARD_RIGHTS_REQUIRED = 0xF0000;
                int SERVICE_QUERY_CONFIG = 0x0001;
                int SERVICE_CHANGE_CONFIG = 0x0002;
                int SERVICE_QUERY_STATUS = 0x0004;
                int SERVICE_ENUMERATE_DEPENDENTS = 0x0008;
                int SERVICE_START = 0x0010;
                int SERVICE_STOP = 0x0020;
                int SERVICE_PAUSE_CONTINUE = 0x0040;
                int SERVICE_INTERROGATE = 0x0080;
                int SERVICE_USER_DEFINED_CONTROL = 0x0100;
                // All the per-service rights ORed together give 0xF01FF, the full access mask
                // requested on the new service.
                int SERVICE_ALL_ACCESS = (STANDARD_RIGHTS_REQUIRED | SERVICE_QUERY_CONFIG | SERVICE_CHANGE_CONFIG |
                    SERVICE_QUERY_STATUS | SERVICE_ENUMERATE_DEPENDENTS | SERVICE_START | SERVICE_STOP | SERVICE_PAUSE_CONTINUE |
                    SERVICE_INTERROGATE | SERVICE_USER_DEFINED_CONTROL);
                int SERVICE_INTERACTIVE_PROCESS = 0x00000100;
                int  SERVICE_AUTO_START = 0x00000002;

                // Only the create-service right is requested, which is all CreateService needs.
                IntPtr schSCManager = ClientController.OpenSCManager(null, null, SC_MANAGER_CREATE_SERVICE);

                // A zero handle means the manager could not be opened; the method then returns
                // without a message.
                if (schSCManager.ToInt32() != 0)
                {
                    String servicePath = System.IO.Path.Combine(Application.StartupPath, @"DeviceshieldSystemService.exe");

                    // Registers the executable beside the application as an auto-start,
                    // own-process interactive service using normal error control; the name and
                    // display name are identical.
                    IntPtr schService = ClientController.CreateService(schSCManager, "DeviceshieldSystemService", "DeviceshieldSystemService",
                        SERVICE_ALL_ACCESS, SERVICE_WIN32_OWN_PROCESS | SERVICE_INTERACTIVE_PROCESS, SERVICE_AUTO_START, SERVICE_ERROR_NORMAL,
                        servicePath, null, 0, null, null, null);

                    if (schService.ToInt32() != 0)
                    {
                        // Only the handle is needed to confirm creation, so it is closed straight
                        // away.
                        ClientController.CloseServiceHandle(schService);
                    }
                    else
                    {
                        MessageBox.Show("Error install the DeviceShield System Service.", "Error intalling service", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // The manager handle is closed whether or not creation succeeded.
                    ClientController.CloseServiceHandle(schSCManager);
                }

                
            }
            catch (Exception e)
            {
                MessageBox.Show("Error install the DeviceShield System Service: " + e.Message, "Error intalling service", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true only when ChangeServiceConfig reports success; every other path shows a
        /// message and returns false.
        /// </summary>
        public bool ChangeSystemServiceLogon(String username, String password)
        {
            bool retVal = false;
            try
            {
                const int SERVICE_WIN32_OWN_PROCESS = 0x00000010;
                const int STANDARD_RIGHTS_REQUIRED = 0xF0000;
                const int SERVICE_QUERY_CONFIG = 0x0001;
                const int SERVICE_CHANGE_CONFIG = 0x0002;
                const int SERVICE_QUERY_STATUS = 0x0004;
                const int SERVICE_ENUMERATE_DEPENDENTS = 0x0008;
                const int SERVICE_START = 0x0010;
                const int SERVICE_STOP = 0x0020;
                const int SERVICE_PAUSE_CONTINUE = 0x0040;
                const int SERVICE_INTERROGATE = 0x0080;
                const int SERVICE_USER_DEFINED_CONTROL = 0x0100;
                // Passed for start type and error control so those settings stay as they are.
                uint SERVICE_NO_CHANGE = 0xFFFFFFFF;
                const int SERVICE_ALL_ACCESS = (STANDARD_RIGHTS_REQUIRED | SERVICE_QUERY_CONFIG | SERVICE_CHANGE_CONFIG |
                    SERVICE_QUERY_STATUS | SERVICE_ENUMERATE_DEPENDENTS | SERVICE_START | SERVICE_STOP | SERVICE_PAUSE_CONTINUE |
                    SERVICE_INTERROGATE | SERVICE_USER_DEFINED_CONTROL);
                int SC_MANAGER_ALL_ACCESS = 0xF003F;

                // Full manager access is requested here, unlike the narrower right used when
                // installing.
                IntPtr schSCManager = ClientController.OpenSCManager(null, null, SC_MANAGER_ALL_ACCESS);

                if (schSCManager.ToInt32() != 0)
                {
                    String servicePath = System.IO.Path.Combine(Application.StartupPath, @"DeviceshieldSystemService.exe");

                    IntPtr schService = ClientController.OpenService(schSCManager, "DeviceshieldSystemService", SERVICE_ALL_ACCESS);

                    if (schService.ToInt32() != 0)
                    {
                        // Only the account name and password are supplied; the service type is
                        // rewritten to own-process alone, without the interactive flag set at
                        // install.
                        bool ret = ClientController.ChangeServiceConfig(schService, SERVICE_WIN32_OWN_PROCESS, SERVICE_NO_CHANGE,
                            SERVICE_NO_CHANGE, null, null, IntPtr.Zero, null, username, password, null);

                        if (!ret)
                        {
                            // The Win32 error code is turned into a readable message for the user.
                            int iError = Marshal.GetLastWin32Error();
                            Win32Exception Err = new Win32Exception(iError);
                            MessageBox.Show("Unable to modify the service settings.  Please configure the DeviceShield System Service using the Services Console under Administration Tools.\nError: " + Err.Message, "Error modifying service", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            retVal = true;
                        }
                        // The service handle is closed after both success and failure of the
                        // change.
                        ClientController.CloseServiceHandle(schService);
                    }
                    else
                    {
                        MessageBox.Show("Error accessing the DeviceShield System Service.", "Error accessing service", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    ClientController.CloseServiceHandle(schSCManager);
                }
                
            }
            catch (Exception e)
            {
                MessageBox.Show("Error modifying the DeviceShield System Service: " + e.Message, "Error modifying service", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retVal;
        }
        #endregion systemservicestuff

        #region generateclientmsi
        /// <summary>
        /// Returns true once the copy and the stamping both succeed, false on cancel or a missing
        /// directory.
        /// </summary>
        public bool GenerateClientMsi(String path)
        {

            DateTime dateTime = System.DateTime.Today;
            
            if(Directory.Exists(path))
            {
                // Month and day are not zero-padded, so month 3 and day 5 give DSCI_3_5_ followed
                // by the year and .msi in the chosen folder.
                String msiLocation = path + @"\DSCI_" + dateTime.Month + "_" + dateTime.Day + "_" + dateTime.Year + ".msi";
                try
                {

                    // Copy the package to another location
                    File.Copy(@".\Client\DSCI.msi", msiLocation, true);
                }
                catch (Exception e)
                {
                    DialogResult d = MessageBox.Show("Error copying file to the distribution path.  Do you wish to retry?\n\n" + e.Message + "\n\nPlease verify the 'DSCI.msi' file in the 'Client' folder of the DeviceShield Programs folder is present, and the destination path specified exists.", "Error Performing Copy", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                    if (d == DialogResult.Retry)
                    {
                        // Retry calls the method again from the start, so the directory check and
                        // copy repeat before stamping.
                        return this.GenerateClientMsi(path);
                    }
                    else
                    {
                        return false;
                    }
                }

                try
                {
                    using (Database db = new Database(msiLocation, Database.OpenMode.Transact))
                    {
                        // Apostrophes are stripped from the name so it cannot end the quoted SQL
                        // literal early.
                        using (Fenriren.MSI.View view = db.OpenView("UPDATE Property SET Value='" + this.serverName.Replace("'", "") + "' WHERE Property='SERVER'"))
                        {
                            view.Execute();
                            view.Close();
                        }
                        // Changes are committed before the database is disposed.
                        db.Commit();
                    }
                }
                catch (Exception e)
                {
                    DialogResult r = MessageBox.Show("An error occurred when creating the MSI package.  Do you wish to retry? \n\n" + e.Message, "Error Creating MSI", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                    if (r == DialogResult.Retry)
                    {
                        // A retry re-copies the template, so stamping starts again on a fresh
                        // copy.
                        return this.GenerateClientMsi(path);
                    }
                    else return false;
                }

                // Opens the destination folder in Explorer only after both the copy and the
                // stamping succeeded.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    Process.Start(path);
            }
            else
            {
                MessageBox.Show("The specified directory does not exist.  Please select a valid directory.", "Invalid Directory", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }
        #endregion

        #region private methods

        /// <summary>
        /// Reads the text between the first SERVER tags of the client XML; when it is blank or the
        /// file contains "(local)", it puts the machine name there and rewrites the file.
        /// </summary>
        private void ValidateConfigFile()
        {
            try
            {
                bool writeFile = false;
                String path = @".\Client\DSClient.xml";
                StreamReader sr = File.OpenText(path);
                String str = sr.ReadToEnd();
                sr.Close();
                // Adding 8, the length of "<SERVER>", skips the opening tag; for
                // "<SERVER>(local)</SERVER>" startIndex is 8 and endIndex 15, giving "(local)".
                int startIndex = str.IndexOf(@"<SERVER>") + 8;
                int endIndex = str.IndexOf(@"</SERVER>", startIndex);
                // If the closing tag is missing, endIndex is -1 and Substring throws, which ends
                // in the warning below.
                this.serverName = str.Substring(startIndex, endIndex-startIndex);
                this.serverName = this.serverName.Trim();
                if (this.serverName.Length < 1)
                {
                    writeFile = true;
                    this.serverName = Environment.MachineName;
                    // The machine name goes in at the opening tag; whitespace that was trimmed
                    // away stays in the file after the inserted name.
                    str = str.Insert(startIndex, this.serverName);
                }
                // Replaces every "(local)" occurrence in the whole file, not only inside the
                // SERVER element.
                if (str.Contains("(local)"))
                {
                    writeFile = true;
                    this.serverName = Environment.MachineName;
                    str = str.Replace("(local)", this.serverName);
                }
                if (writeFile)
                {
                    // The file is rewritten only when one of the two repairs changed the text.
                    StreamWriter sw = File.CreateText(path);
                    sw.Write(str);
                    sw.Close();
                }
            }
            catch (Exception e)
            {
                // Any read, parse or write failure leads only to this warning; initialization
                // continues with whatever server name was last set.
                MessageBox.Show("Verify the DSConfig.xml file in the 'Client' folder for the applicaiton is present and read-only: \n" + e.Message, "File Access Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        #endregion
    }
}
