/*
 * Holds the name, fill color, value and border color of one ColumnChart bar; the border color can
 * only be set through the constructor.
 */
using System.Drawing;

namespace Renralio.HtmlReports
{
	class Column
	{
		private string columnName;
		private Color columnColor;
		/// <summary>
		/// Raw value; ColumnChart divides it by the sum of all columns' values to get the bar's
		/// share.
		/// </summary>
		private int columnData;
		private Color borderColor;
		
		public Color BorderColor
		{
			get
			{
				return borderColor;
			}
		}
		
		public string ColumnName
		{
			get
			{
				return columnName;
			}
			set
			{
				columnName = value;
			}
		}
		
		public Color ColumnColor
		{
			get
			{
				return columnColor;
			}
			set
			{
				columnColor = value;
			}
		}
		
		public int ColumnData
		{
			get
			{
				return columnData;
			}
			set
			{
				columnData = value;
			}
		}
		
		public Column(string columnName, Color columnColor, int columnData, Color borderColor)
		{
			this.columnName = columnName;
			this.columnColor = columnColor;
			this.columnData = columnData;
			this.borderColor = borderColor;
		}
	}
}
