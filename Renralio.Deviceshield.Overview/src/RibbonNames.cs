/*
 * Constant names for the dashboard ribbon tab, its wizard and service groups, and the UI site keys
 * used for the wizard and email ribbon tools.
 */
using System;

namespace Renralio.Deviceshield.Overview
{
    /// <summary>
    /// Used to store the ribbon strings.
    /// </summary>
    public class RibbonNames
    {
        public const String tabName = "Dashboard";

        public const String wizardGroupName = "Wizards";
        public const String wizardRibbonUISite = "wizardRibbonTools";

        public const String emailGroupName = "DeviceShield System Service";
        public const String emailRibbonUISite = "emailRibbonTools";
    }
}
