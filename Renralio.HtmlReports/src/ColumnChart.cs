/*
 * Builds a vertical column chart as one HTML table with two rows: bars standing on a shared
 * baseline, then names underneath. AddColumn collects Column objects. GenerateHtmlCode sums their
 * values and sizes each bar as its share of that sum times ColumnHeight, so both pixel heights and
 * printed percentages are relative to the total. ColumnWidth is the whole table's width in pixels,
 * split evenly across the cells.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace Renralio.HtmlReports
{
    /// <summary>
    /// Generates HTML report with a Column Chart of various data
    /// </summary>
    public class ColumnChart
    {
        private List<Column> columns = new List<Column>();
        private int columnWidth;
        private int columnHeight;
        
        public int ColumnWidth
        {
            get
            {
                return columnWidth;
            }
            set
            {
                columnWidth = value;
            }
        }
        
        public int ColumnHeight
        {
        	get
        	{
        		return columnHeight;
        	}
        	set
        	{
        		columnHeight = value;
        	}
        }
        
        public ColumnChart(int columnWidth, int columnHeight)
        {
            this.columnWidth = columnWidth;
            this.columnHeight = columnHeight;
        }

        
        public void AddColumn(string columnName, Color columnColor, int columnData, Color borderColor)
        {
            columns.Add(new Column(columnName, columnColor, columnData, borderColor));
        }


        public string GenerateHtmlCode()
        {
            int i = 0;
            string htmlCode = "";
            double totalValue = 0;

			htmlCode += "<table border='0' cellpadding='0' cellspacing='0' width='" + ColumnWidth + "'>\n";
			
			foreach(Column c in columns)
			{
				totalValue += c.ColumnData;
			}

			double colHeight;
			double colPercent;
			double HTMLPercent;
			
			// The per-cell width; the ColumnWidth property keeps the chart's. Each column takes two
			// cells (a spacer and a bar) plus one trailing spacer, e.g. 700 / (3*2+1) = 100 px for
			// three columns.
			int columnWidth = this.columnWidth / ((columns.Count * 2) + 1);
			
			htmlCode += "<tr>";
			foreach(Column c in columns)
			{
				// A zero total gives 0 instead of dividing by zero. For example, values 10, 20 and
				// 70 with ColumnHeight 200 give the first column 0.2, printed as 20% and drawn 40
				// px tall.
				HTMLPercent = totalValue == 0 ? 0 : c.ColumnData / totalValue;
				colPercent = HTMLPercent * 100;
				// Math.Round without a mode rounds halves to even, so 12.5 becomes 12.
				colPercent = Convert.ToInt32(Math.Round(colPercent));
				
				colHeight = HTMLPercent;

				colHeight = Convert.ToInt32(Math.Round(colHeight * ColumnHeight));
				
				// Only the first spacer cell draws a left border, forming the vertical axis; every
				// cell draws the bottom border that serves as the baseline, and cells are
				// ColumnHeight - 20 tall so the label row below has 20 px.
				if(i == 0)
				{
					htmlCode += "<td height='" + (ColumnHeight - 20) + "' width='" + columnWidth.ToString() + "' style='border-bottom:2px solid #000000; border-left:2px solid #000000;'>&nbsp;</td>";					
				}
				else
				{
					htmlCode += "<td height='" + (ColumnHeight - 20) + "' width='" + columnWidth.ToString() + "' style='border-bottom:2px solid #000000;'>&nbsp;</td>";
				}

				// The bar sits at the bottom of its cell, and min-height keeps a zero or tiny
				// share tall enough to show its percentage text.
				htmlCode += "<td height='" + (ColumnHeight - 20) + "' width='" + columnWidth.ToString() + "' align='left' valign='bottom' style='border-bottom:2px solid #000000;'><div style='text-align:center; width:" + columnWidth.ToString() + "px; height:" + colHeight.ToString() + "px; background-color:" + System.Drawing.ColorTranslator.ToHtml(c.ColumnColor) + "; min-height:17px; border:2px solid " + System.Drawing.ColorTranslator.ToHtml(c.BorderColor) + ";'>" + colPercent.ToString() + "%</div></td>";
				
				i++;
			}
			// Trailing spacer cell, accounted for by the +1 in the per-cell width.
			htmlCode += "<td height='" + (ColumnHeight - 20) + "' width='" + columnWidth.ToString() + "' style='border-bottom:2px solid #000000;'>&nbsp;</td>";
			
			htmlCode += "</tr>\n";
			
			htmlCode += "<tr>";
			// Pairs cells with the bar row: a blank cell under each spacer and the column name
			// under each bar.
			foreach(Column c in columns)
			{
				htmlCode += "<td height='20' align='left' valign='middle'>&nbsp;</td>";
				htmlCode += "<td height='20' align='left' valign='middle'>" + c.ColumnName + "</td>";
			}
			htmlCode += "</tr>\n";
			
			htmlCode += "</table>";

            return htmlCode;
        }
    }
}
