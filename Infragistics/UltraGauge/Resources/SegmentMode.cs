namespace Infragistics.UltraGauge.Resources
{
	#region SegmentMode enum

	/// <summary>
	/// An enumeration specifying the number of segments in the value indicator
	/// </summary>
	public enum SegmentMode
	{
		/// <summary>
		/// specifies seven segments 
		/// </summary>
		SevenSegment,
		/// <summary>
		/// specifies fourteen segments
		/// </summary>
		FourteenSegment
	}
	#endregion			SegmentMode enum
}
