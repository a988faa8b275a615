namespace Infragistics.UltraGauge.Resources
{
 	/// <summary>
	/// classes implementing this interface return the associated Axis.
	/// </summary>
	public interface IHaveAxis
	{
	
			#region Methods
				#region Public Methods
					/// <summary>
					/// Returns the associated axis for this object.
					/// </summary>
				Axis GetAxis();
				#endregion				Public

			#endregion				Methods
 	}
}
