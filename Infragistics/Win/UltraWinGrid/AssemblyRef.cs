/*
 * Holds constant strings naming the grid assembly, its design-time companion assemblies and its
 * embedded string resources. Code elsewhere can then refer to them by fixed names. The class has
 * no methods or state beyond these constants and one static array.
 */
using System;
using System.Reflection;

namespace Infragistics.Win.UltraWinGrid
{
	#region AssemblyRef Class

    internal class AssemblyRef
    {
        private const string AssemblyPrefix = "Infragistics";

        /// <summary>
        /// This is a full strong name. Changing the version, culture or key token gives a different
        /// assembly identity.
        /// </summary>
        public const string Design = "Infragistics.Win.v8.1.Design, Version=8.1.20081.2058, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

        public const string FormulaBuilderDesign = "Infragistics.Win.UltraWinCalcManager.v8.1.FormulaBuilder, Version=8.1.20081.2058, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		internal const string BinderAssemblyName = "Infragistics.Win.UltraWinGrid.v8.1";
		
        /// <summary>
        /// Same value as BinderAssemblyName.
        /// </summary>
        internal const string AssemblyName = "Infragistics.Win.UltraWinGrid.v8.1";
		
		internal const string AssemblyProduct = "Infragistics.Win.UltraWinGrid";
		
		internal const string AssemblyDescriptionBase = "Infragistics UltraGrid control class library";
		
		internal const string Configuration = "Release";
		
		internal const string ProductTitleSuffix = "";

        /// <summary>
        /// Arrays cannot be const, so this is static readonly and set once when the class is first
        /// used.
        /// </summary>
        internal static readonly string[] AllowedAssemblyPrefixes = new string[] { "Infragistics" };

        /*
         * Resource Files
         */

        public const string BaseResourceName = "Infragistics.Win.UltraWinGrid.strings";
    }
	#endregion //AssemblyRef Class
}
