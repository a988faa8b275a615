// Stands in for the WizardBase wizard control (third-party): the arguments and delegates of the
// wizard's Back and Next button events.
using System;

namespace WizardBase
{
    /// <summary>
    /// Handles the Back button (and is the base of the Next button's handler arguments).
    /// </summary>
    public delegate void WizardClickEventHandler(WizardControl sender, WizardClickEventArgs args);

    /// <summary>
    /// Handles the Next button.
    /// </summary>
    public delegate void WizardNextButtonClickEventHandler(WizardControl sender, WizardNextButtonClickEventArgs args);

    /// <summary>
    /// Arguments of a Back or Next click; Cancel keeps the wizard on its current step.
    /// </summary>
    public class WizardClickEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// Arguments of a Next click; NextStepIndex names the step to go to, -1 meaning the next one.
    /// </summary>
    public class WizardNextButtonClickEventArgs : WizardClickEventArgs
    {
        public int NextStepIndex { get; set; } = -1;
    }
}
