using System.Drawing.Design;
using System.Windows.Forms.Design;
using Infragistics.UltraGauge.Resources;

namespace Infragistics.UltraGauge.Resources
{
	#region RenderLabelEventHandler
		/// <summary>
		/// Represents the method that will handle the RenderLabel event of the GaugeComponent. 
		/// </summary>
	public delegate void RenderLabelEventHandler(object sender, RenderLabelEventArgs e);
	#endregion			RenderLabelEventHandler
}
