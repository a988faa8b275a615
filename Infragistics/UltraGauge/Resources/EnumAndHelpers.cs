namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// An enumeration of the shape of the gauge dial.
	/// </summary>
	public enum DialShape { Elliptical, Rectangular	}

	/// <summary>
	/// An Enum to indicate types of gradient.
	/// </summary>
	public enum Gradient {Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, HorizontalBump, VerticalBump, Circular, Rectangular, Elliptical}
}
