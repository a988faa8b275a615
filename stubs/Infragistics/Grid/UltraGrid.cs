// Stands in for the Infragistics WinForms grid (Infragistics.Win.UltraWinGrid.UltraGrid): a grid on
// a stock DataGridView that shows the rows of a bound table by its layout: hidden columns, header
// captions, sort columns with group-by rows, and column filters.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>
    /// Shows the records of its data source. Code changes the layout through
    /// <see cref="DisplayLayout"/>; a click on a column header sorts by that column.
    /// </summary>
    public class UltraGrid : Control, ISupportInitialize
    {
        private readonly DataGridView view = new DataGridView();
        private readonly UltraGridLayout layout = new UltraGridLayout();
        private RowsCollection rows = new RowsCollection(new List<UltraGridRow>());
        private object dataSource;
        private DataTable table;
        private bool initializing;
        private bool syncing;

        public UltraGrid()
        {
            this.view.Dock = DockStyle.Fill;
            this.view.AllowUserToAddRows = false;
            this.view.AllowUserToDeleteRows = false;
            this.view.AllowUserToResizeRows = false;
            this.view.ReadOnly = true;
            this.view.RowHeadersVisible = false;
            this.view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.view.AutoGenerateColumns = false;
            this.view.BackgroundColor = SystemColors.Window;
            this.view.ColumnHeaderMouseClick += this.View_ColumnHeaderMouseClick;
            this.view.ColumnWidthChanged += this.View_ColumnWidthChanged;
            this.view.RowPostPaint += this.View_RowPostPaint;
            this.Controls.Add(this.view);
        }

        #region Data and layout

        /// <summary>A DataTable.</summary>
        public object DataSource
        {
            get { return this.dataSource; }
            // Only a DataTable gets a band and rows in this stub; a DataSet, DataView,
            // BindingSource or other list leaves the grid with no band and no rows, unlike
            // Infragistics, whose grid binds to those sources as well.
            set { this.dataSource = value; this.Bind(); }
        }

        public UltraGridLayout DisplayLayout
        {
            get { return this.layout; }
        }

        /// <summary>The rows at the top level: group-by rows when the band is grouped, else the data rows.</summary>
        public RowsCollection Rows
        {
            get { return this.rows; }
        }

        void ISupportInitialize.BeginInit()
        {
            this.initializing = true;
        }

        void ISupportInitialize.EndInit()
        {
            this.initializing = false;
            this.OnRowsChanged();
        }

        /// <summary>
        /// Makes a band of the bound table's columns, a fresh layout, and shows its rows; a change
        /// to the table's rows shows them again.
        /// </summary>
        private void Bind()
        {
            if (this.table != null)
            {
                this.table.DefaultView.ListChanged -= this.Table_ListChanged;
            }
            this.table = this.dataSource as DataTable;
            this.view.Columns.Clear();
            if (this.table == null)
            {
                this.layout.Bands.Set(null);
            }
            else
            {
                UltraGridBand band = new UltraGridBand(this);
                foreach (DataColumn column in this.table.Columns)
                {
                    band.Columns.Add(new UltraGridColumn(band, column.ColumnName, band.Columns.Count));
                    DataGridViewTextBoxColumn viewColumn = new DataGridViewTextBoxColumn();
                    viewColumn.Name = column.ColumnName;
                    viewColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                    this.view.Columns.Add(viewColumn);
                }
                this.layout.Bands.Set(band);
                this.SyncColumns();
                this.table.DefaultView.ListChanged += this.Table_ListChanged;
            }
            this.OnRowsChanged();
        }

        private void Table_ListChanged(object sender, ListChangedEventArgs e)
        {
            this.OnRowsChanged();
        }

        /// <summary>A column's header, width, format or visibility changed: the rows are shown again.</summary>
        internal void OnColumnChanged(UltraGridColumn column)
        {
            if (!this.initializing)
            {
                this.FillView();
            }
        }

        /// <summary>Sorting, grouping or filtering changed: the rows are laid out again.</summary>
        internal void OnRowsChanged()
        {
            if (this.initializing)
            {
                return;
            }
            this.BuildRows();
            this.FillView();
        }

        #endregion

        #region Rows

        private void BuildRows()
        {
            if (this.layout.Bands.Count == 0)
            {
                this.rows = new RowsCollection(new List<UltraGridRow>());
                return;
            }
            UltraGridBand band = this.layout.Bands[0];
            List<UltraGridRow> list = new List<UltraGridRow>();
            foreach (DataRow dataRow in this.table.Rows)
            {
                if (dataRow.RowState != DataRowState.Deleted)
                {
                    UltraGridRow row = new UltraGridRow(band, dataRow);
                    row.IsFilteredOut = !band.ColumnFilters.Accepts(dataRow);
                    list.Add(row);
                }
            }
            SortedColumnsCollection sorted = band.SortedColumns;
            // A stable sort: rows that compare equal keep the table's order.
            List<KeyValuePair<int, UltraGridRow>> indexed = new List<KeyValuePair<int, UltraGridRow>>();
            for (int i = 0; i < list.Count; i++)
            {
                indexed.Add(new KeyValuePair<int, UltraGridRow>(i, list[i]));
            }
            indexed.Sort((a, b) =>
            {
                for (int i = 0; i < sorted.Count; i++)
                {
                    int result = CompareValues(a.Value.DataRow[sorted[i].Key], b.Value.DataRow[sorted[i].Key]);
                    if (result != 0)
                    {
                        return sorted.IsDescending(i) ? -result : result;
                    }
                }
                return a.Key.CompareTo(b.Key);
            });
            list = indexed.ConvertAll(p => p.Value);
            this.rows = new RowsCollection(this.Group(band, list, 0, sorted.GroupByCount()));
        }

        /// <summary>Gathers sorted rows into group-by rows of the group-by column at <paramref name="level"/> and below; groups with every row filtered out are left out.</summary>
        private IList<UltraGridRow> Group(UltraGridBand band, List<UltraGridRow> sortedRows, int level, int groupLevels)
        {
            if (level >= groupLevels)
            {
                return sortedRows;
            }
            UltraGridColumn column = band.SortedColumns[level];
            List<UltraGridRow> groups = new List<UltraGridRow>();
            int start = 0;
            while (start < sortedRows.Count)
            {
                object value = sortedRows[start].DataRow[column.Key];
                int end = start;
                while (end < sortedRows.Count && CompareValues(sortedRows[end].DataRow[column.Key], value) == 0)
                {
                    end++;
                }
                List<UltraGridRow> members = sortedRows.GetRange(start, end - start);
                if (members.Exists(r => !r.IsFilteredOut))
                {
                    groups.Add(new UltraGridGroupByRow(band, column, value, level, this.Group(band, members, level + 1, groupLevels)));
                }
                start = end;
            }
            return groups;
        }

        private static int CompareValues(object a, object b)
        {
            bool aNull = a == null || a == DBNull.Value, bNull = b == null || b == DBNull.Value;
            if (aNull || bNull)
            {
                return aNull == bNull ? 0 : (aNull ? -1 : 1);
            }
            IComparable comparable = a as IComparable;
            if (comparable != null && a.GetType() == b.GetType())
            {
                return comparable.CompareTo(b);
            }
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>The rows as shown, in order: each group-by row followed by its rows; filtered-out rows left out.</summary>
        internal List<UltraGridRow> DisplayedRows()
        {
            List<UltraGridRow> shown = new List<UltraGridRow>();
            AddDisplayed(this.rows, shown);
            return shown;
        }

        private static void AddDisplayed(RowsCollection level, List<UltraGridRow> shown)
        {
            foreach (UltraGridRow row in level)
            {
                UltraGridGroupByRow group = row as UltraGridGroupByRow;
                if (group != null)
                {
                    shown.Add(group);
                    AddDisplayed(group.Rows, shown);
                }
                else if (!row.IsFilteredOut)
                {
                    shown.Add(row);
                }
            }
        }

        /// <summary>The columns that are not hidden, from left to right.</summary>
        internal List<UltraGridColumn> VisibleColumns()
        {
            List<UltraGridColumn> columns = new List<UltraGridColumn>();
            if (this.layout.Bands.Count > 0)
            {
                foreach (UltraGridColumn column in this.layout.Bands[0].Columns)
                {
                    if (!column.Hidden)
                    {
                        columns.Add(column);
                    }
                }
            }
            List<UltraGridColumn> all = this.layout.Bands.Count > 0 ? new List<UltraGridColumn>(this.layout.Bands[0].Columns) : columns;
            columns.Sort((a, b) => a.Header.VisiblePosition != b.Header.VisiblePosition ? a.Header.VisiblePosition.CompareTo(b.Header.VisiblePosition) : all.IndexOf(a).CompareTo(all.IndexOf(b)));
            return columns;
        }

        #endregion

        #region The DataGridView

        private void SyncColumns()
        {
            if (this.layout.Bands.Count == 0)
            {
                return;
            }
            this.syncing = true;
            UltraGridBand band = this.layout.Bands[0];
            List<UltraGridColumn> visible = this.VisibleColumns();
            foreach (UltraGridColumn column in band.Columns)
            {
                DataGridViewColumn viewColumn = this.view.Columns[column.Key];
                viewColumn.HeaderText = column.Header.Caption;
                viewColumn.Visible = !column.Hidden;
                viewColumn.Width = column.Width;
                int sortIndex = band.SortedColumns.IndexOf(column);
                viewColumn.HeaderCell.SortGlyphDirection = sortIndex < 0 ? SortOrder.None : (band.SortedColumns.IsDescending(sortIndex) ? SortOrder.Descending : SortOrder.Ascending);
            }
            // Visible columns first in their order, hidden ones after them.
            int position = 0;
            foreach (UltraGridColumn column in visible)
            {
                this.view.Columns[column.Key].DisplayIndex = position++;
            }
            this.syncing = false;
        }

        private void FillView()
        {
            this.SyncColumns();
            this.view.Rows.Clear();
            if (this.layout.Bands.Count == 0)
            {
                return;
            }
            ColumnsCollection columns = this.layout.Bands[0].Columns;
            foreach (UltraGridRow row in this.DisplayedRows())
            {
                object[] texts = new object[columns.Count];
                if (!row.IsGroupByRow)
                {
                    for (int i = 0; i < columns.Count; i++)
                    {
                        texts[i] = row.Cells[i].Text;
                    }
                }
                int index = this.view.Rows.Add(texts);
                DataGridViewRow viewRow = this.view.Rows[index];
                viewRow.Tag = row;
                if (row.IsGroupByRow)
                {
                    viewRow.DefaultCellStyle.BackColor = SystemColors.Control;
                    viewRow.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                }
            }
        }

        /// <summary>Draws a group-by row's description across the row.</summary>
        private void View_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            UltraGridGroupByRow group = this.view.Rows[e.RowIndex].Tag as UltraGridGroupByRow;
            if (group == null)
            {
                return;
            }
            Rectangle bounds = e.RowBounds;
            bounds.X += 4 + 16 * group.Level - this.view.HorizontalScrollingOffset;
            using (Font bold = new Font(this.view.Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, group.Description, bold, bounds, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }

        /// <summary>Sorts by the clicked column, or turns its order round; group-by columns stay grouped.</summary>
        private void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.layout.Bands.Count == 0 || e.Button != MouseButtons.Left)
            {
                return;
            }
            SortedColumnsCollection sorted = this.layout.Bands[0].SortedColumns;
            UltraGridColumn column = this.layout.Bands[0].Columns[this.view.Columns[e.ColumnIndex].Name];
            int index = sorted.IndexOf(column);
            bool descending = index >= 0 && !sorted.IsDescending(index);
            bool groupBy = index >= 0 && sorted.IsGroupBy(index);
            foreach (UltraGridColumn other in new List<UltraGridColumn>(sorted))
            {
                if (other != column && !other.IsGroupByColumn)
                {
                    sorted.Remove(other);
                }
            }
            sorted.Add(column, descending, groupBy);
        }

        private void View_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // A width the user drags is kept for printing and export without laying the rows out again.
            if (!this.syncing && this.layout.Bands.Count > 0 && this.layout.Bands[0].Columns.Contains(e.Column.Name))
            {
                this.layout.Bands[0].Columns[e.Column.Name].SetWidth(e.Column.Width);
            }
        }

        #endregion
    }
}
