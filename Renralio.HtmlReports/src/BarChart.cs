/*
 * Builds a horizontal bar chart as a string of floated div elements sized in percentages. AddRow
 * stores each ChartRow and adds its number to a running total. GenerateHtmlCode later divides each
 * row's number by that total, so each bar's width is its share of the sum of every row added so
 * far. LabelWidthPercentage and RowSpacingPercentage are read only at generation time, so they can
 * be set before or after adding rows.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace Renralio.HtmlReports
{
	/// <summary>
	/// Generates HTML report with a bar chart of various data
	/// </summary>
	public class BarChart
	{
		List<ChartRow> rows = new List<ChartRow>();
		/// <summary>
		/// Sum of every number passed to AddRow, and the denominator for each bar's percentage;
		/// nothing resets it.
		/// </summary>
		int baseNumber;
		/// <summary>
		/// Share of the container width given to the label column; the bar area gets what remains
		/// minus a 5% gap.
		/// </summary>
		int labelWidthPercentage = 33;
		/// <summary>
		/// Height, in percent of the container, of each empty spacer strip: one above the first bar
		/// and one below each bar.
		/// </summary>
		int rowSpacingPercentage = 5;
		
		public BarChart ()
		{
		}
		
		public void AddRow(string name, Color color, int number, Color fontColor, Color borderColor)
		{
			baseNumber += number;
			rows.Add(new ChartRow(name, color, number, fontColor, borderColor));
		}
		
		public int LabelWidthPercentage
		{
			get
			{
				return labelWidthPercentage;
			}
			set
			{
				labelWidthPercentage = value;
			}
		}
		
		public int RowSpacingPercentage
		{
			get
			{
				return rowSpacingPercentage;
			}
			set
			{
				rowSpacingPercentage = value;
			}
		}
		
		public string GenerateHtmlCode()
		{
			int i = 1;
			string htmlCode = "";
			
			// With n rows there are n+1 spacer strips, e.g. 3 rows at 5% use 20%, leaving 80% and
			// 26% per bar after integer division; with no rows, dividing by rows.Count throws
			// DivideByZeroException.
			int spacingHeight = this.rowSpacingPercentage * (rows.Count + 1);
			int restHeight = 100 - spacingHeight;
			int height = restHeight / rows.Count;
			
			// The default 33% labels leave 100 - 33 - 5 = 62% for bars, and each bar's inner div
			// width is a percentage of this area.
			int barWidth = 100 - this.labelWidthPercentage - 5;
			
			int percentWidth;
			
			// Top spacer strip: an empty label cell and an empty bar cell whose left border starts
			// the vertical axis line.
			htmlCode += "<div style='width:" + this.labelWidthPercentage.ToString() + "%; height:" + this.rowSpacingPercentage.ToString() + "%; float:left; position:relative; text-align:center;'></div><div style='width:" + barWidth.ToString() + "%; height:" + this.rowSpacingPercentage.ToString() + "%; float:right; border-left:2px solid black; position:relative;'></div>\n";
			htmlCode += "<div style='clear:both;'></div>\n";
			
			foreach(ChartRow r in this.rows)
			{
				// Integer arithmetic, so shares truncate: 1 of 3 gives 33 (all of a zero total, 0).
				// A result of 0 is raised to 1 so the bar still shows, and min-width keeps its label
				// readable.
				percentWidth = this.baseNumber == 0 ? 0 : r.Number * 100 / this.baseNumber;
				if(percentWidth == 0)
					percentWidth = 1;
				
				// The inner div is percentWidth of the bar area and prints the same percentage as
				// its text.
				htmlCode += "<div style='width:" + this.labelWidthPercentage.ToString() + "%; height:" + height.ToString() + "%; float:left; position:relative; text-align:center;'>" + r.Name + "</div><div style='width:" + barWidth.ToString() + "%; height:" + height.ToString() + "%; float:right; border-left:2px solid black; position:relative;'><div style='text-align:center; height:100%; width:" + percentWidth.ToString() + "%; background-color:" + ColorTranslator.ToHtml(r.Color) + "; border:2px solid " + ColorTranslator.ToHtml(r.BorderColor) + "; color:" + ColorTranslator.ToHtml(r.FontColor) + "; min-width:30px;'>" + percentWidth.ToString() + "%</div></div>\n";
				htmlCode += "<div style='clear:both;'></div>\n";
				
				// After the last bar the spacer also draws a bottom border that closes the axis,
				// and no clearing div follows it.
				if(i == this.rows.Count)
				{
					htmlCode += "<div style='width:" + this.labelWidthPercentage.ToString() + "%; height:" + this.rowSpacingPercentage.ToString() + "%; float:left; position:relative; text-align:center;'></div><div style='width:" + barWidth.ToString() + "%; height:" + this.rowSpacingPercentage.ToString() + "%; float:right; border-left:2px solid black; border-bottom:2px solid black; position:relative;'></div>\n";
				}
				else
				{
					htmlCode += "<div style='width:" + this.labelWidthPercentage.ToString() + "%; height:" + this.rowSpacingPercentage.ToString() + "%; float:left; position:relative; text-align:center;'></div><div style='width:" + barWidth.ToString() + "%; height:" + this.rowSpacingPercentage.ToString() + "%; float:right; border-left:2px solid black; position:relative;'></div>\n";
					htmlCode += "<div style='clear:both;'></div>\n";
				}
				
				i++;
			}
			
			return htmlCode;
		}
	}
}
