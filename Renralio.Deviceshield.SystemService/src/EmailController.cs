using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Diagnostics;
using System.Data;
using Renralio.Deviceshield.Data;
using Renralio.Deviceshield.Alerts;
using Renralio.HtmlReports;
using System.Timers;
using System.Drawing;
using System.Configuration;
using System.Configuration.Install;
using System.ServiceProcess;
using System.ComponentModel;

namespace Renralio.Deviceshield.SystemService
{
    public class EmailController
    {
        private System.Timers.Timer dailyTimer = new System.Timers.Timer();

        public EmailController()
        {
        }

        /// <summary>
        /// This method will set up the timer. The Timer will run only once as this is a daily email report. The time for the next email will be dependent on 
        /// whether the next email is due today or tomorrow.
        /// </summary>
        public void ConfigureTimer()
        {
            // Tuck away our closing time. Controller is closed between 9am and 9am the following day. In the event of a restart of computer, 
            // email will be sent on restart of service.
            DateTime closingTime;

            // Start from today's date
            closingTime = DateTime.Now.Date;

            // If DateTime is less than 9am, then we know we have to close at 9am that same day, then the daily email needs to go out
            if (DateTime.Now.Hour >= 9)
            {
                // If the time now is pass 9am then the store will close tomorrow at 9am, the email will go out tomorrow then
                closingTime = closingTime.AddDays(1);
            }
            // Email will be sent out at 9.00 am
            closingTime = closingTime.AddHours(9);

            // Event will be fired after the timer elapses
            dailyTimer.Elapsed += new ElapsedEventHandler(emailTimer_Elapsed);

            // Only run the timer once
            dailyTimer.AutoReset = false;

            // Set Unit to milliseconds
            TimeSpan timeTillElapsed = closingTime.Subtract(DateTime.Now);
            // The interval is whatever remains until the next 9am. At 08:30 it is 30 minutes. At
            // 10:00 it is 23 hours. At exactly 9:00 the hour test is already true, so the target
            // moves to 9am tomorrow.
            dailyTimer.Interval = timeTillElapsed.TotalMilliseconds;
        }

        /// <summary>
        /// This method will make the Timer to set off events and restart the Timer
        /// </summary>
        public void Start()
        {
            // Each call to ConfigureTimer adds an Elapsed handler, and Stop does not remove it.
            // Calling Start a second time therefore leaves two handlers attached.
            ConfigureTimer();
            dailyTimer.Start();
        }

        /// <summary>
        /// This method will stop the timer from firing.
        /// </summary>
        public void Stop()
        {
            dailyTimer.Stop();
        }

