using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.DocumentExport;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Renralio.Deviceshield.Data;
using Renralio.Cab.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

namespace Renralio.Deviceshield.Reporting
{
    /// <summary>
    /// The main pane of the detailed and custom reports: a grid of the history records of the
    /// chosen dates, its columns headed by their HistoryTableColumnSummary labels.
    /// </summary>
    [SmartPart]
    public class GridReportingTabView : UserControl, IRenralioView
    {
        /// <summary>
        /// The stored procedure that gives the history records of the dates.
        /// </summary>
        private const string HistoryProcedure = "history_GetHistory";

        private IContainer components;
        private RenralioWorkItem workItem;
        private ReportingDataAccess accessor;
        private UltraGrid reportGrid;
        private UltraGridPrintDocument reportPrintDocument;
        private UltraGridExcelExporter reportExcelExporter;
        private UltraGridDocumentExporter reportDocumentExporter;

        [InjectionConstructor]
        public GridReportingTabView([ServiceDependency] WorkItem workItem)
        {
            InitializeComponent();
            this.workItem = workItem as RenralioWorkItem;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Get the work item containing this view (from the CAB).
        /// </summary>
        public RenralioWorkItem WorkItem
        {
            get { return this.workItem; }
        }

        /// <summary>
        /// Reads the rows of the report's dates again; its columns, grouping and filter stay.
        /// </summary>
        public void RefreshView()
        {
            DataTable shown = this.reportGrid.DataSource as DataTable;
            if (shown != null)
            {
                shown.Clear();
                shown.Merge(this.accessor.GetReport(HistoryProcedure));
            }
            Refresh();
        }

        /// <summary>
        /// A document that prints the rows as shown; null while no report is shown.
        /// </summary>
        public PrintDocument PrintDocument
        {
            get { return this.reportGrid.DataSource != null ? this.reportPrintDocument : null; }
        }

        /// <summary>
        /// Shows every history record of the days from start to end, with all columns, ungrouped
        /// and unfiltered.
        /// </summary>
        public void CreateReport(DateTime start, DateTime end)
        {
            this.accessor = new ReportingDataAccess();
            this.accessor.StartDate = start;
            this.accessor.EndDate = end;
            this.reportGrid.DataSource = this.accessor.GetReport(HistoryProcedure);

            List<string> keys = HistoryTableColumn.GetList();
            List<string> labels = HistoryTableColumnSummary.GetList();
            foreach (UltraGridColumn column in this.reportGrid.DisplayLayout.Bands[0].Columns)
            {
                int index = keys.IndexOf(column.Key);
                if (index >= 0)
                {
                    column.Header.Caption = labels[index];
                }
            }
        }

        /// <summary>
        /// Shows only the columns with the given keys.
        /// </summary>
        public void ShowColumns(List<string> columns)
        {
            foreach (UltraGridColumn column in this.reportGrid.DisplayLayout.Bands[0].Columns)
            {
                column.Hidden = !columns.Contains(column.Key);
            }
        }

        /// <summary>
        /// Groups the rows by the columns with the given keys, the first outermost.
        /// </summary>
        public void GroupColumns(List<string> columns)
        {
            foreach (string column in columns)
            {
                this.reportGrid.DisplayLayout.Bands[0].SortedColumns.Add(column, false, true);
            }
        }

        /// <summary>
        /// Keeps only the rows whose value in the column is the given one.
        /// </summary>
        public void FilterColumn(string columnName, string columnValue)
        {
            FilterConditionsCollection conditions =
                this.reportGrid.DisplayLayout.Bands[0].ColumnFilters[columnName].FilterConditions;
            conditions.Clear();
            conditions.Add(FilterComparisionOperator.Equals, columnValue);
        }

        /// <summary>
        /// Saves the rows as shown in an Excel workbook.
        /// </summary>
        public void ExportToExcel(string fileName)
        {
            this.reportExcelExporter.Export(this.reportGrid, fileName);
        }

        /// <summary>
        /// Saves the rows as shown in a PDF document.
        /// </summary>
        public void ExportToPdf(string fileName)
        {
            this.reportDocumentExporter.Export(this.reportGrid, fileName, GridExportFileFormat.PDF);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.reportGrid = new UltraGrid();
            this.reportPrintDocument = new UltraGridPrintDocument(this.components);
            this.reportExcelExporter = new UltraGridExcelExporter(this.components);
            this.reportDocumentExporter = new UltraGridDocumentExporter(this.components);
            ((ISupportInitialize)(this.reportGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // reportGrid
            // 
            this.reportGrid.Dock = DockStyle.Fill;
            this.reportGrid.Name = "reportGrid";
            // 
            // reportPrintDocument
            // 
            this.reportPrintDocument.DocumentName = "Report";
            this.reportPrintDocument.Grid = this.reportGrid;
            // 
            // GridReportingTabView
            // 
            this.Controls.Add(this.reportGrid);
            this.Name = "GridReportingTabView";
            this.Size = new System.Drawing.Size(600, 580);
            ((ISupportInitialize)(this.reportGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
