using System.Drawing.Design;
using System.Windows.Forms.Design;
using Infragistics.UltraGauge.Resources;

namespace Infragistics.UltraGauge.Resources
{
	#region RangeEventHandler
		/// <summary>
		/// Represents the method that will handle a range event of the GaugeComponent. 
		/// </summary>
	public delegate void RangeEventHandler(object sender, RangeEventArgs e);
	#endregion			RangeEventHandler
}
