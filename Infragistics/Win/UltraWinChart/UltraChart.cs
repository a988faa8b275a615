/*
 * Part of a Windows Forms chart control that exposes per-chart-type appearance objects, the line
 * smoothing setting and the keys for its events. The two 3D spline appearances live in fixed slots
 * of the shared chartTypeAppearance collection, so each property's getter, setter, ShouldSerialize
 * and Reset methods all reach the same index. A change that affects drawing ends by invalidating
 * cached layers. The event keys are plain objects, told apart only by reference.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Windows.Forms;
// disable csharp compiler warning #0618: avoid warning for System.Drawing.Color.Name
#pragma warning disable 0618
using System.Xml.Serialization;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Layout.Presets;
using Infragistics.UltraChart.Resources;
using Infragistics.Shared.Serialization;
using Infragistics.UltraChart.Resources.Appearance;

namespace Infragistics.Win.UltraWinChart
{
	#region UltraChart
    public partial class UltraChart
		:
		UserControl
		,ISupportInitialize
		,IChartComponent
		,ISupportPresetSerialization
		,IUltraLicensedComponent
	{
        #region ChartTypeAppearance Object Properties


        /// <summary>
        /// Gets/Sets the reference to the chart appearance object that controls the overall look and feel of a chart. Controls the look of the chart when the bSplineAreaChart3D property value is selected.
        /// </summary>
        [LocalizedDescription("SR_SplineAreaChart3D")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty)]
        public Infragistics.UltraChart.Resources.Appearance.SplineAreaChart3DAppearance SplineAreaChart3D
        {
            get
            {
                // Slot 50 holds this appearance; the cast throws if an object of another type was
                // stored there.
                return ((SplineAreaChart3DAppearance)chartTypeAppearance[50]);
            }
            set
            {
                // Assigning null installs a fresh default appearance tied to this chart, so this
                // setter never leaves the slot null.
                if (value == null)
                    value = new SplineAreaChart3DAppearance(this);

                this.chartTypeAppearance[50] = value;
                // The stored object, which may be the new default, is bound to this chart before
                // the layer-level cache is invalidated.
                chartTypeAppearance[50].SetComponent(this);
                ((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeSplineAreaChart3D()
        {
            // By the ShouldSerializeX naming convention, the designer writes SplineAreaChart3D
            // only when the appearance itself reports that it should be serialized.
            return this.SplineAreaChart3D.ShouldSerialize();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual void ResetSplineAreaChart3D()
        {
            // The designer finds this method by name for its Reset command; it resets the existing
            // object in place rather than replacing it.
            SplineAreaChart3D.Reset();
        }


        /// <summary>
        /// Gets/Sets the reference to the chart appearance object that controls the overall look and feel of a chart. Controls the look of the chart when the bSplineChart3D property value is selected.
        /// </summary>
        [LocalizedDescription("SR_SplineChart3D")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [TypeConverter(typeof(ExpandableObjectConverter)), PersistenceMode(PersistenceMode.InnerProperty)]
        public Infragistics.UltraChart.Resources.Appearance.SplineChart3DAppearance SplineChart3D
        {
            get
            {
                // Slot 49 sits next to the area variant in 50; a wrong index here would fail the
                // cast or return the other chart's settings.
                return ((SplineChart3DAppearance)chartTypeAppearance[49]);
            }
            set
            {
                if (value == null)
                    value = new SplineChart3DAppearance(this);

                // The same null-to-default rule as SplineAreaChart3D, applied to slot 49.
                this.chartTypeAppearance[49] = value;
                chartTypeAppearance[49].SetComponent( this );
                ((IChartComponent)this).Invalidate(Infragistics.UltraChart.Shared.Styles.CacheLevel.LayerLevelCache);
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        protected virtual bool ShouldSerializeSplineChart3D()
        {
            // Mirrors ShouldSerializeSplineAreaChart3D for slot 49; the designer pairs it with the
            // property by name.
            return this.SplineChart3D.ShouldSerialize();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public virtual void ResetSplineChart3D()
        {
            SplineChart3D.Reset();
        }
        #endregion //ChartTypeAppearance Object Properties

		#region SmoothingMode
		/// <summary>
		/// Controls the rendering of lines and curves, including curved text.
		/// </summary>
		[DefaultValue(SmoothingMode.AntiAlias),LocalizedDescription("SR_20063_19")]
		public virtual SmoothingMode SmoothingMode 
		{
			get
			{				
				return _SmoothingMode;
			}
			set
			{				
				// There is no equality check, so setting the same value still invalidates the
				// layers.
				_SmoothingMode = value;
                // Layers are invalidated after the value is stored, so rebuilt layers read the new
                // mode.
                this.InvalidateLayers();
			}
		}
		#endregion //SmoothingMode


		#region Event Handlers

		/// <summary>
		/// Each key is a distinct object, so only reference identity tells the events apart; the
		/// names carry no meaning at run time.
		/// </summary>
		static readonly object EVENT_INVALIDDATARECEIVED    = new object();
		static readonly object EVENT_CHARTDATACLICKED       = new object();
		static readonly object EVENT_CHARTDATADOUBLECLICKED = new object();
		static readonly object EVENT_SCROLLING              = new object();
		static readonly object EVENT_SCALING                = new object();
		static readonly object EVENT_DRILLEDDOWN            = new object();
		static readonly object EVENT_DATAITEMOVER           = new object();
		static readonly object EVENT_DATAITEMOUT            = new object();
		static readonly object EVENT_CHART3DTRANSFORMED     = new object();
		static readonly object EVENT_INTERPOLATEVALUES      = new object();
		static readonly object EVENT_CHARTTYPECHANGED       = new object();
		static readonly object EVENT_FILLSCENEGRAPH         = new object();
		/// <summary>
		/// The keys are static, so every chart instance shares them; a new event needs its own new
		/// object here.
		/// </summary>
		static readonly object EVENT_UPDATED				= new object();

		#endregion //Event Handlers
	}
	#endregion //UltraChart
}
