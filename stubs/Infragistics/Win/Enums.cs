// Stands in for the Infragistics WinForms controls (Infragistics.Win): the shared enumerations.
namespace Infragistics.Win
{
    /// <summary>A boolean that may be left to the control's default.</summary>
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    /// <summary>Background gradient of an appearance.</summary>
    public enum GradientStyle
    {
        Default,
        Vertical,
        HorizontalBump
    }

    /// <summary>Border drawn around a part.</summary>
    public enum UIElementBorderStyle
    {
        Default,
        None,
        Solid
    }

    /// <summary>Look of a button.</summary>
    public enum UIElementButtonStyle
    {
        Default,
        VisualStudio2005Button
    }

    /// <summary>How text that does not fit is cut.</summary>
    public enum TextTrimming
    {
        Default,
        EllipsisCharacter
    }
}
