using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Infragistics.UltraGauge.Resources;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Object that represents an event raised by GaugePrimitive.
	/// </summary>
	public delegate void GaugePrimitiveMouseEventHandler(object sender, GaugePrimitiveMouseEventArgs e);
}
