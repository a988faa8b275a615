// Stands in for the Infragistics WinForms grid (Infragistics.Win.UltraWinGrid.UltraGridPrintDocument):
// prints a grid's rows as shown (visible columns, group-by rows, filters) over as many pages as they need.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A document of the rows of <see cref="Grid"/>, a header row at the top of each page.</summary>
    public class UltraGridPrintDocument : PrintDocument
    {
        private List<UltraGridColumn> columns;
        private List<UltraGridRow> rows;
        private int next;

        public UltraGridPrintDocument(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>The grid to print.</summary>
        public UltraGrid Grid { get; set; }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            this.columns = this.Grid == null ? new List<UltraGridColumn>() : this.Grid.VisibleColumns();
            this.rows = this.Grid == null ? new List<UltraGridRow>() : this.Grid.DisplayedRows();
            this.next = 0;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Rectangle area = e.MarginBounds;
            // Drawn on a bitmap of three pixels a page unit, which is then printed: Mono's printer
            // graphics place and size text wrongly.
            using (Bitmap page = new Bitmap(area.Width * 3, area.Height * 3))
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                g.ScaleTransform(3, 3);
                g.TranslateTransform(-area.Left, -area.Top);
                this.DrawPage(g, area);
                e.Graphics.DrawImage(page, area);
            }
            e.HasMorePages = this.next < this.rows.Count;
        }

        private void DrawPage(Graphics g, Rectangle area)
        {
            Font font = this.Grid != null ? this.Grid.Font : SystemFonts.DefaultFont;
            float height = font.GetHeight(g) + 4;
            float[] widths = GridExportLayout.ColumnWidths(this.columns, area.Width);
            using (Font bold = new Font(font, FontStyle.Bold))
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.LineAlignment = StringAlignment.Center;
                float y = area.Top;
                float x = area.Left;
                g.FillRectangle(Brushes.Gainsboro, area.Left, y, area.Width, height);
                for (int i = 0; i < this.columns.Count; i++)
                {
                    g.DrawString(this.columns[i].Header.Caption, bold, Brushes.Black, new RectangleF(x + 2, y, widths[i] - 4, height), format);
                    x += widths[i];
                }
                y += height;
                while (this.next < this.rows.Count && y + height <= area.Bottom)
                {
                    UltraGridRow row = this.rows[this.next++];
                    UltraGridGroupByRow group = row as UltraGridGroupByRow;
                    if (group != null)
                    {
                        g.DrawString(group.Description, bold, Brushes.Black, new RectangleF(area.Left + 2 + 16 * group.Level, y, area.Width - 4, height), format);
                    }
                    else
                    {
                        x = area.Left;
                        for (int i = 0; i < this.columns.Count; i++)
                        {
                            g.DrawString(row.Cells[this.columns[i].Key].Text, font, Brushes.Black, new RectangleF(x + 2, y, widths[i] - 4, height), format);
                            x += widths[i];
                        }
                    }
                    g.DrawLine(Pens.LightGray, area.Left, y + height, area.Right, y + height);
                    y += height;
                }
            }
        }
    }

    /// <summary>How the columns of a printed or exported grid share the page width.</summary>
    internal static class GridExportLayout
    {
        /// <summary>The widths of the columns, in proportion to their widths in the grid, filling <paramref name="total"/>.</summary>
        public static float[] ColumnWidths(List<UltraGridColumn> columns, float total)
        {
            float sum = 0;
            foreach (UltraGridColumn column in columns)
            {
                sum += System.Math.Max(1, column.Width);
            }
            float[] widths = new float[columns.Count];
            for (int i = 0; i < widths.Length; i++)
            {
                widths[i] = total * System.Math.Max(1, columns[i].Width) / sum;
            }
            return widths;
        }
    }
}
