/*
 * A singleton that holds the catalogue of alert types that can be configured and the list of
 * alerts currently configured in the database, read through AlertsDataAccess. Adding or deleting
 * writes to the database, reloads the whole list and then raises AlertsChanged, so listeners such
 * as AlertsViewPresenter rebuild from fresh data. UpdateLastAlert writes the database and patches
 * the matching in-memory alert without a reload or an event. Each row becomes a
 * MultiOperationAlert or a SingleOperationAlert according to IsMultiOperationAlert.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Renralio.Deviceshield.Data;
using System.Data;

namespace Renralio.Deviceshield.Alerts
{
    public class AlertsController
    {
        /// <summary>
        /// Created on the first read of Instance.
        /// </summary>
        private static AlertsController instance;

        // Possible alerts that may be configured.
        private Hashtable availableAlerts = new Hashtable();

        // List of currently configured alerts.
        private List<Alert> alerts = new List<Alert>();

        /// <summary>
        /// Constructor.
        /// </summary>
        private AlertsController()
        {
            // Only the catalogue is filled here. The configured list is loaded by the Initialize
            // call in Instance.
            InitializeConfigurableAlerts();
        }

        public static AlertsController Instance
        {
            get
            {
                if ( instance == null )
                {
                    instance = new AlertsController();
                }
                // This runs on every read of Instance, not only the first. Each access queries the
                // database and clears and refills the same list object.
                instance.Initialize();
                return instance;
            }
        }

        public void Initialize()
        {
            InitializeConfiguredAlerts();
        }


        /// <summary>
        /// Keys are AlertType values and values are description strings. A Hashtable keeps no
        /// insertion order, so code enumerating Values gets no fixed order.
        /// </summary>
        public Hashtable ConfigurableAlerts
        {
            get { return availableAlerts; }
        }


        /// <summary>
        /// Returns the live list, which every reload clears and refills in place. A held reference
        /// therefore always sees the latest contents.
        /// </summary>
        public List<Alert> ConfiguredAlerts
        { 
            get { return alerts; }
        }

		#region Events

        public event EventHandler AlertsChanged;

        /// <summary>
        /// Raised only after AddAlert and DeleteAlert, once the list has been reloaded.
        /// </summary>
        internal void FireAlertsChanged()
        {
            if ( AlertsChanged != null )
            {
                AlertsChanged( this, EventArgs.Empty );
            }
        }

        #endregion
		/// <summary>
		/// The order is database write, then reload, then event. Handlers such as
		/// AlertsViewPresenter.Initialize then read a list that already contains the new alert.
		/// </summary>
		public void AddAlert( AlertType alertType, AlertScope scope, string scopeValue, string comparisonValue, int pastMinutes, int nextAlertMinutes )
        {
            AlertsDataAccess dataAccess = new AlertsDataAccess();
            dataAccess.AddAlert( (int) alertType, (int) scope, scopeValue, comparisonValue, pastMinutes, nextAlertMinutes );
            InitializeConfiguredAlerts();
            FireAlertsChanged();
        }


        /// <summary>
        /// Follows the same order as AddAlert, so listeners rebuild without the deleted alert.
        /// </summary>
        public void DeleteAlert( int alertId )
        {
            AlertsDataAccess dataAccess = new AlertsDataAccess();
            dataAccess.DeleteAlert( alertId );
            InitializeConfiguredAlerts();
            FireAlertsChanged();
        }


        /// <summary>
        /// Updates the date-time stamp on which the last alert was raised
        /// for the given alert in the database.
        /// </summary>
        /// <param name="alertId">The id of the alert that was raised.</param>
        /// <param name="alertDate">The date/time stamp of the alert. DateTime.Now may be passed.</param>
        public void UpdateLastAlert( int alertId, DateTime alertDate )
        {
            AlertsDataAccess dataAccess = new AlertsDataAccess();
            dataAccess.UpdateLastAlert( alertId, alertDate );

            // Keep local memory up-to-date.
            foreach ( Alert alert in alerts )
            {
                // Every in-memory alert with this id is updated. Because no event is raised, a
                // view built earlier still shows the old time until it rebuilds.
                if ( alert.ID == alertId )
                {
                    alert.LastAlert = alertDate;
                }
            }
        }


        /// <summary>
        /// Only the name, extension and single-file size types are false. Every other value is
        /// true, including any type value not listed.
        /// </summary>
        public bool IsMultiOperationAlert( AlertType alertType )
        {
            switch ( alertType )
            {
                case AlertType.FileNameMatch:
                case AlertType.FileExtMatch:
                case AlertType.FileSizeDownExceeded:
                case AlertType.FileSizeUpExceeded:
                    return false;
                default:
                    return true;
            }
        }


        /// <summary>
        /// The inverse of the catalogue and of Alert.Description. It is an exact, case-sensitive
        /// string match, and any other text throws.
        /// </summary>
        public AlertType GetAlertType( string alertDesc )
        {
            switch ( alertDesc )
            {
                case AlertDescriptions.amountDownExceeded:
                    return AlertType.AmountDownExceeded;
                case AlertDescriptions.amountUpExceeded:
                    return AlertType.AmountUpExceeded;
                case AlertDescriptions.fileExtMatch:
                    return AlertType.FileExtMatch;
                case AlertDescriptions.fileNameMatch:
                    return AlertType.FileNameMatch;
                case AlertDescriptions.fileSizeDownExceeded:
                    return AlertType.FileSizeDownExceeded;
                case AlertDescriptions.fileSizeUpExceeded:
                    return AlertType.FileSizeUpExceeded;
                case AlertDescriptions.numAllowedExceeded:
                    return AlertType.NumAllowedExceeded;
                case AlertDescriptions.numBlockedExceeded:
                    return AlertType.NumBlockedExceeded;
                case AlertDescriptions.numDownExceeded:
                    return AlertType.NumDownExceeded;
                case AlertDescriptions.numUpExceeded:
                    return AlertType.NumUpExceeded;
                default:
                    throw new Exception( "AlertsController: No AlertType for the specified Alert description." );
            }
        }



        private void InitializeConfigurableAlerts()
        {
            // Clearing first keeps Hashtable.Add from throwing on duplicate keys if this runs more
            // than once.
            availableAlerts.Clear();
            availableAlerts.Add( AlertType.AmountDownExceeded, AlertDescriptions.amountDownExceeded );
            availableAlerts.Add( AlertType.AmountUpExceeded, AlertDescriptions.amountUpExceeded );
            availableAlerts.Add( AlertType.FileExtMatch, AlertDescriptions.fileExtMatch );
            availableAlerts.Add( AlertType.FileNameMatch, AlertDescriptions.fileNameMatch );
            availableAlerts.Add( AlertType.FileSizeDownExceeded, AlertDescriptions.fileSizeDownExceeded );
            availableAlerts.Add( AlertType.FileSizeUpExceeded, AlertDescriptions.fileSizeUpExceeded );
            availableAlerts.Add( AlertType.NumAllowedExceeded, AlertDescriptions.numAllowedExceeded );
            availableAlerts.Add( AlertType.NumBlockedExceeded, AlertDescriptions.numBlockedExceeded );
            availableAlerts.Add( AlertType.NumDownExceeded, AlertDescriptions.numDownExceeded );
            availableAlerts.Add( AlertType.NumUpExceeded, AlertDescriptions.numUpExceeded );
        }


        private void InitializeConfiguredAlerts()
        {
            // Clearing first makes each reload replace the list rather than append to it.
            alerts.Clear();

            AlertsDataAccess dataAccess = new AlertsDataAccess();
            DataTable dtAlerts = dataAccess.GetAlerts();

            int id;
            AlertType alertType;
            AlertScope alertScope;
            string alertScopeFilter;
            string comparisonValue;
            int precedingMinutes;
            int nextAlertMinutes;
            DateTime lastAlert;

            Alert alert;

            foreach ( DataRow row in dtAlerts.Rows )
            {
                id = Convert.ToInt32( row["_ID"] );
                // Casting an int to an enum keeps any value. A stored type outside the known ones
                // reaches the default of IsMultiOperationAlert and becomes a MultiOperationAlert.
                alertType = (AlertType) Convert.ToInt32( row["_TYPE"] );
                alertScope = (AlertScope) Convert.ToInt32( row["_SCOPE_TYPE"] );
                alertScopeFilter = Convert.ToString( row["_SCOPE_VALUE"] );
                // Read as a string whatever its stored type. Alert.TriggerSummary parses it as a
                // number when needed.
                comparisonValue = Convert.ToString( row["_COMPARISON_VALUE"] );
                // The defaults -1, -1 and DateTime.MinValue stand for database nulls and are reset
                // on each row so values don't carry over from the previous row.
                precedingMinutes = -1;
                nextAlertMinutes = -1;
                lastAlert = DateTime.MinValue;

                // The DBNull check is needed because Convert.ToInt32 throws InvalidCastException
                // when given DBNull.Value.
                if ( row["_MULTI_PRECEDING_MINUTES"] != DBNull.Value )
                {
                    precedingMinutes = Convert.ToInt32( row["_MULTI_PRECEDING_MINUTES"] );
                }

                if ( row["_MULTI_NEXT_ALERT_MINUTES"] != DBNull.Value )
                {
                    nextAlertMinutes = Convert.ToInt32( row["_MULTI_NEXT_ALERT_MINUTES"] );
                }

                if ( row["_LAST_ALERT"] != DBNull.Value )
                {
                    lastAlert = Convert.ToDateTime( row["_LAST_ALERT"] );
                }

                // A single-operation alert takes neither minute value, so any stored minutes are
                // dropped for those types.
                if ( IsMultiOperationAlert( alertType ) )
                {
                    alert = new MultiOperationAlert( id,
                                                     alertScope,
                                                     alertScopeFilter,
                                                     alertType,
                                                     comparisonValue,
                                                     precedingMinutes,
                                                     nextAlertMinutes,
                                                     lastAlert );
                }
                else
                {
                    alert = new SingleOperationAlert( id,
                                                      alertScope,
                                                      alertScopeFilter,
                                                      alertType,
                                                      comparisonValue,
                                                      lastAlert );
                }
                alerts.Add( alert );
            }
        }
    }
}