        /// <summary>
        /// The SendEmail method will call the EmailDataAccess method to send the email
        /// </summary>        
        public static void SendEmail(string subject, string body)
        {
            // Every failure, including unparsable port or boolean settings and SMTP errors, is
            // caught and written to the event log as an error. Callers never see an exception.
            try
            {
                DeviceshieldSystemService.SetServerSettings();
                SettingsDataAccess settingsDA = new SettingsDataAccess();

                // Retrieve email settings to be used
                string EmailAddress = settingsDA.GetSetting("MailAddress", false);
                // Convert.ToInt32 and Convert.ToBoolean turn a null setting into 0 or false. A
                // non-numeric or non-boolean string throws and lands in the catch below.
                int PortNumber = Convert.ToInt32(settingsDA.GetSetting("MailPort", false));
                string Server = settingsDA.GetSetting("MailServer", false); ;
                bool IsAuthenticated = Convert.ToBoolean(settingsDA.GetSetting("MailRequiresAuthentication", false));
                string UserName = settingsDA.GetSetting("MailUserName", false);
                string Password = settingsDA.GetSetting("MailPassword", true);
                string reportFreq = settingsDA.GetSetting("MailFrequency", false);

                // Use the information above to generate the email
                using (MailMessage mailMessage = new MailMessage(EmailAddress, EmailAddress))
                {
                    mailMessage.Subject = subject;
                    mailMessage.Body = body;
                    mailMessage.IsBodyHtml = true;
                    // Mono sends an ASCII body unencoded, in lines longer than SMTP allows; as UTF-8 it goes as base64
                    if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                        mailMessage.BodyEncoding = System.Text.Encoding.UTF8;

                    // Create the SmtpClient, providing it with the Server and Port
                    using (SmtpClient client = new SmtpClient(Server, PortNumber))
                    {
                        // If the SMTP server requires authentication, create the Credentials
                        if (IsAuthenticated)
                        {
                            NetworkCredential SMTPUserInfo = new NetworkCredential(UserName, Password);
                            client.Credentials = SMTPUserInfo;
                        }
                        // Send the email
                        client.Send(mailMessage);
                    }
                }
                System.Diagnostics.EventLog.WriteEntry("DeviceShieldSource", "Email successfully sent.", System.Diagnostics.EventLogEntryType.Information);
            }
            catch (Exception ex)
            {
                System.Diagnostics.EventLog.WriteEntry("DeviceShieldSource", "Failure sending email: " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// This method will send emails per mailFrequency from the settings section
        /// </summary>
        private void emailTimer_Elapsed(object sender, ElapsedEventArgs e)
        {            
            try
            {
                // Settings are read again on every tick, so a frequency changed while the service runs
                // applies from the next 9am check.
                DeviceshieldSystemService.SetServerSettings();
                SettingsDataAccess settingsDA = new SettingsDataAccess();

                // Retrieve email settings to be used to determine if a report should be sent out
                string mailFrequency = settingsDA.GetSetting("MailFrequency", false);

                /* Determines the frequency type, based on that frequency type send email on day where the
                 * Timer was run etc, daily: email should be sent out, weekly: send email out on Monday (beginning of the week)
                 * and monthly send email out on the 1st of the month.
                 */
                if (mailFrequency == "Daily" || 
                    (mailFrequency == "Weekly" && DateTime.Now.DayOfWeek == DayOfWeek.Monday) ||
                    (mailFrequency == "Monthly" && DateTime.Now.Day == 1))
                {
                    // This method call creates the subject and html body and returns them as a list
                    List<string> subAndBody = GenerateReportMailSubjectAndBody(mailFrequency);
                    SendEmail(subAndBody[0], subAndBody[1]);
                }
            }
            finally
            {
                // Remove the event handler from the timer and configure timer for next reports email,
                // also when the settings or the report could not be read
                dailyTimer.Elapsed -= new ElapsedEventHandler(emailTimer_Elapsed);
                ConfigureTimer();
            }
        }

        /// <summary>
        /// The caller's inner rows go between the alert opening and the closing text. The right
        /// panel and footer complete the same 800-pixel frame used by the reports.
        /// </summary>
        public static string GenerateAlertEmailBody(string innerBody)
        {
            // The header opens the outer table and the footer closes it, so this concatenation
            // order has to be kept for the HTML to nest.
            return HtmlBlocks.AlertHeader + "<tr><td width=600 valign='top'><table>" + HtmlBlocks.AlertOpening + innerBody +
                                HtmlBlocks.Ending + "</table></td><td width=200 height='100%' valign='top'>" + HtmlBlocks.RightPanel +
                                "</td></tr>" + HtmlBlocks.Footer;
        }

        private List<string> GenerateReportMailSubjectAndBody(string mailFrequency)
        {
            DateTime startDate;
            DateTime endDate;

            string htmlBody, title, onDate;

            if (mailFrequency == "Daily")
            {
                htmlBody = HtmlBlocks.DailyHeader + "<tr><td width=600 valign='top'><table>" + HtmlBlocks.DailyOpening;

                endDate = DateTime.Now.Date;
                // Daily range is midnight yesterday up to midnight today. For a run at 9am on the
                // 15th, that is the 14th 00:00 to the 15th 00:00.
                startDate = endDate.Subtract(new TimeSpan(1, 0, 0, 0));

                endDate = startDate.AddDays(1);

                onDate = DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0)).ToString("MMMM dd, yyyy");
                title = "DeviceShield daily report for " + onDate;
            }
            else if (mailFrequency == "Weekly")
            {
                htmlBody = HtmlBlocks.WeeklyHeader + "<tr><td width=600 valign='top'><table>" + HtmlBlocks.WeeklyOpening;

                endDate = DateTime.Now.Date;
                // Weekly range starts 8 days back and spans 7 days, so it ends at midnight
                // yesterday. For a run on Monday the 15th, that is the 7th 00:00 to the 14th
                // 00:00, and today is not included.
                startDate = endDate.Subtract(new TimeSpan(8, 0, 0, 0));

                endDate = startDate.AddDays(7);

                onDate = endDate.ToString("MMMM dd");
                string fromDate = startDate.ToString("MMMM dd");
                title = "DeviceShield weekly report from " + fromDate + " to " + onDate;
            }
            else if (mailFrequency == "Monthly")
            {
                htmlBody = HtmlBlocks.MonthlyHeader + "<tr><td width=600 valign='top'><table>" + HtmlBlocks.MonthlyOpening;

                // Runs are only due on the 1st. For a run on 1 March, the range is 1 February
                // 00:00 up to 1 March 00:00, and the title names February.
                DateTime newDate = DateTime.Now.AddMonths(-1);

                // Setting the day to 1 set the DT object to the 1st date of the month
                startDate = new DateTime(newDate.Year, newDate.Month, 1);

                endDate = DateTime.Now.Date;

                onDate = newDate.ToString("MMMM yyyy");
                title = "DeviceShield monthly report for " + onDate;
            }
            else
            {
                // Any frequency other than the three known values returns null. The timer handler
                // only calls this after matching one of them, so subAndBody is never null there.
                return null;
            }

			htmlBody += "<tr><td></td><td colspan=3><img src='http://www.reports.example/deviceshield/overall_stat_title.jpg'><br><br></td><td></td></tr>";
			htmlBody += "<tr><td></td><td colspan=3>" + GetStatisticsReport(startDate, endDate, mailFrequency) + "<br><br></td><td></td></tr>";
			htmlBody += "<tr><td></td><td><img src='http://www.reports.example/deviceshield/most_used_file_title.jpg'></td><td></td><td align='center'><img src='http://www.reports.example/deviceshield/most_active_users_title.jpg'></td><td></td></tr>";
			htmlBody += "<tr><td></td><td width=220 height=200><div style='width:220px; height:200px;'>" + GetFilesReport(startDate, endDate) + "</div></td><td></td><td width=300 height=200><div style='width:300px; height:200px;'>" + GetUsersReport(startDate, endDate) + "</div></td><td></td></tr>";
			htmlBody += "<tr><td></td><td colspan=3><br><br>Thank you for using DeviceShield. Please refer to the DeviceShield user guide to modify the email settings for the email alerts and reports.<br><br>Sincerely,<br><br>DeviceShield Team<br></td><td></td></tr>";
			// The closing markup below matches HtmlBlocks.Ending, RightPanel and Footer, written
			// out inline. Layout changes have to be made here as well as in HtmlBlocks.
			htmlBody += "</table></td><td width=200 height='100%' valign='top'>";
			htmlBody += "<table cellspacing='0' cellpadding='0' border='0' height='100%'><tr><td valign='top'><img src='http://www.reports.example/deviceshield/light_blue_corner_arc.gif'></td><td valign='top'><img src='http://www.reports.example/deviceshield/right_panel_top.jpg'></td></tr><tr><td></td><td valign='top'><map id='ds_link_map' name='ds_link_map'><area shape='rect' coords='22,7,171,248' href='http://www.reports.example/pages/deviceshield.asp' target='_blank' /><img style='border:none;' usemap='#ds_link_map' src='http://www.reports.example/deviceshield/right_info_panel.jpg'></td></tr><tr><td></td><td bgcolor='#ABADBC' height='100%'></td></tr><tr><td></td><td valign='bottom'><img src='http://www.reports.example/deviceshield/right_grad_logo_panel.jpg'></td></tr></table>";
			htmlBody += "</td></tr>";
			htmlBody += "<TR><TD colSpan=2 valign='top'><IMG src='http://www.reports.example/deviceshield/base_bar.jpg'></TD></TR></TABLE></CENTER></BODY></HTML>";

            // Callers rely on this order: index 0 is the subject and index 1 is the HTML body.
            List<string> result = new List<string>();
            result.Add(title);
            result.Add(htmlBody);

            return result;
        }
 
        private string GetFilesReport(DateTime startDate, DateTime endDate)
        {
            OverviewDataAccess overviewDA = new OverviewDataAccess();
            // Only the top 5 rows are requested. Column 0 is used as the label and column 1 as an
            // integer value. A non-numeric value in column 1 throws, because nothing here catches
            // it.
            DataTable resultSet = overviewDA.GetTopFileExt(startDate, endDate, 5);

            ColumnChart chart = new ColumnChart(220, 200);

            // An empty result gives a "No Data Available" placeholder instead of an empty chart,
            // so the 220x200 cell still has content.
            if (resultSet.Rows.Count > 0)
            {
                foreach (DataRow dr in resultSet.Rows)
                {
                    chart.AddColumn(dr[0].ToString(), Color.LightGreen, Convert.ToInt32(dr[1]), Color.Green);
                }
                return chart.GenerateHtmlCode();
            }
            else
            {
                return "<b><p valign='middle' align='center'><br><br><br>No Data Available</p></b>";
            }
        }

        private string GetUsersReport(DateTime startDate, DateTime endDate)
        {
            OverviewDataAccess overviewDA = new OverviewDataAccess();
            // Same shape as the files report: at most 5 rows, with a label and an integer count.
            DataTable resultSet = overviewDA.GetTopUsers(startDate, endDate, 5);

            BarChart chart = new BarChart();
            if (resultSet.Rows.Count > 0)
            {
                foreach (DataRow dr in resultSet.Rows)
                {
                    chart.AddRow(dr[0].ToString(), Color.CornflowerBlue, Convert.ToInt32(dr[1]), Color.Navy, Color.SteelBlue);
                }
                return chart.GenerateHtmlCode();
            }
            else
            {
                return "<b><p valign='middle' align='center'><br><br><br>No Data Available</p></b>";
            }
        }
 
        private string GetStatisticsReport(DateTime startDate, DateTime endDate, string mailFrequency)
        {
            int filesUploaded = 0;
            int filesDownloaded = 0;
            long totalUploadSize = 0;
            long totalDownloadSize = 0;

            int allTimeTotalUpFileCount = 0;
            int allTimeTotalDownFileCount = 0;
            long allTimeTotalUpFileSize = 0;
            long allTimeTotalDownFileSize = 0;

            OverviewDataAccess overviewDA = new OverviewDataAccess();

            // Get the Date range file and size total for UP/Down.
            filesUploaded = overviewDA.GetUploadedCount(startDate, endDate);
            filesDownloaded = overviewDA.GetDownloadedCount(startDate, endDate);
            totalUploadSize = overviewDA.GetUploadedAmount(startDate, endDate);
            totalDownloadSize = overviewDA.GetDownloadedAmount(startDate, endDate);

            // The all-time totals start on 1 January 2000 and run up to the current moment. Data
            // dated earlier than that is not counted.
            allTimeTotalUpFileCount = overviewDA.GetUploadedCount(new DateTime(2000, 1, 1), DateTime.Now);
            allTimeTotalDownFileCount = overviewDA.GetDownloadedCount(new DateTime(2000, 1, 1), DateTime.Now);
            allTimeTotalUpFileSize = overviewDA.GetUploadedAmount(new DateTime(2000, 1, 1), DateTime.Now);
            allTimeTotalDownFileSize = overviewDA.GetDownloadedAmount(new DateTime(2000, 1, 1), DateTime.Now);

            // The three column widths add up to 540 pixels. The three rows are a heading row, the
            // selected period, and all dates.
            GridView statsGridView1 = new GridView(Color.SteelBlue, Color.White, 12, 20, Color.Navy, Color.CornflowerBlue);
            statsGridView1.AddColumn(140);
            statsGridView1.AddColumn(200);
            statsGridView1.AddColumn(200);

            // Fill up first row with Date Range headings
            List<String> row0 = new List<string>();
            row0.Add("Date Range");
            row0.Add("Files Uploaded");
            row0.Add("Files Downloaded");

            // Fill up second row with first date range stats
            List<String> row1 = new List<string>();
            // Any frequency other than Daily or Weekly is labelled as last month. Only Monthly
            // reaches here from the report builder.
            if (mailFrequency == "Daily")
            {
                row1.Add("Yesterday");
            }
            else if (mailFrequency == "Weekly")
            {
                row1.Add("Last Week");
            }
            else
            {
                row1.Add("Last Month");
            }
            row1.Add(filesUploaded.ToString() + " files (" + GetFileSizeAsString(totalUploadSize) + ")");
            row1.Add(filesDownloaded.ToString() + " files (" + GetFileSizeAsString(totalDownloadSize) + ")");

            // Fill up thrid row with second date range stats
            List<String> row2 = new List<string>();
            row2.Add("All Dates");
            row2.Add(allTimeTotalUpFileCount.ToString() + " files (" + GetFileSizeAsString(allTimeTotalUpFileSize) + ")");
            row2.Add(allTimeTotalDownFileCount.ToString() + " files (" + GetFileSizeAsString(allTimeTotalDownFileSize) + ")");

            statsGridView1.AddRow(row0);
            statsGridView1.AddRow(row1);
            statsGridView1.AddRow(row2);

            return statsGridView1.GenerateHtmlCode();
        }

        public static string GetFileSizeAsString(long size)
        {
            string sizeString = "0 KB";
            // Sizes of 1024 bytes or less, including zero and negative values, are shown as "0
            // KB".
            if (size > 1024)
            {
                string[] sizes = { "{0} bytes", "{0} KB", "{0} MB", "{0} GB", "{0} TB", "{0} PB", "{0} EB", "{0} ZB", "{0} YB" };
                double len = size;
                int order = 0;
                // Each pass divides by 1024 and truncates to two decimals. 1536 becomes 1.5, shown
                // as "1.5 KB". 1048576 goes 1048576, then 1024, then 1, shown as "1 MB". The loop
                // stops at the last unit, so values are never indexed past "YB".
                while (order < sizes.Length - 1 && len >= 1024)
                {
                    len = (long)(100 * len / 1024.0) / 100.0;
                    order++;
                }
                // The "###,###,###.##" format drops trailing zeros and adds group separators, so
                // 2.0 prints as "2".
                sizeString = String.Format(sizes[order], len.ToString("###,###,###.##"));
            }
            return sizeString;
        }
    }

