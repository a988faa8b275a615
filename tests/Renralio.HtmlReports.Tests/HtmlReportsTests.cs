/*
 * Renders the HTML report builders to strings and checks the markup with substring and regex
 * matches. The grid tests cover column widths, padding of short rows, alternating row colours and
 * the exceptions thrown when rows or columns are missing. The chart tests trace values into pixel
 * heights, percent labels and bar widths. Each test builds its own objects, so no state carries
 * between them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using Renralio.HtmlReports;
using Xunit;

namespace Renralio.HtmlReports.Tests
{
    public class HtmlReportsTests
    {
        [Fact]
        public void GridViewRendersItsRowsAndColumnWidths()
        {
            GridView grid = new GridView();
            grid.AddColumn(120);
            grid.AddColumn(60);
            grid.AddRow(new List<string> { "jsmith", "42" });
            // This row has one value for two columns, and the test expects the missing cell to be
            // filled with a non-breaking space.
            grid.AddRow(new List<string> { "only one value" });

            string html = grid.GenerateHtmlCode();

            // Exactly two matches means each added row yields one table row and no other row is
            // emitted.
            Assert.Equal(2, Regex.Matches(html, "<tr").Count);
            Assert.Contains("<td width='120' height='20' align='left' valign='top' style='padding:2px;'>jsmith</td>", html);
            Assert.Contains("<td width='60' height='20' align='left' valign='top' style='padding:2px;'>42</td>", html);
            Assert.Contains("&nbsp;</td>", html);
        }

        [Fact]
        public void GridViewAlternatesRowColours()
        {
            GridView grid = new GridView();
            grid.RowColor = Color.Red;
            grid.FontColor = Color.Blue;
            grid.AltFontColor = Color.Green;
            grid.AddColumn(10);
            grid.AddRow(new List<string> { "a" });
            grid.AddRow(new List<string> { "b" });

            MatchCollection rows = Regex.Matches(grid.GenerateHtmlCode(), "<tr bgcolor='([^']*)' style='color:([^;]*);'>");

            // The first row takes a White background with AltFontColor and the second takes
            // RowColor with FontColor, and each colour is written by its name, so Color.Red
            // appears as "Red".
            Assert.Equal("White", rows[0].Groups[1].Value);
            Assert.Equal("Green", rows[0].Groups[2].Value);
            Assert.Equal("Red", rows[1].Groups[1].Value);
            Assert.Equal("Blue", rows[1].Groups[2].Value);
        }

        [Fact]
        public void GridViewThrowsWithoutRowsOrColumns()
        {
            GridView noRows = new GridView();
            noRows.AddColumn(10);
            GridView noColumns = new GridView();
            noColumns.AddRow(new List<string> { "a" });

            // Assert.Throws matches only the exact type, so each missing part must raise a plain
            // Exception and not a subclass.
            Assert.Throws<Exception>(() => noRows.GenerateHtmlCode());
            Assert.Throws<Exception>(() => noColumns.GenerateHtmlCode());
        }

        [Fact]
        public void ColumnChartTurnsValuesIntoHeightsAndPercentLabels()
        {
            ColumnChart chart = new ColumnChart(700, 200);
            chart.AddColumn("USB", Color.Blue, 25, Color.Black);
            chart.AddColumn("CD", Color.Blue, 75, Color.Black);

            string html = chart.GenerateHtmlCode();

            // Heights are shares of the column total scaled to the chart height: 25 and 75 sum to
            // 100, so with a height of 200 they give 25% of 200 = 50px and 75% of 200 = 150px.
            Assert.Contains("height:50px;", html);
            Assert.Contains("height:150px;", html);
            Assert.Contains(">25%</div>", html);
            Assert.Contains(">75%</div>", html);
            Assert.Contains(">USB</td>", html);
            Assert.Contains(" width='140' ", html);
            // Rendering twice gives the same string, so GenerateHtmlCode does not accumulate
            // markup between calls.
            Assert.Equal(html, chart.GenerateHtmlCode());
            Assert.Equal(700, chart.ColumnWidth);
        }

        [Fact]
        public void ColumnChartRoundsLabelsToWholePercents()
        {
            ColumnChart chart = new ColumnChart(700, 300);
            chart.AddColumn("a", Color.Blue, 1, Color.Black);
            chart.AddColumn("b", Color.Blue, 2, Color.Black);

            string html = chart.GenerateHtmlCode();

            // Labels are rounded: 1/3 = 33.3% gives 33 and 2/3 = 66.7% gives 67.
            Assert.Contains(">33%</div>", html);
            Assert.Contains(">67%</div>", html);

            ColumnChart zeros = new ColumnChart(700, 300);
            zeros.AddColumn("a", Color.Blue, 0, Color.Black);
            // A lone zero makes the total zero, yet the column still renders with a height of 0px
            // instead of failing.
            Assert.Contains("height:0px;", zeros.GenerateHtmlCode());
        }

        [Fact]
        public void BarChartTurnsValuesIntoTruncatedShares()
        {
            BarChart chart = new BarChart();
            chart.AddRow("USB", Color.Blue, 1, Color.Black, Color.Black);
            chart.AddRow("CD", Color.Blue, 2, Color.Black, Color.Black);
            chart.AddRow("Floppy", Color.Blue, 0, Color.Black, Color.Black);

            string html = chart.GenerateHtmlCode();

            // Bar widths are truncated shares of the total 3, so 1 gives 33% and 2 gives 66%, not
            // 67%, and the zero row still gets a width of 1%.
            Assert.Contains("width:33%; background-color", html);
            Assert.Contains("width:66%; background-color", html);
            Assert.Contains("width:1%; background-color", html);
            Assert.Contains("height:26%;", html);

            BarChart zeros = new BarChart();
            zeros.AddRow("USB", Color.Blue, 0, Color.Black, Color.Black);
            // Even when every value is zero, the bar width comes out as 1%.
            Assert.Contains("width:1%; background-color", zeros.GenerateHtmlCode());
        }
    }
}
