// Stands in for the Infragistics WinForms grid (Infragistics.Win.UltraWinGrid): the layout of the
// grid (band, columns, headers, sorting with group-by, column filters) that code sets and the grid
// follows as it lays out its rows.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The bands of the bound data; a bound table gives one band.</summary>
    public class UltraGridLayout
    {
        private readonly BandsCollection bands = new BandsCollection();

        public BandsCollection Bands
        {
            get { return this.bands; }
        }
    }

    public class BandsCollection : ReadOnlyCollection<UltraGridBand>
    {
        internal BandsCollection()
            : base(new List<UltraGridBand>())
        {
        }

        internal void Set(UltraGridBand band)
        {
            this.Items.Clear();
            if (band != null)
            {
                this.Items.Add(band);
            }
        }
    }

    /// <summary>The columns of a bound table with their sorting and filters.</summary>
    public class UltraGridBand
    {
        private readonly ColumnsCollection columns;
        private readonly SortedColumnsCollection sortedColumns;
        private readonly ColumnFiltersCollection columnFilters;

        internal UltraGridBand(UltraGrid grid)
        {
            this.Grid = grid;
            this.columns = new ColumnsCollection();
            this.sortedColumns = new SortedColumnsCollection(this);
            this.columnFilters = new ColumnFiltersCollection(this);
        }

        internal UltraGrid Grid { get; private set; }

        public ColumnsCollection Columns
        {
            get { return this.columns; }
        }

        /// <summary>The columns the rows are sorted by, the group-by ones first.</summary>
        public SortedColumnsCollection SortedColumns
        {
            get { return this.sortedColumns; }
        }

        /// <summary>The conditions a row must meet to be shown.</summary>
        public ColumnFiltersCollection ColumnFilters
        {
            get { return this.columnFilters; }
        }
    }

    public class ColumnsCollection : KeyedCollection<string, UltraGridColumn>
    {
        internal ColumnsCollection()
            : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        protected override string GetKeyForItem(UltraGridColumn item)
        {
            return item.Key;
        }
    }

    /// <summary>A column of the band: a field of the bound table.</summary>
    public class UltraGridColumn
    {
        private readonly ColumnHeader header;
        private bool hidden;
        private int width = 100;

        internal UltraGridColumn(UltraGridBand band, string key, int position)
        {
            this.Band = band;
            this.Key = key;
            this.header = new ColumnHeader(this, key, position);
        }

        public UltraGridBand Band { get; private set; }

        public string Key { get; private set; }

        public ColumnHeader Header
        {
            get { return this.header; }
        }

        public bool Hidden
        {
            get { return this.hidden; }
            set { this.hidden = value; this.Band.Grid.OnColumnChanged(this); }
        }

        /// <summary>Width in pixels.</summary>
        public int Width
        {
            get { return this.width; }
            set { this.width = value; this.Band.Grid.OnColumnChanged(this); }
        }

        internal void SetWidth(int value)
        {
            this.width = value;
        }

        /// <summary>True while the rows are grouped by this column.</summary>
        public bool IsGroupByColumn
        {
            get
            {
                int index = this.Band.SortedColumns.IndexOf(this);
                return index >= 0 && this.Band.SortedColumns.IsGroupBy(index);
            }
        }

        /// <summary>The value as the grid shows it.</summary>
        internal string GetText(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>The header of a column.</summary>
    public class ColumnHeader
    {
        private readonly UltraGridColumn column;
        private string caption;
        private int visiblePosition;

        internal ColumnHeader(UltraGridColumn column, string caption, int visiblePosition)
        {
            this.column = column;
            this.caption = caption;
            this.visiblePosition = visiblePosition;
        }

        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value; this.column.Band.Grid.OnColumnChanged(this.column); }
        }

        /// <summary>Place of the column among the columns, from the left.</summary>
        public int VisiblePosition
        {
            get { return this.visiblePosition; }
            set { this.visiblePosition = value; this.column.Band.Grid.OnColumnChanged(this.column); }
        }
    }

    /// <summary>The sort columns of a band; group-by columns are kept before the others.</summary>
    public class SortedColumnsCollection : ReadOnlyCollection<UltraGridColumn>
    {
        private readonly UltraGridBand band;
        private readonly List<bool> descending = new List<bool>();
        private readonly List<bool> groupBy = new List<bool>();

        internal SortedColumnsCollection(UltraGridBand band)
            : base(new List<UltraGridColumn>())
        {
            this.band = band;
        }

        /// <summary>Sorts by the column (again, if it is already here); a group-by column also groups the rows by its values.</summary>
        public void Add(UltraGridColumn column, bool descending, bool groupBy)
        {
            this.RemoveAt(this.IndexOf(column));
            int index = groupBy ? this.GroupByCount() : this.Count;
            this.Items.Insert(index, column);
            this.descending.Insert(index, descending);
            this.groupBy.Insert(index, groupBy);
            this.band.Grid.OnRowsChanged();
        }

        /// <summary>Adds the column with the key; see <see cref="Add(UltraGridColumn, bool, bool)"/>.</summary>
        public void Add(string key, bool descending, bool groupBy)
        {
            this.Add(this.band.Columns[key], descending, groupBy);
        }

        public void Remove(UltraGridColumn column)
        {
            this.RemoveAt(this.IndexOf(column));
            this.band.Grid.OnRowsChanged();
        }

        internal bool IsDescending(int index)
        {
            return this.descending[index];
        }

        internal bool IsGroupBy(int index)
        {
            return this.groupBy[index];
        }

        internal int GroupByCount()
        {
            return this.groupBy.FindAll(g => g).Count;
        }

        private void RemoveAt(int index)
        {
            if (index >= 0)
            {
                this.Items.RemoveAt(index);
                this.descending.RemoveAt(index);
                this.groupBy.RemoveAt(index);
            }
        }
    }

    /// <summary>The filters of the columns of a band; a row is shown when it meets every one.</summary>
    public class ColumnFiltersCollection
    {
        private readonly UltraGridBand band;
        private readonly Dictionary<string, ColumnFilter> filters = new Dictionary<string, ColumnFilter>(StringComparer.OrdinalIgnoreCase);

        internal ColumnFiltersCollection(UltraGridBand band)
        {
            this.band = band;
        }

        /// <summary>The filter of the column with the key.</summary>
        public ColumnFilter this[string key]
        {
            get
            {
                UltraGridColumn column = this.band.Columns[key];
                ColumnFilter filter;
                if (!this.filters.TryGetValue(column.Key, out filter))
                {
                    filter = new ColumnFilter(this.band.Grid, column);
                    this.filters.Add(column.Key, filter);
                }
                return filter;
            }
        }

        /// <summary>True when <paramref name="row"/> meets the conditions of every column.</summary>
        internal bool Accepts(System.Data.DataRow row)
        {
            foreach (ColumnFilter filter in this.filters.Values)
            {
                if (!filter.Accepts(row))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>The conditions on one column's values.</summary>
    public class ColumnFilter
    {
        private readonly FilterConditionsCollection filterConditions;

        internal ColumnFilter(UltraGrid grid, UltraGridColumn column)
        {
            this.Column = column;
            this.filterConditions = new FilterConditionsCollection(grid);
        }

        public UltraGridColumn Column { get; private set; }

        /// <summary>The conditions; a value must meet all of them.</summary>
        public FilterConditionsCollection FilterConditions
        {
            get { return this.filterConditions; }
        }

        internal bool Accepts(System.Data.DataRow row)
        {
            object value = row[this.Column.Key];
            foreach (FilterCondition condition in this.filterConditions)
            {
                if (!condition.Meets(value))
                {
                    return false;
                }
            }
            return true;
        }
    }

    public class FilterConditionsCollection : Collection<FilterCondition>
    {
        private readonly UltraGrid grid;

        internal FilterConditionsCollection(UltraGrid grid)
        {
            this.grid = grid;
        }

        /// <summary>Adds the condition "value <paramref name="comparisionOperator"/> <paramref name="compareValue"/>".</summary>
        public FilterCondition Add(FilterComparisionOperator comparisionOperator, object compareValue)
        {
            FilterCondition condition = new FilterCondition(comparisionOperator, compareValue);
            this.Add(condition);
            return condition;
        }

        protected override void InsertItem(int index, FilterCondition item)
        {
            base.InsertItem(index, item);
            this.grid.OnRowsChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.grid.OnRowsChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.grid.OnRowsChanged();
        }
    }

    /// <summary>How a value is compared with the value of a filter condition.</summary>
    public enum FilterComparisionOperator
    {
        /// <summary>The same text, case ignored.</summary>
        Equals
    }

    /// <summary>A comparison a column's value must pass.</summary>
    public class FilterCondition
    {
        public FilterCondition(FilterComparisionOperator comparisionOperator, object compareValue)
        {
            this.CompareValue = compareValue;
        }

        public object CompareValue { get; private set; }

        internal bool Meets(object value)
        {
            string text = value == DBNull.Value ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
            string compare = this.CompareValue == null || this.CompareValue == DBNull.Value ? string.Empty : Convert.ToString(this.CompareValue, CultureInfo.InvariantCulture);
            return string.Equals(text, compare, StringComparison.OrdinalIgnoreCase);
        }
    }
}
