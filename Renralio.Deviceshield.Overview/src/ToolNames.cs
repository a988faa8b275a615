using System;

namespace Renralio.Deviceshield.Overview
{
    /// <summary>
    /// Used to store the tool and group names for the overview screen.
    /// </summary>
    public class ToolNames
    {
        /// <summary>
        /// These are visible captions for the overview screen's tools, so editing one changes the
        /// displayed text.
        /// </summary>
        public const String SetupWizard = "Setup Wizard";
        public const String AlertsWizard = "Alerts Wizard";
        public const String EmailSettings = "Configure Email Settings";
        public const String ConfigureService = "Configure System Service";
    }
}
