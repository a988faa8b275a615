namespace Infragistics.UltraGauge.Resources
{
	#region MarkerEventHandler
	/// <summary>
	/// Represents the method that will handle a marker event of the GaugeComponent. 
	/// </summary>
	public delegate void MarkerEventHandler(object sender, MarkerEventArgs e);
	#endregion			MarkerEventHandler
}
