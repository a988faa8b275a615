// Stands in for the Infragistics WinForms chart (Infragistics.UltraChart.Shared.Events): the event
// raised when the bound data cannot be charted.
using System;
using Infragistics.UltraChart.Shared.Styles;

namespace Infragistics.UltraChart.Shared.Events
{
    /// <summary>Text shown in place of a chart whose data is missing or cannot be drawn.</summary>
    public class ChartDataInvalidEventArgs : EventArgs
    {
        private readonly LabelStyle labelStyle = new LabelStyle();

        public ChartDataInvalidEventArgs(string text)
        {
            this.Text = text;
        }

        public string Text { get; set; }

        public LabelStyle LabelStyle
        {
            get { return this.labelStyle; }
        }
    }

    public delegate void ChartDataInvalidEventHandler(object sender, ChartDataInvalidEventArgs e);
}
