using System.Drawing;

namespace Renralio.HtmlReports
{
	/// <summary>
	/// One bar of a BarChart. Number holds the raw number passed to AddRow. The chart converts it
	/// to a share of the total when it generates HTML.
	/// </summary>
	class ChartRow
	{
		private Color borderColor;
		private string name;
		private Color fontColor;
		private int number;
		private Color color;
		
		/// <summary>
		/// All values are fixed at construction, since there are no setters.
		/// </summary>
		public ChartRow(string name, Color color, int number, Color fontColor, Color borderColor)
		{
			this.name = name;
			this.color = color;
			this.number = number;
			this.fontColor = fontColor;
			this.borderColor = borderColor;
		}
		
		public Color BorderColor
		{
			get
			{
				return borderColor;
			}
		}
		
		public Color FontColor
		{
			get
			{
				return fontColor;
			}
		}
		
		public string Name
		{
			get
			{
				return name;
			}
		}
		
		public int Number
		{
			get
			{
				return number;
			}
		}
		
		public Color Color
		{
			get
			{
				return color;
			}
		}
	}
}
