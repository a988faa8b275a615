/*
 * Holds constants naming assemblies; both design-time names share one version, culture and public
 * key token suffix.
 */
using System;

namespace Infragistics.Win.UltraWinChart 
{
    internal class AssemblyRef
    {
        internal const string BuildConfigString = "";
        internal const string AssemblyTitlePrefix = "Infragistics";

        #region Assembly Version Constants
        private const string AssemblyVersionString = "Version=8.1.20081.2058, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
        #endregion // Assembly Version Constants

        /// <summary>
        /// Each design name is a full assembly display name, so the suffix must follow a comma and
        /// a space.
        /// </summary>
        public const string CommonDesignDll = "Infragistics.WebUI.Design.v8.1, " + AssemblyVersionString;

        public const string ChartDesignDll = "Infragistics.Win.UltraChart.v8.1.Design, " + AssemblyVersionString;
    }
}
