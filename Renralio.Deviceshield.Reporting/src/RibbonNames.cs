/*
 * Collects constant ribbon captions (the Reporting tab and two groups) and the UI site identifier
 * strings for the custom, print/export, group and tab sites.
 */
namespace Renralio.Deviceshield.Reporting
{
	public class RibbonNames
	{
		public const string tabName							= "Reporting";
		public const string customGroupName					= "Custom Reports";
		public const string customRibbonUISite				= "customRibbonTools";
		public const string printExportGroupName				= "Print/Export";
		public const string printExportRibbonUISite			= "printExportRibbonTools";
		public const string reportingRibbonGroupUISite		= "reportingRibbonGroups";
		public const string reportingRibbonTabUISite			= "ribbonTabs";

	}
}
