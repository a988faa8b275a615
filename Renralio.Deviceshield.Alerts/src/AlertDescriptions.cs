/*
 * Holds string constants: alert descriptions that are shown to the user and mapped back to
 * AlertType by AlertsController.GetAlertType, column names of the operation history table returned
 * by Alert.Column, and captions for the alerts tree.
 */
using System;

namespace Renralio.Deviceshield.Alerts
{
    /// <summary>
    /// These descriptions are used as case labels in GetAlertType, so two identical strings would
    /// fail to compile there. Editing one changes both the displayed text and the lookup key.
    /// </summary>
    public class AlertDescriptions
    {
        public const string numUpExceeded = "Total number of uploaded files have been exceeded";
        public const string numDownExceeded = "Total number of downloaded files have been exceeded";
        public const string amountUpExceeded = "Total amount of data uploaded has been exceeded";
        public const string amountDownExceeded = "Total amount of data downloaded has been exceeded";
        public const string fileSizeUpExceeded = "Maximum size of a single file uploaded has been exceeded";
        public const string fileSizeDownExceeded = "Maximum size of a single file downloaded has been exceeded";
        public const string fileNameMatch = "File name match";
        public const string fileExtMatch = "File extension match";
        public const string numBlockedExceeded = "Total number of blocked operations have been exceeded";
        public const string numAllowedExceeded = "Total number of allowed operations have been exceeded";
    }


    /// <summary>
    /// Alert.Column returns FileSize, FileExt or FileName from here, or "*" when the type names no
    /// column.
    /// </summary>
    public class HistoryColumns
    {
        public const string User = "_USER";
        public const string Computer = "_ASSET";
        public const string FileName = "_FILE";
        public const string FileExt = "_FILEEXT";
        public const string FileSize = "_SIZE";
        public const string Summary = "_SUMMARY";
        public const string Flags = "_FLAGS";
        public const string Date = "_DATE";
        public const string DeviceType = "_DEVTYPE";
        public const string DeviceModel = "_DEVMODEL";
    }


    /// <summary>
    /// Captions for the four scope-level nodes of the alerts tree.
    /// </summary>
    public class AlertsTreeNodeText
    {
        public const string EntireNetworkNode = "Entire Network Alerts";
        public const string GroupNode = "Group Alerts";
        public const string UserNode = "User Alerts";
        public const string ComputerNode = "Computer Alerts";
    }
}
