/*
 * Holds one configured alert's id, scope, type, scope filter, comparison value and last-alert
 * time, and works out everything else from the alert type. Its switch-based properties map each
 * type to a display summary, the operation filter to search with, the history column to query, the
 * kind of comparison value, the comparison operator and a description from AlertDescriptions.
 * Every field is set once in the constructor except LastAlert, which AlertsController overwrites
 * after an alert is raised. ComparisonValueType, ComparisonOperator and Description throw for any
 * type outside the cases they list, while the other switches fall back to a default.
 */
using System;

namespace Renralio.Deviceshield.Alerts
{
    public abstract class Alert
    {
        private AlertScope scope;
        private AlertType alertType;
        // Use object type to work around using ulong in the database since 
        // iAnywhere.Data.SQLAnywhere is being used instead of the well behaved 
        // System.Data.SqlClient.
        private object comparisonValue;
        private int id;
        private string scopeFilter;
        /// <summary>
        /// AlertsController passes DateTime.MinValue here when the stored last-alert value is null,
        /// and AlertsViewPresenter shows an empty cell for that value.
        /// </summary>
        private DateTime lastAlert;

        /// <summary>
        /// The argument order here is alertType before scopeFilter, while SingleOperationAlert
        /// takes scopeFilter before alertType, so a caller must follow each signature separately.
        /// </summary>
        public Alert( int id, AlertScope scope, AlertType alertType, string scopeFilter, object comparisonValue, DateTime lastAlert )
        {
            this.id = id;
            this.alertType = alertType;
            this.scope = scope;
            this.scopeFilter = scopeFilter;
            this.comparisonValue = comparisonValue;
            this.lastAlert = lastAlert;
        }


        /// <summary>
        /// The configured alert id.
        /// </summary>
        public int ID
        {
            get { return id; }
        }


        /// <summary>
        /// The alert scope (Entire Network, Group, User, Computer).
        /// </summary>
        public AlertScope AlertScope
        {
            get { return scope; }
        }


        /// <summary>
        /// The configured scope value (User, Group, Computer name).
        /// </summary>
        public string ScopeFilter
        {
            // For EntireNetwork the stored filter is ignored and "All Records" is returned, so
            // that scope needs no filter value.
            get { return scope == AlertScope.EntireNetwork ? "All Records" : scopeFilter;}
        }


        /// <summary>
        /// The user friendly scope summary, e.g. "User: " followed by the user name.
        /// </summary>
        public string ScopeSummary
        {
            get
            {
                // This default covers EntireNetwork and any scope value not tested below.
                string summary = "All Records";
                if ( scope == AlertScope.User )
                {
                    summary = "User: " + scopeFilter;
                }
                else if ( scope == AlertScope.Group )
                {
                    summary = "Group: " + scopeFilter;
                }
                else if ( scope == AlertScope.Computer )
                {
                    summary = "Computer: " + scopeFilter;
                }
                return summary;
            }
        }


        /// <summary>
        /// The type which defines what this alert monitors on, e.g.
        /// num uploaded.
        /// </summary>
        public AlertType AlertType
        {
            get { return alertType; }
        }


        public object ComparisonValue
        {
            get { return comparisonValue; }
        }


        /// <summary>
        /// The date/time when the last alert was thrown for this alert.
        /// </summary>
        public DateTime LastAlert
        {
            get { return lastAlert; }
            set { lastAlert = value; }
        }


        /// <summary>
        /// A short, concise summary of what this alert monitors.
        /// </summary>
        public string TriggerSummary
        {
            get
            {
                switch ( alertType )
                {
                    case AlertType.AmountDownExceeded:
                    case AlertType.AmountUpExceeded:
                    case AlertType.FileSizeDownExceeded:
                    case AlertType.FileSizeUpExceeded:
                        {
                            string units = " KB";
                            // The comparison value is a byte count, which the wizard builds by
                            // multiplying by 1024 per unit, and it arrives as a string from the
                            // database that Convert.ToUInt64 parses. Integer division truncates at
                            // each step: 5242880 bytes gives 5120, which is at least 1024, so it
                            // becomes "5 MB". 1500000 bytes gives 1464 and then "1 MB". Anything
                            // below 1024 bytes shows "0 KB".
                            ulong displayValue = Convert.ToUInt64( comparisonValue ) / 1024;
                            if ( displayValue >= 1024 )
                            {
                                units = " MB";
                                displayValue /= 1024;
                            }
                            // GB is the largest unit, so 2 TB is shown as "2048 GB".
                            if ( displayValue >= 1024 )
                            {
                                units = " GB";
                                displayValue /= 1024;
                            }
                            return displayValue.ToString() + units;
                        }
                    case AlertType.FileExtMatch:
                    case AlertType.FileNameMatch:
                        // Match types show the file name or extension text as it was stored.
                        return comparisonValue.ToString();
                    case AlertType.NumAllowedExceeded:
                    case AlertType.NumBlockedExceeded:
                    case AlertType.NumDownExceeded:
                    case AlertType.NumUpExceeded:
                        // Count types store a plain number of operations, so no unit conversion is
                        // needed.
                        return comparisonValue.ToString() + " operations";
                    default:
                        return comparisonValue.ToString();
                }
            }
        }


