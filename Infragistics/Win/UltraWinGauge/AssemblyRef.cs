/*
 * Holds constant strings that name this assembly, its product and its designer assembly, and the
 * class cannot be created.
 */
using System;

namespace Infragistics.Win.UltraWinGauge
{
	#region AssemblyRef Class

	internal class AssemblyRef
	{
		internal const string AssemblyPrefix = "Infragistics";
		private const string AssemblyVersionString	= "Version=11.1.20111.2090" + ", Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		internal const string AssemblyProductString	= AssemblyPrefix + ".Win.UltraWinGauge.v11.1";	

		/// <summary>
		/// Joins the designer assembly name with the version, culture and public key token text to
		/// form a full assembly name.
		/// </summary>
		public const string GaugeDesignDll	= "Infragistics.Win.UltraGauge.v11.1.Design" + ", " + AssemblyVersionString;

        public const string StringsResourceName = "Infragistics.Win.UltraWinGauge.Core.Strings";
        
        
		internal const string BuildConfig	= "Release";
		internal const string BuildSuffix	= "";
		
		#region CTor - Hidden

		/// <summary>
		/// The constructor is private, so no instance is made elsewhere; every member is const.
		/// </summary>
		private AssemblyRef()
		{
		}

		#endregion CTor - Hidden
	}

	#endregion AssemblyRef Class
}
