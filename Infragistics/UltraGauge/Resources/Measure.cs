using System;

namespace Infragistics.UltraGauge.Resources
{
	
	/// <summary>
	/// An Enum to indicate a type of dimension, e.g. a dimension may be interpreted as an actual dimension or as a percentage of something else
	/// </summary>
	public enum Measure
	{
		/// <summary>
		/// indicates actual dimension is to be used.
		/// </summary>
		Pixels,
		/// <summary>
		/// indicates dimension is to be interpreted as a percentage.
		/// </summary>
		Percent
	}

}
