// Stands in for the Infragistics WinForms grid exporters (Infragistics.Win.UltraWinGrid.ExcelExport
// and .DocumentExport): write a grid's rows as shown (visible columns, group-by rows, filters) to an
// .xlsx workbook through MiniExcel and to a PDF document through PDFsharp.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid.DocumentExport;
using MiniExcelLibs;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    /// <summary>Writes a grid to an Excel workbook: a header row of captions, then one row per shown row.</summary>
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>Writes (or overwrites) <paramref name="fileName"/>; a group-by row puts its description in the first column.</summary>
        public void Export(UltraGrid grid, string fileName)
        {
            List<UltraGridColumn> columns = grid.VisibleColumns();
            List<string> keys = new List<string>();
            foreach (UltraGridColumn column in columns)
            {
                string key = column.Header.Caption;
                while (keys.Contains(key))
                {
                    key += " ";
                }
                keys.Add(key);
            }
            List<Dictionary<string, object>> sheet = new List<Dictionary<string, object>>();
            foreach (UltraGridRow row in grid.DisplayedRows())
            {
                Dictionary<string, object> line = new Dictionary<string, object>();
                UltraGridGroupByRow group = row as UltraGridGroupByRow;
                for (int i = 0; i < columns.Count; i++)
                {
                    object value = group != null ? (i == 0 ? group.Description : null) : row.Cells[columns[i].Key].Value;
                    line.Add(keys[i], value == DBNull.Value ? null : value);
                }
                sheet.Add(line);
            }
            MiniExcel.SaveAs(fileName, sheet, overwriteFile: true);
        }
    }
}

namespace Infragistics.Win.UltraWinGrid.DocumentExport
{
    /// <summary>Format of a document export.</summary>
    public enum GridExportFileFormat
    {
        PDF
    }

    /// <summary>Writes a grid to a document: landscape pages with a header row of captions, then the rows.</summary>
    public class UltraGridDocumentExporter : Component
    {
        private const double Margin = 36;
        private const double RowHeight = 13;

        public UltraGridDocumentExporter(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>Writes (or overwrites) <paramref name="fileName"/> in <paramref name="format"/>.</summary>
        public void Export(UltraGrid grid, string fileName, GridExportFileFormat format)
        {
            // PDFsharp finds no system fonts on Linux; its fail-safe resolver serves fonts it carries.
            if (GlobalFontSettings.FontResolver == null)
            {
                GlobalFontSettings.FontResolver = new PdfSharp.Snippets.Font.FailsafeFontResolver();
            }
            List<UltraGridColumn> columns = grid.VisibleColumns();
            List<UltraGridRow> rows = grid.DisplayedRows();
            XFont font = new XFont("Arial", 8);
            XFont bold = new XFont("Arial", 8, XFontStyleEx.Bold);
            using (PdfDocument document = new PdfDocument())
            {
                // Under Mono PDFsharp's deflated streams carry checksums that readers report as wrong (Ghostscript:
                // "incorrect data check"), so the document is written uncompressed.
                document.Options.NoCompression = true;
                document.Options.CompressContentStreams = false;
                int next = 0;
                do
                {
                    PdfPage page = document.AddPage();
                    page.Orientation = PdfSharp.PageOrientation.Landscape;
                    using (XGraphics g = XGraphics.FromPdfPage(page))
                    {
                        double width = page.Width.Point - 2 * Margin;
                        float[] widths = GridExportLayout.ColumnWidths(columns, (float)width);
                        double y = Margin;
                        g.DrawRectangle(XBrushes.Gainsboro, Margin, y, width, RowHeight);
                        double x = Margin;
                        for (int i = 0; i < columns.Count; i++)
                        {
                            DrawCell(g, columns[i].Header.Caption, bold, x, y, widths[i]);
                            x += widths[i];
                        }
                        y += RowHeight;
                        while (next < rows.Count && y + RowHeight <= page.Height.Point - Margin)
                        {
                            UltraGridGroupByRow group = rows[next] as UltraGridGroupByRow;
                            if (group != null)
                            {
                                DrawCell(g, group.Description, bold, Margin + 12 * group.Level, y, width);
                            }
                            else
                            {
                                x = Margin;
                                for (int i = 0; i < columns.Count; i++)
                                {
                                    DrawCell(g, rows[next].Cells[columns[i].Key].Text, font, x, y, widths[i]);
                                    x += widths[i];
                                }
                            }
                            g.DrawLine(XPens.LightGray, Margin, y + RowHeight, Margin + width, y + RowHeight);
                            y += RowHeight;
                            next++;
                        }
                    }
                }
                while (next < rows.Count);
                document.Save(fileName);
            }
        }

        /// <summary>Draws text in a cell, cut short with "..." when it is wider than the cell.</summary>
        private static void DrawCell(XGraphics g, string text, XFont font, double x, double y, double width)
        {
            double room = width - 4;
            if (g.MeasureString(text, font).Width > room)
            {
                while (text.Length > 0 && g.MeasureString(text + "...", font).Width > room)
                {
                    text = text.Substring(0, text.Length - 1);
                }
                text += "...";
            }
            g.DrawString(text, font, XBrushes.Black, new XRect(x + 2, y, room, RowHeight), XStringFormats.CenterLeft);
        }
    }
}
