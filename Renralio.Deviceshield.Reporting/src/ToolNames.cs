/*
 * Holds the constant captions of five reporting tools: the custom wizard, configured reports, PDF
 * and Excel export, and print.
 */
namespace Renralio.Deviceshield.Reporting
{
	public class ToolNames
	{
		public const string CustomWizard		= "Custom Report Wizard";
		public const string ConfiguredReports	= "Configured Reports";
		public const string ExportToPdf		= "Export to PDf";
		public const string ExportToExcel		= "Export to Excel";
		public const string Print				= "Print";
	}
}
