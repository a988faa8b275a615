namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// An enumeration specifying a direction.
	/// </summary>
	public enum Direction { Left, Right, Upward, Downward}
}
