using Infragistics.UltraGauge.Resources;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Specifies how an image is displayed
	/// </summary>
	public enum ImageFit
	{
		/// <summary>
		/// repeat the image
		/// </summary>
		Tile, 
		/// <summary>
		/// stretch or shrink the image to fit
		/// </summary>
		Stretch,
		/// <summary>
		/// display the image at its normal size, in the middle of the specified area
		/// </summary>
		Center
	}
}
