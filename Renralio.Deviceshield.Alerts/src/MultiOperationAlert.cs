using System;

namespace Renralio.Deviceshield.Alerts
{
    /// <summary>
    /// An alert on the operations of a past time range: it counts or totals the history of the
    /// preceding minutes and, once raised, waits the next alert minutes before it is checked again.
    /// </summary>
    public class MultiOperationAlert : Alert
    {
        private int precedingMinutes;
        private int nextAlertMinutes;

        public MultiOperationAlert( int id, AlertScope scope, string scopeFilter, AlertType alertType, object comparisonValue, int precedingMinutes, int nextAlertMinutes, DateTime lastAlert )
            : base( id, scope, alertType, scopeFilter, comparisonValue, lastAlert )
        {
            this.precedingMinutes = precedingMinutes;
            this.nextAlertMinutes = nextAlertMinutes;
        }


        /// <summary>
        /// The length of the history range checked, in minutes before now.
        /// </summary>
        public int PrecedingMinutes
        {
            get { return precedingMinutes; }
        }


        /// <summary>
        /// The minutes after the last alert before this alert is checked again.
        /// </summary>
        public int NextAlertMinutes
        {
            get { return nextAlertMinutes; }
        }


        /// <summary>
        /// Count for the number alerts, Total for the amount alerts.
        /// </summary>
        public ColumnOperator ColumnOperator
        {
            get
            {
                switch ( this.AlertType )
                {
                    case AlertType.AmountDownExceeded:
                    case AlertType.AmountUpExceeded:
                        return ColumnOperator.Total;
                    case AlertType.NumAllowedExceeded:
                    case AlertType.NumBlockedExceeded:
                    case AlertType.NumDownExceeded:
                    case AlertType.NumUpExceeded:
                        return ColumnOperator.Count;
                }
                throw new Exception( "Unknown ColumnOperator" );
            }
        }


        /// <summary>
        /// The history range, e.g. "1 hour".
        /// </summary>
        public string PrecedingTimeSummary
        {
            get { return GetTimeSummary( precedingMinutes ); }
        }


        /// <summary>
        /// The wait before the next alert, e.g. "30 minutes".
        /// </summary>
        public string NextAlertTimeSummary
        {
            get { return GetTimeSummary( nextAlertMinutes ); }
        }


        /// <summary>
        /// Shows the minutes in the largest unit (days, hours, minutes) that holds them whole:
        /// 1440 gives "1 day", 120 "2 hours", 90 "90 minutes".
        /// </summary>
        private static string GetTimeSummary( int minutes )
        {
            int count = minutes;
            string unit = "minute";
            if ( minutes != 0 && minutes % 1440 == 0 )
            {
                count = minutes / 1440;
                unit = "day";
            }
            else if ( minutes != 0 && minutes % 60 == 0 )
            {
                count = minutes / 60;
                unit = "hour";
            }
            return count.ToString() + " " + unit + ( count == 1 ? "" : "s" );
        }
    }
}
