/*
 * Builds the reporting ribbon tab and handles its buttons. Initialize creates the tab, adds it to
 * a site of the root work item and registers the tab's Groups and each group's Tools as named
 * sites, so AddTool can place buttons by site name. Each registration comes before the adds that
 * look that site up. Print and the exports read the work item's current TabView: Print works on a
 * grid or chart view, the exports on a grid view only, and UpdateTools sets the enabled states
 * from that same view.
 */
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.ObjectBuilder;

using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;

using Renralio.Cab.Interface;

namespace Renralio.Deviceshield.Reporting
{
	/// <summary>
	/// Builds the Reporting ribbon tab with its groups Custom Reports (Custom Report Wizard,
	/// Configured Reports) and Print/Export (Print, Export to PDf, Export to Excel). Print acts on
	/// the report in the main pane; the exports act on a grid report only.
	/// </summary>
	public class ReportingToolbarsController : RenralioToolbarsController
	{
		/// <summary>
		/// Gives the root work item for site registration, the TabView the print and export tools
		/// act on, and the ExplorerView refreshed after the dialogs close.
		/// </summary>
		private ReportingWorkItem workItem;

		private RibbonTab reportingRibbonTab;
		private RibbonGroup customRibbonGroup;
		private RibbonGroup printExportRibbonGroup;
		private ButtonTool printTool;
		private ButtonTool exportToPdfTool;
		private ButtonTool exportToExcelTool;

		[InjectionConstructor]
		public ReportingToolbarsController([ServiceDependency] ReportingWorkItem workItem)
		{
			this.workItem = workItem;
		}

		public override RibbonTab RibbonTab
		{
			get { return reportingRibbonTab; }
		}

		public override void Initialize()
		{
			// The tab's key and caption are the same name.
			this.reportingRibbonTab = new RibbonTab(RibbonNames.tabName, RibbonNames.tabName);

			this.workItem.RootWorkItem.UIExtensionSites[RibbonNames.reportingRibbonTabUISite].Add(reportingRibbonTab);
			this.reportingRibbonTab.Tag = this.workItem;
			this.workItem.RootWorkItem.UIExtensionSites.RegisterSite(RibbonNames.reportingRibbonGroupUISite, reportingRibbonTab.Groups);

			// CUSTOM REPORTS
			this.customRibbonGroup = new RibbonGroup(RibbonNames.customGroupName);
			this.customRibbonGroup.Caption = RibbonNames.customGroupName;
			this.customRibbonGroup.PreferredToolSize = RibbonToolSize.Large;
			this.workItem.UIExtensionSites[RibbonNames.reportingRibbonGroupUISite].Add(this.customRibbonGroup);
			// Registered before the AddTool calls below, which find the site by this name.
			this.workItem.RootWorkItem.UIExtensionSites.RegisterSite(RibbonNames.customRibbonUISite, customRibbonGroup.Tools);

			AddTool(RibbonNames.customRibbonUISite, ToolNames.CustomWizard, "Create a new custom report",
			        new ToolClickEventHandler(customWizardTool_ToolClick));
			AddTool(RibbonNames.customRibbonUISite, ToolNames.ConfiguredReports, "View and delete the saved custom reports",
			        new ToolClickEventHandler(configuredReportsTool_ToolClick));

			// PRINT/EXPORT
			this.printExportRibbonGroup = new RibbonGroup(RibbonNames.printExportGroupName);
			this.printExportRibbonGroup.Caption = RibbonNames.printExportGroupName;
			this.printExportRibbonGroup.PreferredToolSize = RibbonToolSize.Large;
			this.workItem.UIExtensionSites[RibbonNames.reportingRibbonGroupUISite].Add(this.printExportRibbonGroup);
			this.workItem.RootWorkItem.UIExtensionSites.RegisterSite(RibbonNames.printExportRibbonUISite, printExportRibbonGroup.Tools);

			// The three print/export tools are kept in fields so UpdateTools can enable and
			// disable them.
			this.printTool = AddTool(RibbonNames.printExportRibbonUISite, ToolNames.Print, "Print the report shown",
			                         new ToolClickEventHandler(printTool_ToolClick));
			this.exportToPdfTool = AddTool(RibbonNames.printExportRibbonUISite, ToolNames.ExportToPdf, "Save the report shown as a PDF document",
			                               new ToolClickEventHandler(exportTool_ToolClick));
			this.exportToExcelTool = AddTool(RibbonNames.printExportRibbonUISite, ToolNames.ExportToExcel, "Save the report shown as an Excel workbook",
			                                 new ToolClickEventHandler(exportTool_ToolClick));

			// Sets the first enabled state from whatever view is showing now.
			UpdateTools();
		}

