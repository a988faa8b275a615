using System;
using System.Xml;

namespace Infragistics.Win.UltraWinGauge
{
	#region PersistenceMode enum

	/// <summary>
	/// Summary description for PersistenceMode.
	/// </summary>
	public enum PersistenceMode
	{
		/// <summary>
		/// Indicates that the column property will be persisted as an attribute of the column element
		/// </summary>
		Attribute,

		/// <summary>
		/// Indicates that the column property will be persisted as its own element within the column element.
		/// </summary>
		InnerProperty,
	}
	#endregion PersistenceMode enum

	#region PresetType enum

	/// <summary>
	/// Enumeration to indicate that the preset is a composite structure. This will be used internally so that we can return the appropriate type of preset information.
	/// </summary>
	[ Flags() ]
	public enum PresetType
	{
		/// <summary>Preset storage will only contain the appearance values. Behavior properties will not be stored in the settings file.</summary>
		Appearance					= 1,
		/// <summary>Preset storage will only contain the behavior values. Appearance properties will not be stored in the settings file.</summary>
		Behavior					= 2,
		/// <summary>Preset storage will contain both appearance and behavior values.</summary>
		All							= -1,
	}

	#endregion PresetType enum

    #region ISupportPresetSerialization interface

	/// <summary>
	/// Interface used by the various items in the UltraWinGauge that support
	/// serialization of presets to/from the PresetsSettings object via the
	/// ReadPresetSettings and WritePresetSettings methods.
	/// </summary>
	public interface ISupportPresetSerialization
	{
		/// <summary>
		/// Returns a preset serialization filter document.
		/// </summary>
		System.Xml.XmlDocument FilterDocument { get; }
	}

	#endregion ISupportPresetSerialization interface
}
