using Infragistics.UltraGauge.Resources;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// Internal UltraGauge event used to handle the situation when an item is added to the gauges collection.
	/// </summary>
	internal delegate void GaugeCollectionItemAddedEventHandler(object sender, GaugeCollectionItemAddedEventArgs e);
}
