// Stands in for the Infragistics WinForms grid (Infragistics.Win.UltraWinGrid): the rows the grid
// shows, data rows and the group-by rows that gather them.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>Rows at one level: the data rows, or the group-by rows when the band is grouped.</summary>
    public class RowsCollection : ReadOnlyCollection<UltraGridRow>
    {
        internal RowsCollection(IList<UltraGridRow> rows)
            : base(rows)
        {
        }

        /// <summary>The data rows under this collection, through its group-by rows, that no filter hides, in the order shown.</summary>
        public UltraGridRow[] GetFilteredInNonGroupByRows()
        {
            List<UltraGridRow> found = new List<UltraGridRow>();
            this.Collect(found);
            return found.ToArray();
        }

        private void Collect(List<UltraGridRow> found)
        {
            foreach (UltraGridRow row in this)
            {
                UltraGridGroupByRow group = row as UltraGridGroupByRow;
                if (group != null)
                {
                    group.Rows.Collect(found);
                }
                else if (!row.IsFilteredOut)
                {
                    found.Add(row);
                }
            }
        }
    }

    /// <summary>A row of the grid: a record of the bound table.</summary>
    public class UltraGridRow
    {
        private readonly CellsCollection cells;

        internal UltraGridRow(UltraGridBand band, DataRow dataRow)
        {
            this.DataRow = dataRow;
            if (dataRow != null)
            {
                List<UltraGridCell> list = new List<UltraGridCell>();
                foreach (UltraGridColumn column in band.Columns)
                {
                    list.Add(new UltraGridCell(column, dataRow));
                }
                this.cells = new CellsCollection(list);
            }
        }

        /// <summary>The cells by column key; null on a group-by row.</summary>
        public CellsCollection Cells
        {
            get { return this.cells; }
        }

        /// <summary>True when a column filter hides the row.</summary>
        public bool IsFilteredOut { get; internal set; }

        public virtual bool IsGroupByRow
        {
            get { return false; }
        }

        internal DataRow DataRow { get; private set; }
    }

    /// <summary>A row that gathers the rows sharing one value of a group-by column.</summary>
    public class UltraGridGroupByRow : UltraGridRow
    {
        internal UltraGridGroupByRow(UltraGridBand band, UltraGridColumn column, object value, int level, IList<UltraGridRow> rows)
            : base(band, null)
        {
            this.Column = column;
            this.Value = value;
            this.Level = level;
            this.Rows = new RowsCollection(rows);
        }

        public override bool IsGroupByRow
        {
            get { return true; }
        }

        public UltraGridColumn Column { get; private set; }

        /// <summary>The value the rows share.</summary>
        public object Value { get; private set; }

        public RowsCollection Rows { get; private set; }

        /// <summary>What the row shows: "Caption : value (n items)".</summary>
        public string Description
        {
            get
            {
                int count = this.Rows.GetFilteredInNonGroupByRows().Length;
                return this.Column.Header.Caption + " : " + this.Column.GetText(this.Value) + " (" + count + (count == 1 ? " item)" : " items)");
            }
        }

        /// <summary>Depth of the group, 0 for the outermost.</summary>
        internal int Level { get; private set; }
    }

    public class CellsCollection : ReadOnlyCollection<UltraGridCell>
    {
        internal CellsCollection(IList<UltraGridCell> cells)
            : base(cells)
        {
        }

        /// <summary>The cell of the column with the key.</summary>
        public UltraGridCell this[string key]
        {
            get
            {
                foreach (UltraGridCell cell in this)
                {
                    if (string.Equals(cell.Column.Key, key, System.StringComparison.OrdinalIgnoreCase))
                    {
                        return cell;
                    }
                }
                throw new KeyNotFoundException(key);
            }
        }
    }

    /// <summary>The value of one column in one row.</summary>
    public class UltraGridCell
    {
        private readonly DataRow dataRow;

        internal UltraGridCell(UltraGridColumn column, DataRow dataRow)
        {
            this.Column = column;
            this.dataRow = dataRow;
        }

        public UltraGridColumn Column { get; private set; }

        public object Value
        {
            get { return this.dataRow[this.Column.Key]; }
        }

        /// <summary>The value as the grid shows it.</summary>
        public string Text
        {
            get { return this.Column.GetText(this.Value); }
        }
    }
}
