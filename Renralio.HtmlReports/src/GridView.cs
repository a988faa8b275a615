/*
 * Renders a table from a list of column widths and rows of cell strings, with alternating row
 * styling. AddColumn and AddRow fill two separate lists. GenerateHtmlCode walks each row against
 * the column list, so the number of columns, not a row's length, sets how many cells every row
 * gets. Colors, font size and row height come from either constructor and can be replaced through
 * write-only properties before generation.
 */
using System;
using System.Drawing;
using System.Collections.Generic;


namespace Renralio.HtmlReports
{
    public class GridView
    {
    	Color borderColor;
    	Color rowColor;
    	Color fontColor;
    	Color altFontColor;
    	int fontSize;
    	int rowHeight;
    	
    	/// <summary>
    	/// Each entry is one column's pixel width; its position matches the index into each row's
    	/// values.
    	/// </summary>
    	List<int> columns = new List<int>();
    	List<List<string>> rows = new List<List<string>>();
    	
        public GridView(Color borderColor, Color rowColor, int fontSize, int rowHeight, Color fontColor, Color altFontColor)
        {
            this.borderColor = borderColor;
            this.rowColor = rowColor;
            this.fontSize = fontSize;
            this.rowHeight = rowHeight;
            this.fontColor = fontColor;
            this.altFontColor = altFontColor;
        }
        
        public GridView()
        {
        	borderColor = Color.Black;
        	rowColor = Color.White;
        	fontSize = 10;
        	rowHeight = 20;
        	fontColor = Color.Black;
        	altFontColor = Color.Black;        	
        }
        
        public Color FontColor
        {
        	set
        	{
        		fontColor = value;
        	}
        	
        }
        
        public Color AltFontColor
        {
        	set
        	{
        		altFontColor = value;
        	}
        }
        
        public Color BorderColor
        {
        	set
        	{
        		borderColor = value;
        	}
        }
        
        public Color RowColor
        {
        	set
        	{
        		rowColor = value;
        	}
        }

        public int FontSize
        {
        	set
        	{
        		fontSize = value;
        	}
        }
        
        public int RowHeight
        {
        	set
        	{
        		rowHeight = value;
        	}
        }
        
		public void AddColumn(int columnWidth)
		{
			this.columns.Add(columnWidth);
		}        

        public void AddRow(List<string> rowValues)
        {
			this.rows.Add(rowValues);
        }

        public string GenerateHtmlCode()
		{
			int i;
			string htmlCode = "";
			Color currColor, currFont;

			// With no rows or no columns, generation throws instead of returning an empty table.
			if(rows.Count > 0 && columns.Count > 0)
			{
				htmlCode += "<table border='1' bordercolor='" + System.Drawing.ColorTranslator.ToHtml(borderColor) + "' cellpadding='0' cellspacing='0' style='font-size:" + this.fontSize.ToString() + "px; border-collapse:collapse;'>\n";

				i = 0;
				foreach(List<string> r in rows)
                {
					int j = 0;
					
					currColor = rowColor;
					currFont = fontColor;
					// Even indexes (the first, third and later alternate rows) get a white
					// background and altFontColor, and odd ones get rowColor and fontColor; with
					// the parameterless constructor's values both kinds look the same.
					if(i % 2 == 0)
					{
						currColor = Color.White;
						currFont = altFontColor;
					}
				
					htmlCode += "<tr bgcolor='" + System.Drawing.ColorTranslator.ToHtml(currColor) + "' style='color:" + System.Drawing.ColorTranslator.ToHtml(currFont) + ";'>";
					foreach(int t in columns)
					{
						htmlCode += "<td width='" + t.ToString() + "' height='" + rowHeight.ToString() + "' align='left' valign='top' style='padding:2px;'>";
				
						// Short rows are padded with &nbsp; so each row has one cell per column,
						// and values past the last column are not written.
						if(j < r.Count)
						{
							htmlCode += r[j];
						}
						else
						{
							htmlCode += "&nbsp;";
						}

						htmlCode += "</td>";
						j++;
					}
					htmlCode += "</tr>\n";
					i++;
				}
				htmlCode += "</table>\n";
			}
			else
			{
				throw new Exception("You must specify at least one row and one column");
			}
			
			return htmlCode;
		}
    }
}
