/*
 * Evaluates configured alerts against device-operation history and emails a notice when one
 * triggers, along two paths. Start arms a timer that first fires after one second and then every
 * minute; each tick refreshes server settings, builds a SQL aggregate over recent HISTORY rows for
 * each multi-operation alert that is due, runs it and compares the result. MonitorOperation takes
 * one record as parallel column and value lists and checks each single-operation alert's scope,
 * filter and value against it. Both paths share PerformComparison, record the trigger time with
 * the AlertsController singleton before emailing, and log failures to the event log as warnings
 * instead of throwing.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;
using Renralio.Deviceshield.Data;
using Renralio.Deviceshield.Alerts;
using Renralio.HtmlReports;

namespace Renralio.Deviceshield.SystemService
{
    /// <summary>
    /// Instances hold only the timer state; MonitorOperation and the email, comparison and filter
    /// helpers are static and work without an instance.
    /// </summary>
    public class AlertsMonitor
    {
        #region Variables

        // fields
        private Timer alertsTimer;
        /// <summary>
        /// Guards Start against arming a second timer and Stop against disposing a timer that was
        /// never created.
        /// </summary>
        private bool isMonitoring = false;
        Thread monitorThread;

        #endregion

        #region Construction

        /// <summary>
        /// default constructor
        /// </summary>
        public AlertsMonitor()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// start the alerts monitor
        /// </summary>
        public void Start()
        {
            // A second call while monitoring is ignored, so calling Start twice does not create a
            // second timer.
            if (!isMonitoring)
            {
                // create the timer which will fire every minute checking alerts
                TimerCallback callback = new TimerCallback(this.CheckAlerts);
                // A timer built from only a callback has no due time, so it stays idle until
                // Change arms it below.
                alertsTimer = new Timer(callback);

                // start the timer 1 second from now, repeating every minute
                alertsTimer.Change(1000, 60000);
                isMonitoring = true;
            }
        }

        /// <summary>
        /// Stop the alerts monitor
        /// </summary>
        public void Stop()
        {
            // A failure while disposing is logged as a warning rather than thrown, and in that
            // case the flag below is not reset.
            try
            {
                if (isMonitoring)
                {
                    // Disposing does not wait for a tick already in progress, so CheckAlerts may
                    // still finish after Stop returns.
                    alertsTimer.Dispose();
                }

                // Reset so that a later Start creates a fresh timer.
                isMonitoring = false;
            }
            catch (Exception exe)
            {
                EventLog.WriteEntry(SystemServiceSettings.ServiceEventSource, "AlertsMonitor - Error stopping the AlertsMonitor: " + Environment.NewLine + exe.Message, EventLogEntryType.Warning);
            }
        }

        #endregion

        #region Public Properites

        /// <summary>
        /// retrieve whether or not the monitor is currently running
        /// </summary>
        /// <returns>whether or not the monitor is currently running</returns>
        public bool IsMonitoring
        {
            get { return isMonitoring; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// routinely checks alerts and notifies users accordingly.
        /// </summary>
        private void CheckAlerts(Object stateInfo)
        {
            // An exception not caught inside the loop, such as a failing settings refresh or
            // controller call, is logged and ends this tick; the next tick starts again from the
            // first alert.
            try
            {
                string sql;

                // retrieve the latest server settings
                DeviceshieldSystemService.SetServerSettings();

                AlertsController ac = AlertsController.Instance;
                // Only MultiOperationAlert entries are handled here; single-operation alerts are
                // evaluated per record by MonitorOperation.
                List<Alert> alerts = ac.ConfiguredAlerts;

                foreach (Alert alert in alerts)
                {
                    if (alert is MultiOperationAlert)
                    {
                        // An alert is due once NextAlertMinutes have passed since LastAlert: with
                        // LastAlert at 10:00 and NextAlertMinutes 30, ticks run it only after
                        // 10:30. This method records a new time only when the alert fires, so an
                        // alert that does not fire is queried again on every tick.
                        MultiOperationAlert multiAlert = alert as MultiOperationAlert;

                        // should this alert be run it?
                        if (multiAlert.LastAlert.AddMinutes(multiAlert.NextAlertMinutes) < DateTime.Now)
                        {
                            // generate the alert sql
                            sql = GenerateMultiAlertSql(multiAlert);

                            // run the alert sql
                            AlertsDataAccess ada = new AlertsDataAccess();
                            string result = "";

                            try
                            {
                                // The statement comes from GenerateMultiAlertSql, which returns an
                                // empty string if building it failed.
                                result = ada.ExecuteSql(sql);
                            }
                            catch (Exception exe)
                            {
                                EventLog.WriteEntry(SystemServiceSettings.ServiceEventSource, "AlertsMonitor - Error running alert statement:  " + sql + Environment.NewLine + exe.Message, EventLogEntryType.Warning);
                                // A failed alert query skips only this alert; the later
                                // multi-operation alerts are still checked.
                                continue;
                            }

                            // A null or empty result leaves nothing to compare, so the alert
                            // neither fires nor has its time updated.
                            if (result != null && result.Length > 0)
                            {
                                // perform comparison against result
                                bool alertTriggered = PerformComparison(multiAlert, result);
                                // The trigger time is recorded before sending; a failed send is
                                // logged inside SendMultiEmailAlert and does not undo it.
                                if (alertTriggered)
                                {
                                    // update the last notification 
                                    ac.UpdateLastAlert(alert.ID, DateTime.Now);

                                    // send out the notification to the proper parties
                                    SendMultiEmailAlert(multiAlert);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exe)
            {
                EventLog.WriteEntry(SystemServiceSettings.ServiceEventSource, "AlertsMonitor - Error performing CheckAlerts: " + Environment.NewLine + exe.Message, EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// Evaluates one history record against every single-operation alert. The value for a
        /// column name sits at that name's index in values. A required column missing from columns
        /// makes IndexOf return -1 and the indexing throw; the outer catch logs this and skips all
        /// remaining alerts for the record. Unlike CheckAlerts, no NextAlertMinutes interval
        /// applies, so each matching record sends its own email.
        /// </summary>
        public static void MonitorOperation(List<string> columns, List<string> values)
        {
            try
            {
                // retrieve the latest server settings
                DeviceshieldSystemService.SetServerSettings();

                AlertsController ac = AlertsController.Instance;
                List<Alert> alerts = ac.ConfiguredAlerts;
                string summary;
                string userName;
                int flag;

                foreach (Alert alert in alerts)
                {
                    if (alert is SingleOperationAlert)
                    {
                        SingleOperationAlert singleAlert = alert as SingleOperationAlert;

                        // verify that the alert scope is matched
                        if (singleAlert.AlertScope == AlertScope.User)
                        {
                            // User scope requires the record's _USER value to equal ScopeFilter
                            // exactly, using an ordinal, case-sensitive comparison.
                            if (singleAlert.ScopeFilter != values[columns.IndexOf("_USER")])
                                continue;
                        }
                        else if (singleAlert.AlertScope == AlertScope.Group)
                        {
                            userName = values[columns.IndexOf("_USER")];
                            // The user's groups are looked up again for each group-scoped alert.
                            List<string> groups = TcpController.GetGroupsForUser(userName);

                            if (!groups.Contains(singleAlert.ScopeFilter))
                                continue;
                        }
                        else if (singleAlert.AlertScope == AlertScope.Computer)
                        {
                            // Computer scope compares against _ASSET; any other scope applies no
                            // restriction and goes straight to the filter check.
                            if (singleAlert.ScopeFilter != values[columns.IndexOf("_ASSET")])
                                continue;
                        }

                        // verify that the alert summary row is matched
                        summary = values[columns.IndexOf("_SUMMARY")];
                        // _FLAGS must be numeric text: a null value converts to 0, and non-numeric
                        // text throws into the outer catch.
                        flag = Convert.ToInt32(values[columns.IndexOf("_FLAGS")]);
                        // The alert's own Column is compared against its configured value only
                        // after both the scope and the filter have matched.
                        bool filterMatch = DoesFilterMatch(alert, flag, summary);
                        if (filterMatch)
                        {
                            // alert.Column names the record field to test, so it must be one of
                            // the supplied column names.
                            string value = values[columns.IndexOf(alert.Column)];
                            bool alertTriggered = PerformComparison(alert, value);
                            // As in CheckAlerts, the trigger time is recorded before the email
                            // goes out.
                            if (alertTriggered)
                            {
                                // update the last notification 
                                ac.UpdateLastAlert(alert.ID, DateTime.Now);

                                // send out the notification to the proper parties
                                SendSingleEmailAlert(alert, values, columns);
                            }
                        }
                    }
                }
            }
            catch (Exception exe)
            {
                EventLog.WriteEntry(SystemServiceSettings.ServiceEventSource, "AlertsMonitor - Error performing MonitorOperation: " + Environment.NewLine + exe.Message, EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// send the alert to the pre-configured email recipients
        /// </summary>
        private static void SendMultiEmailAlert(MultiOperationAlert multiAlert)
        {
            try
            {
                string intro;
                string subject;
                string body;

                // The intro is an HTML fragment that opens a table row and cell and is passed to
                // GenerateAlertEmailBody. It describes only the alert's settings, because the
                // trigger came from an aggregate over many records rather than from one row.
                intro = "<tr><td></td><td colspan=3>Alert Scope: <b>" + multiAlert.ScopeSummary + "</b><br>";
                intro += "Alert Description: <b>" + multiAlert.Description + "</b><br>";
                intro += "Trigger Setting: <b>" + multiAlert.TriggerSummary + "</b><br>";
                intro += "History Range: <b>" + multiAlert.PrecedingTimeSummary + "</b>";
                intro += "<br><br>It is recommended that you review the information above and take appropriate actions." +
                         "<br><br>For more information on the operation(s) which triggered this alert, use the Reporting " +
                         "functionality within the DeviceShield application.";

                subject = "DeviceShield Alert Triggered";
                body = EmailController.GenerateAlertEmailBody(intro);
                // Recipients are not chosen here, since SendEmail takes only a subject and a body.
                EmailController.SendEmail(subject, body);
            }
            catch (Exception exe)
            {
                EventLog.WriteEntry(SystemServiceSettings.ServiceEventSource, "AlertsMonitor - Error generating MultiOperationAlert (" + multiAlert.ID +") email: " + Environment.NewLine + exe.Message, EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// send the alert to the pre-configured email recipients
        /// </summary>
        private static void SendSingleEmailAlert(Alert alert, List<string> values, List<string> columns)
        {
            try
            {
                string intro;
                string subject;
                string body;
                string dateString;
                DateTime dateObj;
                long fileSize;
                GridView summaryGrid;

                // The intro has the same shape as the multi-operation email, plus a grid of the
                // triggering record's fields.
                intro = "<tr><td></td><td colspan=3>Alert Scope: <b>" + alert.ScopeSummary + "</b><br>";
                intro += "Alert Description: <b>" + alert.Description + "</b><br>";
                // The bold tag opened here is closed by the text appended after the grid is built.
                intro += "Trigger Setting: <b>" + alert.TriggerSummary;

                dateString = values[columns.IndexOf("_DATE")];
                // _DATE and _SIZE are parsed before the grid is built. A value that does not
                // convert throws, and the catch logs it, so no email is sent for that record.
                dateObj = Convert.ToDateTime(dateString);
                fileSize = Convert.ToInt64(values[columns.IndexOf("_SIZE")]);

                // build up the summary grid
                summaryGrid = new GridView();
                // The grid has two columns, one for the field label and one for its value; each
                // AddRow below supplies exactly that pair.
                summaryGrid.AddColumn(80);
                summaryGrid.AddColumn(460);
                summaryGrid.AddRow(new List<string>() { "User", values[columns.IndexOf("_USER")] });
                summaryGrid.AddRow(new List<string>() { "Computer", values[columns.IndexOf("_ASSET")] });
                summaryGrid.AddRow(new List<string>() { "File Name", values[columns.IndexOf("_FILE")] });
                summaryGrid.AddRow(new List<string>() { "File Size", EmailController.GetFileSizeAsString(fileSize) });
                // The date is written with the full month name, the day without a leading zero, a
                // four-digit year and 12-hour time with an AM/PM designator, all in the current
                // culture.
                summaryGrid.AddRow(new List<string>() { "Date", dateObj.ToString("MMMM d, yyyy h:mm:ss tt") });
                summaryGrid.AddRow(new List<string>() { "Device Type", values[columns.IndexOf("_DEVTYPE")] });
                summaryGrid.AddRow(new List<string>() { "Device Model", values[columns.IndexOf("_DEVMODEL")] });
                summaryGrid.AddRow(new List<string>() { "Summary", values[columns.IndexOf("_SUMMARY")] });

                intro += "</b><br><br>Below is a summary of the record which triggered this alert:<br><br>";
                intro += summaryGrid.GenerateHtmlCode();
                intro += "<br>It is recommended that you review the information above and take appropriate actions." +
                         "<br><br>For more information on the operation(s) which triggered this alert, use the Reporting " +
                         "functionality within the DeviceShield application.";

                subject = "DeviceShield Alert Triggered";
                body = EmailController.GenerateAlertEmailBody(intro);
                EmailController.SendEmail(subject, body);
            }
            catch (Exception exe)
            {
                EventLog.WriteEntry(SystemServiceSettings.ServiceEventSource, "AlertsMonitor - Error generating SingleOperationAlert (" + alert.ID + ") email: " + Environment.NewLine + exe.Message, EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// determine whether or not the alert filter matches against the alert row
        /// </summary>
        private static bool DoesFilterMatch(Alert alert, int flag, string summary)
        {
            // Blocked needs flag 1, Allowed needs flag 0, Uploaded needs a summary containing "to
            // Removable", Downloaded needs one containing "Removable to", and None always matches.
            // Any filter value not listed here falls through to false. The Contains checks are
            // case-sensitive, and a null summary throws for Uploaded or Downloaded.
            switch (alert.AlertFilter)
            {
                case AlertFilter.Blocked: 
                    if (flag == 1) 
                        return true; 
                    break;
                case AlertFilter.Allowed: 
                    if (flag == 0) 
                        return true; 
                    break;
                case AlertFilter.Uploaded: 
                    if (summary.Contains("to Removable")) 
                        return true; 
                    break;
                case AlertFilter.Downloaded: 
                    if (summary.Contains("Removable to")) 
                        return true; 
                    break;
                case AlertFilter.None: 
                    return true;
            }

            return false;
        }

        /// <summary>
        /// performs a comparison of the record value against the expected alert comparison
        /// </summary>
        /// <returns>whether or not the alert comparison is matched</returns>
        private static bool PerformComparison(Alert alert, string recordValue)
        {
            // Both sides are parsed according to ComparisonValueType, then ComparisonOperator is
            // applied. For example, an Integer alert with value 100 and GreaterThan fires on
            // record value 250 but not on 100. Any conversion failure, such as a negative or
            // non-numeric Integer value, is logged and yields false, as does an unlisted operator
            // or value type.
            try
            {
                if (alert.ComparisonValueType == ComparisonValueType.Integer)
                {
                    // convert the record to a value
                    UInt64 recordVar = Convert.ToUInt64(recordValue);
                    // Record and alert values are parsed the same way, so both must be
                    // non-negative whole numbers within the UInt64 range.
                    UInt64 alertVar = Convert.ToUInt64(alert.ComparisonValue);

                    switch (alert.ComparisonOperator)
                    {
                        case ComparisonOperator.Equal: if (recordVar == alertVar) return true; break;
                        case ComparisonOperator.GreaterThan: if (recordVar > alertVar) return true; break;
                        case ComparisonOperator.LessThan: if (recordVar < alertVar) return true; break;
                    }
                }
                else if (alert.ComparisonValueType == ComparisonValueType.String)
                {
                    // String values support only Equal. The alert value is a list separated by
                    // commas or semicolons: "a,b;;c" yields a, b and c, and each must match the
                    // record value exactly.
                    if (alert.ComparisonOperator == ComparisonOperator.Equal)
                    {
                        string alertString = Convert.ToString(alert.ComparisonValue);
                        string[] alertStrings = alertString.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);

                        for (int alertCount = 0; alertCount < alertStrings.Length; ++alertCount)
                        {
                            // The match is ordinal and case-sensitive and entries are not trimmed:
                            // "a, b" splits into "a" and " b", so a record value of "b" does not
                            // match.
                            if (recordValue == alertStrings[alertCount]) 
                                return true;
                        }
                    }
                }
                else if (alert.ComparisonValueType == ComparisonValueType.DateTime)
                {
                    // Both values are parsed with the current culture's date formats. Equal
                    // compares the full DateTime, so a record time matches only if every
                    // component, seconds included, equals the alert value.
                    DateTime recordVar = Convert.ToDateTime(recordValue);
                    DateTime alertVar = Convert.ToDateTime(alert.ComparisonValue);

                    switch (alert.ComparisonOperator)
                    {
                        case ComparisonOperator.Equal: if (recordVar == alertVar) return true; break;
                        case ComparisonOperator.GreaterThan: if (recordVar > alertVar) return true; break;
                        case ComparisonOperator.LessThan: if (recordVar < alertVar) return true; break;
                    }

                }
            }
            catch (Exception exe)
            {
                EventLog.WriteEntry(SystemServiceSettings.ServiceEventSource, "AlertsMonitor - Error performing operation comparison for Alert (" + alert.ID + "): " + Environment.NewLine + exe.Message, EventLogEntryType.Warning);
            }

            return false;
        }

        /// <summary>
        /// generate the sql for the alert
        /// </summary>
        private string GenerateMultiAlertSql(MultiOperationAlert multiAlert)
        {
            // A Count alert on column X over 60 minutes with the Allowed filter and User scope
            // gives SELECT COUNT(X) FROM HISTORY WHERE _DATE BETWEEN '...' AND '...' AND
            // (_FLAGS='0') AND (_USER='...'). On any exception the error is logged and the empty
            // string is returned.
            string sql = "";

            try
            {
                // column clause
                string columnClause = GetSqlColumn(multiAlert.ColumnOperator, multiAlert.Column);

                // alert filter where clause
                string filterClause = GetSqlAlertFilterWhereClause(multiAlert.AlertFilter);

                // scope where clause
                string scopeClause = GetSqlAlertScopeWhereClause(multiAlert.AlertScope, multiAlert.ScopeFilter);

                // date where clause
                string dateClause = GetSqlAlertDateClause(multiAlert.PrecedingMinutes);

                // build the sql statement
                sql = "SELECT " + columnClause + " FROM HISTORY" + " WHERE " + dateClause;
                // A null clause means no restriction for that part, so nothing is appended.
                if (filterClause != null) sql += " AND " + filterClause;
                if (scopeClause != null) sql += " AND " + scopeClause;
            }
            catch (Exception exe)
            {
                EventLog.WriteEntry(SystemServiceSettings.ServiceEventSource, "AlertsMonitor - Error generating sql for MultiOperationalAlert: " + Environment.NewLine + exe.Message, EventLogEntryType.Warning);
            }

            return sql;
        }

        /// <summary>
        /// Count wraps the column in COUNT and Total wraps it in SUM; any other operator selects
        /// the bare column.
        /// </summary>
        private string GetSqlColumn(ColumnOperator op, string column)
        {
            switch (op)
            {
                case ColumnOperator.Count:
                    return "COUNT(" + column + ")";
                case ColumnOperator.Total:
                    return "SUM(" + column + ")";
                default:
                    return column;
            }
        }

        private string GetSqlAlertScopeWhereClause(AlertScope scope, string scopeFilter)
        {
            // Single quotes are doubled so the filter stays a single SQL string literal, turning
            // a'b into a''b; a null filter becomes an empty literal.
            string safeFilter = (scopeFilter ?? "").Replace("'", "''");

            switch (scope)
            {
                case AlertScope.Computer:
                    return "(_ASSET='" + safeFilter + "')";
                case AlertScope.User:
                    return "(_USER='" + safeFilter + "')";
                // Other scopes, Group included, return null and so add no scope condition to the
                // query.
                default:
                    return null;
            }
        }

        private string GetSqlAlertDateClause(int previousMinutes)
        {
            // The window ends now and starts the given number of minutes earlier: at 14:00 with 60
            // minutes it spans 13:00 to 14:00, and BETWEEN includes both ends. DateTime.ToString
            // uses the current culture's format, which the database must be able to read as a
            // date.
            DateTime now = DateTime.Now;
            DateTime previous = now.Subtract(new TimeSpan(0, previousMinutes, 0));
            return "_DATE BETWEEN '" + previous.ToString() + "' AND '" + now.ToString() + "'";
        }

        private string GetSqlAlertFilterWhereClause(AlertFilter filter)
        {
            switch (filter)
            {
                // None and any unlisted filter return null, which GenerateMultiAlertSql treats as
                // no filter condition. LIKE with % on both sides matches the phrase anywhere in
                // _SUMMARY.
                case AlertFilter.Allowed:
                    return "(_FLAGS='0')";
                case AlertFilter.Blocked:
                    return "(_FLAGS<>'0')";
                case AlertFilter.Downloaded:
                    return "(_SUMMARY LIKE '%Removable to%')";
                case AlertFilter.Uploaded:
                    return "(_SUMMARY LIKE '%to Removable%')";
                default:
                    return null;
            }

        }
        #endregion
    }
}
