using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// A common interface for UltraGauge and UltraLinearGauge
	/// </summary>
    public interface IGaugeComponent
    {
		#region Methods
			#region Public Methods
			/// <summary>
			/// Invalidates the control and causes a paint message to be sent to the control.
			/// </summary>
			void Invalidate();
			#endregion						Public
			#region Protected Methods
			/// <summary>
			/// Called when the Gauge needs to redraw a value label.
			/// </summary>
			/// <param name="e">The event data.</param>
			void OnRenderLabel(RenderLabelEventArgs e );
			/// <summary>
			/// Called when the value of a marker has changed.
			/// </summary>
			/// <param name="e">The event data.</param>
			void OnMarkerValueChanged(MarkerEventArgs e);
			#endregion				Protected
		#endregion				Methods
		#region Properties			

		#region Public
		
		/// <summary>The object implementing the <see cref="ISite"/> interface this control is hosted in, if any. </summary>
		ISite Site { get;}

		/// <summary>The <see cref="Rectangle"/> of the gauge.</summary>
		Rectangle Bounds { get;}

		/// <summary>The assembly version of the component.</summary>
		string Version { get;}

		/// <summary>How drawing should be smoothed</summary>
		SmoothingMode SmoothingMode { get;}

		/// <summary>The mode to use to render the text.</summary>
		TextRenderingHint TextRenderingHint { get;}

		/// <summary>Returns the collection of effects for the control.</summary>
		GaugeEffectCollection Effects { get;}

		/// <summary>Returns the collection of gauges for the control.</summary>
		GaugeCollection Gauges { get;}

		/// <summary>Returns the collection of annotations for the control.</summary>
		GaugeAnnotationCollection Annotations { get;}

		#endregion				Public
		#region Protected
		/// <summary>true if the component is in design mode.</summary>
		bool DesignMode { get;	}		
		#endregion				Protected
		#endregion				Properties
    }
}
