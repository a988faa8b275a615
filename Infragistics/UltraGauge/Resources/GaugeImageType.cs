namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// The type to be used for the cache data for images associated with the gauge.
	/// </summary>
	public enum GaugeImageType
	{
		/// <summary>
		/// PNG image
		/// </summary>
		Png,
		/// <summary>
		/// JPG image
		/// </summary>
		Jpg, 
		/// <summary>
		/// BMP image
		/// </summary>
		Bmp, 
		/// <summary>
		/// GIF image
		/// </summary>
		Gif
	}
}
