using Infragistics.UltraGauge.Resources;

namespace Infragistics.UltraGauge.Resources
{
	#region RadialLabelOrientation enum
	/// <summary>
	/// An enumeration specifying an orientation.
	/// </summary>
	public enum RadialLabelOrientation
	{
		/// <summary>Text is horizontal</summary>
		Horizontal,
		/// <summary>Text is angled</summary>
		Angular,
		/// <summary>Text points outward</summary>
		Outward
	}
	#endregion				RadialLabelOrientation enum
}
