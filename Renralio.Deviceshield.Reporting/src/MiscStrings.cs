/*
 * Holds one constant caption, the angle-bracketed entry for creating a new report.
 */
namespace Renralio.Deviceshield.Reporting
{
	public class MiscStrings
	{
		public const string CreateReportOption	= "< Create New Report >";
	}
}
