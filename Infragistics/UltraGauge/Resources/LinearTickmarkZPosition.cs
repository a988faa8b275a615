using System.Resources;

namespace Infragistics.UltraGauge.Resources
{
	#region LinearTickmarkZPosition enum
	/// <summary>
	/// An enumeration specifying the order of linear tickmarks
	/// </summary>
	/// <remarks>
	/// <p class="body">
	/// When two tickmarks overlay each other, the one with the higher z order will be drawn on top of 
	/// the one with the lower z order. This will also affect the order of the tickmarks in the tabbing order.
	/// </p>
	/// <seealso cref="LinearTickmark.ZPosition"/>
	/// </remarks>
	public enum LinearTickmarkZPosition
	{
		/// <summary>
		/// Causes the tickmark to appear above markers.
		/// </summary>
		AboveMarkers,
		/// <summary>
		/// Causes the tickmark to appear below markers.
		/// </summary>
		BelowMarkers
	}
	#endregion				LinearTickmarkZPosition enum
}