		/// <summary>
		/// Print is enabled while the main pane shows a report, the exports while it shows a grid
		/// report.
		/// </summary>
		public override void UpdateTools()
		{
			GridReportingTabView gridView = this.workItem.TabView as GridReportingTabView;
			// A grid view with a null PrintDocument counts as no grid report, so the exports stay
			// disabled; the export handler tests the same condition.
			bool gridReport = gridView != null && gridView.PrintDocument != null;

			// Enabled for a grid or chart view whose PrintDocument is not null.
			this.printTool.SharedProps.Enabled = GetPrintDocument() != null;
			this.exportToPdfTool.SharedProps.Enabled = gridReport;
			this.exportToExcelTool.SharedProps.Enabled = gridReport;
		}

		private ButtonTool AddTool(string site, string name, string toolTip, ToolClickEventHandler handler)
		{
			ButtonTool tool = new ButtonTool(name);
			// Key and caption are both the name; exportTool_ToolClick compares the key with
			// ToolNames.ExportToPdf.
			tool.SharedProps.Caption = name;
			tool.SharedProps.ToolTipText = toolTip;

			this.workItem.UIExtensionSites[site].Add(tool);
			tool.ToolClick += handler;
			return tool;
		}

		// The document of the report in the main pane, or null when it shows none.
		private PrintDocument GetPrintDocument()
		{
			// A grid view is tried first and its PrintDocument is returned even when null, without
			// trying the chart view.
			GridReportingTabView gridView = this.workItem.TabView as GridReportingTabView;
			if (gridView != null)
			{
				return gridView.PrintDocument;
			}
			ChartReportingTabView chartView = this.workItem.TabView as ChartReportingTabView;
			return chartView != null ? chartView.PrintDocument : null;
		}

		void customWizardTool_ToolClick(object sender, ToolClickEventArgs e)
		{
			ReportWizardForm wizard = new ReportWizardForm();
			// The explorer is refreshed whether the wizard finished or was cancelled; the dialog
			// result is not checked.
			wizard.ShowDialog();
			// The explorer's list of custom reports then holds the new report.
			this.workItem.ExplorerView.RefreshView();
		}

		void configuredReportsTool_ToolClick(object sender, ToolClickEventArgs e)
		{
			using (ConfiguredReportsForm form = new ConfiguredReportsForm())
			{
				form.ShowDialog();
			}
			// The dialog can delete saved reports, so the list is refreshed after it closes.
			this.workItem.ExplorerView.RefreshView();
		}

		void printTool_ToolClick(object sender, ToolClickEventArgs e)
		{
			PrintDocument document = GetPrintDocument();
			// With no report shown, no preview opens.
			if (document == null)
			{
				return;
			}
			// The preview dialog is created in this container, so it is disposed with the
			// container at the end of the block.
			using (Container components = new Container())
			{
				UltraPrintPreviewDialog printPreviewDialog = new UltraPrintPreviewDialog(components);
				printPreviewDialog.Document = document;
				printPreviewDialog.ShowDialog();
			}
		}

		/// <summary>
		/// Both exports share this handler and are told apart by their key.
		/// </summary>
		void exportTool_ToolClick(object sender, ToolClickEventArgs e)
		{
			GridReportingTabView gridView = this.workItem.TabView as GridReportingTabView;
			if (gridView == null || gridView.PrintDocument == null)
			{
				return;
			}
			// Any key other than ExportToPdf is treated as the Excel export.
			bool pdf = e.Tool.Key == ToolNames.ExportToPdf;
			using (SaveFileDialog saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.Title = e.Tool.Key;
				saveFileDialog.Filter = pdf ? "PDF documents (*.pdf)|*.pdf" : "Excel workbooks (*.xlsx)|*.xlsx";
				saveFileDialog.DefaultExt = pdf ? "pdf" : "xlsx";
				// With DefaultExt set, a name typed without an extension gets .pdf or .xlsx added.
				saveFileDialog.FileName = "Report";
				// Cancelling the save dialog writes no file.
				if (saveFileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				if (pdf)
				{
					gridView.ExportToPdf(saveFileDialog.FileName);
				}
				else
				{
					gridView.ExportToExcel(saveFileDialog.FileName);
				}
			}
		}
	}
}
