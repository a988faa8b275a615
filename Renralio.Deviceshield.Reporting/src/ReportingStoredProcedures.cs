namespace Renralio.Deviceshield.Reporting
{
	/// <summary>
	/// Stored procedures of the chart reports. Each takes @startDate and @endDate; the User and
	/// Computer ones also take @filterValue. Activity gives one row per day with records (date,
	/// count), ascending; the others give a label and its count.
	/// </summary>
	public class ReportingStoredProcedures
	{
		public const string Activity				= "history_ReportActivity";
		public const string ActivityUser			= "history_ReportActivityUser";
		public const string ActivityComputer		= "history_ReportActivityComputer";
		public const string DeviceModel			= "history_ReportDeviceModel";
		public const string DeviceModelUser		= "history_ReportDeviceModelUser";
		public const string DeviceModelComputer	= "history_ReportDeviceModelComputer";
		public const string DeviceType				= "history_ReportDeviceType";
		public const string DeviceTypeUser			= "history_ReportDeviceTypeUser";
		public const string DeviceTypeComputer		= "history_ReportDeviceTypeComputer";
		public const string Files					= "history_ReportFiles";
		public const string FilesUser				= "history_ReportFilesUser";
		public const string FilesComputer			= "history_ReportFilesComputer";
	}
}