    /*
     *  The below snippet of code is to tell the service to use the other classes to install the service.
     */
    [RunInstaller(true)]
    public class WindowsServiceInstaller : Installer
    {
        /// <summary>
        /// Public Constructor for WindowsServiceInstaller.
        /// - Put all of your Initialization code here.
        /// </summary>
        public WindowsServiceInstaller()
        {
            ServiceProcessInstaller serviceProcessInstaller =
                               new ServiceProcessInstaller();
            ServiceInstaller serviceInstaller = new ServiceInstaller();

            // This will install the option to run service as Local System account.
            serviceProcessInstaller.Account = ServiceAccount.LocalSystem;
            serviceProcessInstaller.Username = null;
            serviceProcessInstaller.Password = null;

            //# Service Information
            serviceInstaller.DisplayName = "DeviceshieldSystemService";
            // Automatic start means the service comes back after a reboot. The timer is then
            // recalculated from the time of that start.
            serviceInstaller.StartType = ServiceStartMode.Automatic;

            //# This must be identical to the WindowsService.ServiceBase name
            //# set in the constructor of WindowsService.cs
            serviceInstaller.ServiceName = "DeviceshieldSystemService";

            // Both installers must be added. The process installer sets the account and the
            // service installer registers the service itself.
            this.Installers.Add(serviceProcessInstaller);
            this.Installers.Add(serviceInstaller);
        }
    }