        /// <summary>
        /// The operation filter to use while searching for the configured
        /// criteria (e.g. filter on only uploaded operations)
        /// </summary>
        public AlertFilter AlertFilter
        {
            get
            {
                // Types with no direction or outcome, which are the name and extension matches,
                // get AlertFilter.None.
                switch ( alertType )
                {
                    case AlertType.AmountDownExceeded:
                    case AlertType.FileSizeDownExceeded:
                    case AlertType.NumDownExceeded:
                        return AlertFilter.Downloaded;
                    case AlertType.AmountUpExceeded:
                    case AlertType.FileSizeUpExceeded:
                    case AlertType.NumUpExceeded:
                        return AlertFilter.Uploaded;
                    case AlertType.NumAllowedExceeded:
                        return AlertFilter.Allowed;
                    case AlertType.NumBlockedExceeded:
                        return AlertFilter.Blocked;
                    default:
                        return AlertFilter.None;
                }
            }
        }


        /// <summary>
        /// The database column name to query for the scope filter, default
        /// is "*", which allows full text searching of all columns.
        /// </summary>
        public string Column
        {
            get
            {
                // Only size and match types name a column. The count types fall through to "*"
                // because they count operations rather than compare a column value.
                switch ( alertType )
                {
                    case AlertType.AmountDownExceeded:
                    case AlertType.AmountUpExceeded:
                    case AlertType.FileSizeDownExceeded:
                    case AlertType.FileSizeUpExceeded:
                        return HistoryColumns.FileSize;
                    case AlertType.FileExtMatch:
                        return HistoryColumns.FileExt;
                    case AlertType.FileNameMatch:
                        return HistoryColumns.FileName;
                    default:
                        return "*";
                }
            }
        }


        public ComparisonValueType ComparisonValueType
        {
            get
            {
                // This switch and the one in ComparisonOperator must list the same types. A type
                // missing from either one throws whenever that property is read.
                switch ( alertType )
                {
                    case AlertType.FileNameMatch:
                    case AlertType.FileExtMatch:
                        return ComparisonValueType.String;
                    case AlertType.FileSizeDownExceeded:
                    case AlertType.FileSizeUpExceeded:
                    case AlertType.AmountDownExceeded:
                    case AlertType.AmountUpExceeded:
                    case AlertType.NumAllowedExceeded:
                    case AlertType.NumBlockedExceeded:
                    case AlertType.NumDownExceeded:
                    case AlertType.NumUpExceeded:
                        return ComparisonValueType.Integer;
                }
                // Reached only when no case returned, meaning the alert type is not one of the ten
                // listed.
                throw new Exception( "Unknown ComparisonValueType" );
            }
        }


        public ComparisonOperator ComparisonOperator
        {
            get
            {
                // Every numeric type fires when the observed value is greater than the threshold.
                // The match types need an exact match.
                switch ( alertType )
                {
                    case AlertType.FileSizeDownExceeded:
                    case AlertType.FileSizeUpExceeded:
                    case AlertType.AmountDownExceeded:
                    case AlertType.AmountUpExceeded:
                    case AlertType.NumAllowedExceeded:
                    case AlertType.NumBlockedExceeded:
                    case AlertType.NumDownExceeded:
                    case AlertType.NumUpExceeded:
                        return ComparisonOperator.GreaterThan;
                    case AlertType.FileExtMatch:
                    case AlertType.FileNameMatch:
                        return ComparisonOperator.Equal;
                }
                throw new Exception( "Unknown ComparisonOperator" );
            }
        }

        public string Description
        {
            get
            {
                // The returned text is also the key AlertsController.GetAlertType maps back to a
                // type, and AlertsViewPresenter uses it to build subcategory node keys, so the
                // mapping must stay one-to-one.
                switch ( this.AlertType )
                {
                    case AlertType.FileNameMatch:
                        return AlertDescriptions.fileNameMatch;
                    case AlertType.FileExtMatch:
                        return AlertDescriptions.fileExtMatch;
                    case AlertType.FileSizeDownExceeded:
                        return AlertDescriptions.fileSizeDownExceeded;
                    case AlertType.FileSizeUpExceeded:
                        return AlertDescriptions.fileSizeUpExceeded;
                    case AlertType.NumUpExceeded:
                        return AlertDescriptions.numUpExceeded;
                    case AlertType.NumDownExceeded:
                        return AlertDescriptions.numDownExceeded;
                    case AlertType.NumAllowedExceeded:
                        return AlertDescriptions.numAllowedExceeded;
                    case AlertType.NumBlockedExceeded:
                        return AlertDescriptions.numBlockedExceeded;
                    case AlertType.AmountUpExceeded:
                        return AlertDescriptions.amountUpExceeded;
                    case AlertType.AmountDownExceeded:
                        return AlertDescriptions.amountDownExceeded;
                    default:
                        throw new Exception( "Unknown alert type specified for this Alert" );
                }
            }
        }
    }
}
