using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Renralio.HtmlReports;

namespace HtmlReportsExample
{
    /// <summary>
    /// Builds a grid, a column chart and a bar chart from "name=count" pairs given on the command
    /// line (or a few built-in rows), writes them to report.html and prints its path.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                args = new string[] { "USB=30", "CD-ROM=10", "Floppy=20" };
            }

            GridView grid = new GridView();
            grid.RowColor = Color.LightGray;
            grid.AddColumn(150);
            grid.AddColumn(80);
            ColumnChart columnChart = new ColumnChart(700, 200);
            BarChart barChart = new BarChart();

            foreach (string arg in args)
            {
                string[] pair = arg.Split('=');
                int count = int.Parse(pair[1]);
                grid.AddRow(new List<string> { pair[0], count.ToString() });
                columnChart.AddColumn(pair[0], Color.SteelBlue, count, Color.Black);
                barChart.AddRow(pair[0], Color.Orange, count, Color.Black, Color.Black);
            }

            string path = Path.GetFullPath("report.html");
            File.WriteAllText(path, "<html><body>\n" + grid.GenerateHtmlCode() + columnChart.GenerateHtmlCode()
                + "\n<div style='width:400px; height:200px;'>\n" + barChart.GenerateHtmlCode() + "</div>\n</body></html>\n");
            Console.WriteLine(path);
        }
    }
}