    /// <summary>
    /// Markup fragments shared by the report and alert emails. The Opening blocks also fix the five
    /// column widths, 10/220/30/300/10, which the report rows rely on.
    /// </summary>
    public class HtmlBlocks
    {
        /* 
         * HTML5 blocks used to send reports via email
         */
        public const string DailyOpening = "<TR><TD width=10></TD><TD width=220></TD><TD width=30></TD><TD width=300></TD><TD width=10></TD></TR><TR><TD></TD><TD colSpan=3><BR>Below is a summary of yesterdays's data audited by DeviceShield:<BR><BR></TD><TD></TD></TR>";
        public const string WeeklyOpening = "<TR><TD width=10></TD><TD width=220></TD><TD width=30></TD><TD width=300></TD><TD width=10></TD></TR><TR><TD></TD><TD colSpan=3><BR>Below is a summary of last week's data audited by DeviceShield:<BR><BR></TD><TD></TD></TR>";
        public const string MonthlyOpening = "<TR><TD width=10></TD><TD width=220></TD><TD width=30></TD><TD width=300></TD><TD width=10></TD></TR><TR><TD></TD><TD colSpan=3><BR>Below is a summary of last month's data audited by DeviceShield:<BR><BR></TD><TD></TD></TR>";
        public const string AlertOpening = "<TR><TD width=10></TD><TD width=220></TD><TD width=30></TD><TD width=300></TD><TD width=10></TD></TR><TR><TD></TD><TD colSpan=3><BR>Based on your configured Alerts, DeviceShield has detected the following Alert:<BR><BR></TD><TD></TD></TR>";
        public const string DailyHeader = "<HTML><HEAD><TITLE>DeviceShield Daily Report</TITLE><STYLE type=text/css>body {margin:0px; padding:0px; } table {margin-bottom:0px; font-size: 12px; font-family: Verdana, Arial, Helvetica, sans-serif;}</STYLE></HEAD><BODY><CENTER><TABLE width=800 border='0' cellpadding='0' cellspacing='0'><TR><TD colSpan=2 valign='bottom'><img src='http://www.reports.example/deviceshield/daily_report_header.jpg'></TD></TR>";
        public const string WeeklyHeader = "<HTML><HEAD><TITLE>DeviceShield Weekly Report</TITLE><STYLE type=text/css>body {margin:0px; padding:0px; } table {margin-bottom:0px; font-size: 12px; font-family: Verdana, Arial, Helvetica, sans-serif;}</STYLE></HEAD><BODY><CENTER><TABLE width=800 border='0' cellpadding='0' cellspacing='0'><TR><TD colSpan=2 valign='bottom'><img src='http://www.reports.example/deviceshield/weekly_report_header.jpg'></TD></TR>";
        public const string MonthlyHeader = "<HTML><HEAD><TITLE>DeviceShield Monthly Report</TITLE><STYLE type=text/css>body {margin:0px; padding:0px; } table {margin-bottom:0px; font-size: 12px; font-family: Verdana, Arial, Helvetica, sans-serif;}</STYLE></HEAD><BODY><CENTER><TABLE width=800 border='0' cellpadding='0' cellspacing='0'><TR><TD colSpan=2 valign='bottom'><img src='http://www.reports.example/deviceshield/monthly_report_header.jpg'></TD></TR>";
        public const string AlertHeader = "<HTML><HEAD><TITLE>DeviceShield Alert</TITLE><STYLE type=text/css>body {margin:0px; padding:0px; } table {margin-bottom:0px; font-size: 12px; font-family: Verdana, Arial, Helvetica, sans-serif;}</STYLE></HEAD><BODY><CENTER><TABLE width=800 border='0' cellpadding='0' cellspacing='0'><TR><TD colSpan=2 valign='bottom'><img src='http://www.reports.example/deviceshield/alert_triggered_header.jpg'></TD></TR>";

