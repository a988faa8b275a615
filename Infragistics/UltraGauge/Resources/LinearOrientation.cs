using Infragistics.UltraGauge.Resources;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// An enumeration specifying linear orientation.
	/// </summary>
	public enum LinearOrientation
	{
		/// <summary>
		/// specifies horizontal orientation
		/// </summary>
		Horizontal,
		/// <summary>
		/// specifies vertical orientation
		/// </summary>
		Vertical
	}
}
