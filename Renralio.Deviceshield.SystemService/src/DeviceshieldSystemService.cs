/*
 * Runs a Windows service that, once started, retries a database connection test on a timer and
 * only then brings up the email, alerts and TCP controllers. OnStart just arms startupTimer; its
 * Elapsed handler loads server settings, tests the connection, and counts failures in
 * connectAttemptCount until the limit stops the service. After a successful test the three
 * controllers start and the TCP controller is published through .NET Remoting on the loopback
 * address. OnStop and OnShutdown share the controller fields and stop whichever ones were created.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Timers;
using System.ComponentModel;
using System.Configuration;

using System.Net.Sockets;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using Renralio.Deviceshield.Alerts;
using Renralio.Deviceshield.Data;
using Renralio.HtmlReports;

namespace Renralio.Deviceshield.SystemService
{
    public class DeviceshieldSystemService : System.ServiceProcess.ServiceBase
    {
        /// <summary>
        /// Drives the startup retries: first tick after 1 second, later ticks every 30 seconds
        /// until the connection test succeeds.
        /// </summary>
        private Timer startupTimer = new Timer();
        private EventLog log = new EventLog();

        /// <summary>
        /// With a 1 second first tick and 30 second retries, the tenth failure lands about 1 + 9 ×
        /// 30 = 271 seconds after start.
        /// </summary>
        private const int connectAttemptLimit = 10;
        private int connectAttemptCount;

        private EmailController emailController;
        private TcpController tcpController;
        private AlertsMonitor alertsMonitor;

        private System.ComponentModel.IContainer components = null;

        public DeviceshieldSystemService()
        {
            this.InitializeComponent();

			// The source is created on first run and then bound to the service's own log, so every
			// entry below goes there.
			if (!EventLog.SourceExists("DeviceShieldSource"))
			{
				EventLog.CreateEventSource("DeviceShieldSource","DeviceShieldLog");
			}

			log.Source = "DeviceShieldSource";
            log.Log = "DeviceShieldLog";

            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // On NT the log is capped at 16384 KB and old entries are overwritten instead of
                // writes failing when it is full.
                log.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 7);
                log.MaximumKilobytes = 16384;
            }

            startupTimer.Elapsed += new ElapsedEventHandler(startupTimer_Elapsed);
            startupTimer.Interval = 1000;
        }


        #region Start/Stop

        protected override void OnStart(string[] args)
        {
            // Moves the working directory to the folder holding this assembly, so relative paths
            // used later resolve there and not against the service process's default directory.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(DeviceshieldSystemService).Assembly.Location));

            startupTimer.Start();
            return;
        }

        protected override void OnStop()
        {
            startupTimer.Stop();
            // Each controller can still be null if startup never got past the connection test or
            // its launch threw, hence the checks.
            if (emailController != null)
                emailController.Stop();
            if (alertsMonitor != null)
                alertsMonitor.Stop();
            if (tcpController != null)
                tcpController.Stop();

            base.OnStop();
        }
        protected override void OnShutdown()
        {
            startupTimer.Stop();
            if (emailController != null)
                emailController.Stop();
            if (alertsMonitor != null)
                alertsMonitor.Stop();
            if (tcpController != null)
                tcpController.Stop();

            base.OnShutdown();
        }

		private void startupTimer_Elapsed(object sender, ElapsedEventArgs e) 
		{
			try 
			{
				// Set before the attempt so every retry after the first waits 30 seconds.
				startupTimer.Interval = 30000;
				SetServerSettings();
				// Settings are loaded first so the test uses the configured server; any exception
				// here counts as one failed attempt.
				DeviceshieldConnection.Instance.TestConnection();
			} 
			catch (Exception exception)
			{
				connectAttemptCount++;
				log.WriteEntry("DeviceshieldSystemService failed to connect to SQL Server during startup: " 
                    + exception.Message + "\nAttempt Count: " + connectAttemptCount + ".  " + "Reconnecting in 30 seconds...",	
					EventLogEntryType.Error);

				if (connectAttemptCount >= connectAttemptLimit) 
				{
					log.WriteEntry("DeviceshieldSystemService is now exiting due to no SQL Server available.", EventLogEntryType.Error);
					startupTimer.Stop();
					// Stopping the service through the service controller also runs OnStop.
					this.Stop();
				}
				return;
			}

            // Stopped before the launches so a late tick cannot start the controllers a second
            // time.
            startupTimer.Stop();
			LaunchEmailController();
			LaunchAlertsMonitor();
			LaunchTcpController();

            // The console beside the service reaches the controller on this machine only.
            IDictionary channelProperties = new Hashtable();
            channelProperties["port"] = 32001;
            channelProperties["bindTo"] = "127.0.0.1";
            ChannelServices.RegisterChannel(new TcpChannel(channelProperties, null, null), Environment.OSVersion.Platform == PlatformID.Win32NT);
            // Publishes the existing controller instance under this URI rather than letting
            // remoting create new ones per call.
            RemotingServices.Marshal(tcpController, "DeviceshieldSystemService");

            log.WriteEntry("DeviceshieldSystemService has sucessfully started.", EventLogEntryType.Information);
            return;
		}


		/// <summary>
		/// Each launcher catches and logs its own failure, so one controller failing does not keep
		/// the others from starting.
		/// </summary>
		private void LaunchEmailController()
        {
            try
            {
                emailController = new EmailController();
                emailController.Start();
            }
            catch(Exception e)
            {
                log.WriteEntry("DeviceShield Email Controller failed to start due to exception: " + e.Message, EventLogEntryType.Error);
            }
        }
        private void LaunchAlertsMonitor()
        {
            try
            {
                alertsMonitor = new AlertsMonitor();
                alertsMonitor.Start();
            }
            catch (Exception e)
            {
                log.WriteEntry("DeviceShield Alerts Monitor failed to start due to exception: " + e.Message, EventLogEntryType.Error);
            }
        }
        private void LaunchTcpController()
        {
            try
            {
                tcpController = new TcpController();
                tcpController.Start();
            }
            catch (Exception e)
            {
                log.WriteEntry("DeviceShield TCP Server failed to start due to exception: " + e.Message, EventLogEntryType.Error);
            }
        }

		/// <summary>
		/// Reads Server and UseTrustedConnection from the other executable's config; a missing key
		/// or non-boolean text throws, is logged, and leaves the connection's earlier settings in
		/// place.
		/// </summary>
		public static void SetServerSettings() 
		{
			try 
			{
				System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration("Renralio.Cab.Shell.exe");
				
				DeviceshieldConnection.Instance.ServerName = config.AppSettings.Settings["Server"].Value;
				DeviceshieldConnection.Instance.UseTrustedConnection = Convert.ToBoolean(config.AppSettings.Settings["UseTrustedConnection"].Value);
			} 
			catch(Exception e) 
			{
				// Uses the static overload because this static method cannot reach the instance
				// log.
				EventLog.WriteEntry("DeviceShieldSource", "Error getting server settings: " + e.Message, EventLogEntryType.Error);
			}
		}
        #endregion


        #region Cleanup
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components are released, and only on an explicit Dispose.
            if( disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "DeviceshieldSystemService";
        }

        #endregion
    }
}