        // Closing HTML blocks                    
        public const string Footer = "<TR><TD colSpan=2 valign='top'><IMG src='http://www.reports.example/deviceshield/base_bar.jpg'></TD></TR></TABLE></CENTER></BODY></HTML>"; 
        public const string Ending = "<tr><td></td><td colspan=3><br><br>Thank you for using DeviceShield. Please refer to the DeviceShield user guide to modify the email settings for the email alerts and reports.<br><br>Sincerely,<br><br>DeviceShield Team<br></td><td></td></tr>";
        public const string RightPanel = "<table cellspacing='0' cellpadding='0' border='0' height='100%'><tr><td valign='top'><img src='http://www.reports.example/deviceshield/light_blue_corner_arc.gif'></td><td valign='top'><img src='http://www.reports.example/deviceshield/right_panel_top.jpg'></td></tr><tr><td></td><td valign='top'><map id='ds_link_map' name='ds_link_map'><area shape='rect' coords='22,7,171,248' href='http://www.reports.example/pages/deviceshield.asp' target='_blank' /><img style='border:none;' usemap='#ds_link_map' src='http://www.reports.example/deviceshield/right_info_panel.jpg'></td></tr><tr><td></td><td bgcolor='#ABADBC' height='100%'></td></tr><tr><td></td><td valign='bottom'><img src='http://www.reports.example/deviceshield/right_grad_logo_panel.jpg'></td></tr></table>";
    }
}
