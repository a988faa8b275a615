// Stands in for PickerSample, the wrapper over the Active Directory object picker
// (IDsObjectPicker): the options the caller sets on the picker.
using System;

namespace PickerSample
{
    /// <summary>The form of the names in the scopes.</summary>
    public enum adPickerScopeFormat
    {
        NT4
    }

    /// <summary>The places the picker looks in.</summary>
    [Flags]
    public enum adPickerScopeType
    {
        UplevelJoinedDomain = 0x1,
        DownlevelJoinedDomain = 0x2,
        Enterprise = 0x4,
        GlobalCatalog = 0x8,
        ExternalUplevelDomain = 0x10,
        ExternalDownlevelDomain = 0x20,
        UserEnteredUplevelScope = 0x40,
        UserEnteredDownlevelScope = 0x80
    }

    /// <summary>The form of the names returned.</summary>
    public enum adPickerReturnFormat
    {
        SAM,
        DNSName
    }

    /// <summary>The object types offered in down-level (NT4) domains.</summary>
    [Flags]
    public enum adPickerDownlevelFilter
    {
        NT4Users = 0x1,
        NT4Computers = 0x2,
        NT4Groups = 0x4
    }

    /// <summary>The object types offered in up-level (Active Directory) domains.</summary>
    [Flags]
    public enum adPickerUplevelFilter
    {
        Users = 0x1,
        Computers = 0x2,
        GlobalDistributionGroups = 0x4,
        GlobalSecurityGroups = 0x8
    }
}
