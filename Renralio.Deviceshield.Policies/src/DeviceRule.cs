/*
 * Represents one device-class rule, such as an optical drive or a printer, with its read, write,
 * encryption and status settings and the icons used to show it. Both constructors decode a flag
 * value into fixed capabilities (CanRestrict and CanEncrypt) through the GetCan* helpers. The
 * first constructor starts the rule disabled with every setting off. The second decodes a stored
 * access value into status, read and write. The read and write getters are gated by CanRestrict,
 * so callers see stored permissions only for restrictable devices, and every image property picks
 * a bundled resource by matching the rule's name exactly and returns null for names it does not
 * list.
 */
using System.Data;
using System.Drawing;

namespace Renralio.Deviceshield.Policies
{
    public class DeviceRule : Rule
    {
        /// <summary>
        /// The device key: it selects every icon below by exact, case-sensitive match, so "Palm"
        /// and "PALM" differ, and nothing can change it after construction.
        /// </summary>
        private string name;
        /// <summary>
        /// Stored as given and exposed only through Alias; nothing in this class reads or
        /// interprets it.
        /// </summary>
        private string alias;
        /// <summary>
        /// Capabilities decoded once from the flag value in the constructor; they have no setters,
        /// so they stay fixed for the life of the rule.
        /// </summary>
        private bool canEncrypt;
        private bool canRestrict;

        /// <summary>
        /// Mutable settings; read and write are kept even when CanRestrict is false, but their
        /// getters then report false.
        /// </summary>
        private bool encrypt;
        private RuleStatus status;
        private bool read = false;
        private bool write = false;

        /// <summary>
        /// Builds a rule in its default state: disabled, with read, write and encryption off. Only
        /// the two capability fields come from flags here.
        /// </summary>
        public DeviceRule(string name, string alias, int flags)
        {
            this.name = name;
            this.alias = alias;
            this.status = RuleStatus.Disabled;

            read = false;
            write = false;
            encrypt = false;

            // Flags are decoded the same way in both constructors, so a rule's capabilities do not
            // depend on which constructor built it.
            canEncrypt = (GetCanEncrypt(flags));
            canRestrict = (GetCanRestrict(flags));
        }

        /// <summary>
        /// Builds a rule from stored values: flagValue supplies the capabilities, and the encrypt
        /// argument is taken as given even if CanEncrypt turns out false, since nothing here
        /// reconciles the two.
        /// </summary>
        public DeviceRule(string name, string alias, int accessValue, int flagValue, bool encrypt)
        {
            this.name = name;
            this.alias = alias;

            // Status, read and write all come from the one accessValue, so a change to how the
            // Get* helpers decode it affects all three settings together.
            this.status = GetRuleStatus(accessValue);
            read = GetAllowsRead(accessValue);
            write = GetAllowsWrite(accessValue);
            this.encrypt = encrypt;
            canEncrypt = (GetCanEncrypt(flagValue));
            canRestrict = (GetCanRestrict(flagValue));
        }

        public override string Name
        {
            get { return name; }
        }

        public override bool CanRestrict
        {
            get { return this.canRestrict; }
        }

        /// <summary>
        /// Returns the stored read permission only when the device can be restricted, otherwise
        /// false. The setter stores any value unchecked, so with CanRestrict false, setting
        /// AllowRead = true keeps true in the field while the getter still returns false.
        /// </summary>
        public override bool AllowRead
        {
            get
            {
                return (CanRestrict) ?
                    read : false;
            }
            set
            {
                read = value;
            }
        }

        /// <summary>
        /// Same gating as AllowRead, applied to the write permission.
        /// </summary>
        public override bool AllowWrite
        {
            get
            {
                return (CanRestrict) ?
                    write : false;
            }
            set
            {
                write = value;
            }
        }

        public override bool CanEncrypt
        {
            get { return canEncrypt; }
        }

        /// <summary>
        /// Unlike the read/write pair, this is not gated by CanEncrypt: the getter returns whatever
        /// was last set or passed to the constructor.
        /// </summary>
        public override bool DoEncrypt
        {
            get { return encrypt; }
            set { encrypt = value; }
        }

        /// <summary>
        /// Status has no gate and is independent of the read and write fields; setting one does not
        /// change the others.
        /// </summary>
        public override RuleStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Constant group label shared by every device rule, whatever its name.
        /// </summary>
        public override string Group
        {
            get { return "Device Rules"; }
        }

        public override RuleType RuleType
        {
            get { return RuleType.Device; }
        }

        /// <summary>
        /// Small icon keyed by name. The thirteen names listed here are the full set known to the
        /// image properties, and any other name, including a null name, falls through the switch
        /// and returns null.
        /// </summary>
        public override Image Image16
        {
            get
            {
                switch (name)
                {
                    case "RIM":
                        return Properties.Resources.blackberry16;
                    case "CD_DVD":
                        return Properties.Resources.cddrive16;
                    case "FLOPPY":
                        return Properties.Resources.floppydrive16;
                    case "IPOD":
                        return Properties.Resources.ipod16;
                    case "IPHONE":
                        return Properties.Resources.iphone16;
                    case "MODEM":
                        return Properties.Resources.modem16;
                    case "Palm":
                        return Properties.Resources.palm16;
                    case "PNP_Other":
                        return Properties.Resources.peripherals16;
                    case "IMAGE":
                        return Properties.Resources.camera16;
                    case "TAPEDRIVE":
                        return Properties.Resources.tapedrive16;
                    case "PNP_STORAGE":
                        return Properties.Resources.usbdevice16;
                    case "WCEUSBS":
                        return Properties.Resources.windowsdevice16;
                    case "PRINTER":
                        return Properties.Resources.printer16;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns null for every name; sized icons come only from the Enabled, Disabled and
        /// Restricted variants.
        /// </summary>
        public override Image Image32
        {
            get { return null; }
        }

        /// <summary>
        /// Returns null for every name, like Image32.
        /// </summary>
        public override Image Image96
        {
            get { return null; }
        }

        /// <summary>
        /// Uses the same thirteen names as Image16, so a new device name needs a case here and in
        /// each sibling switch before it gets icons.
        /// </summary>
        public override Image Image16Enabled
        {
            get
            {
                switch (name)
                {
                    case "RIM":
                        return Properties.Resources.blackberry16enabled;
                    case "CD_DVD":
                        return Properties.Resources.cddrive16enabled;
                    case "FLOPPY":
                        return Properties.Resources.floppydrive16enabled;
                    case "IPOD":
                        return Properties.Resources.ipod16enabled;
                    case "IPHONE":
                        return Properties.Resources.iphone16enabled;
                    case "MODEM":
                        return Properties.Resources.modem16enabled;
                    case "Palm":
                        return Properties.Resources.palm16enabled;
                    case "PNP_Other":
                        return Properties.Resources.peripherals16enabled;
                    case "IMAGE":
                        return Properties.Resources.camera16enabled;
                    case "TAPEDRIVE":
                        return Properties.Resources.tapedrive16enabled;
                    case "PNP_STORAGE":
                        return Properties.Resources.usbdevice16enabled;
                    case "WCEUSBS":
                        return Properties.Resources.windowsdevice16enabled;
                    case "PRINTER":
                        return Properties.Resources.printer16enabled;
                }
                return null;
            }
        }

        /// <summary>
        /// Same name list and null fallback as Image16Enabled, at the 32 size.
        /// </summary>
        public override Image Image32Enabled
        {
            get
            {
                switch (name)
                {
                    case "RIM":
                        return Properties.Resources.blackberry32enabled;
                    case "CD_DVD":
                        return Properties.Resources.cddrive32enabled;
                    case "FLOPPY":
                        return Properties.Resources.floppydrive32enabled;
                    case "IPOD":
                        return Properties.Resources.ipod32enabled;
                    case "IPHONE":
                        return Properties.Resources.iphone32enabled;
                    case "MODEM":
                        return Properties.Resources.modem32enabled;
                    case "Palm":
                        return Properties.Resources.palm32enabled;
                    case "PNP_Other":
                        return Properties.Resources.peripherals32enabled;
                    case "IMAGE":
                        return Properties.Resources.camera32enabled;
                    case "TAPEDRIVE":
                        return Properties.Resources.tapedrive32enabled;
                    case "PNP_STORAGE":
                        return Properties.Resources.usbdevice32enabled;
                    case "WCEUSBS":
                        return Properties.Resources.windowsdevice32enabled;
                    case "PRINTER":
                        return Properties.Resources.printer32enabled;
                }
                return null;
            }
        }

        /// <summary>
        /// Same name list and null fallback as Image16Enabled, at the 96 size.
        /// </summary>
        public override Image Image96Enabled
        {
            get
            {
                switch (name)
                {
                    case "RIM":
                        return Properties.Resources.blackberry96enabled;
                    case "CD_DVD":
                        return Properties.Resources.cddrive96enabled;
                    case "FLOPPY":
                        return Properties.Resources.floppydrive96enabled;
                    case "IPOD":
                        return Properties.Resources.ipod96enabled;
                    case "IPHONE":
                        return Properties.Resources.iphone96enabled;
                    case "MODEM":
                        return Properties.Resources.modem96enabled;
                    case "Palm":
                        return Properties.Resources.palm96enabled;
                    case "PNP_Other":
                        return Properties.Resources.peripherals96enabled;
                    case "IMAGE":
                        return Properties.Resources.camera96enabled;
                    case "TAPEDRIVE":
                        return Properties.Resources.tapedrive96enabled;
                    case "PNP_STORAGE":
                        return Properties.Resources.usbdevice96enabled;
                    case "WCEUSBS":
                        return Properties.Resources.windowsdevice96enabled;
                    case "PRINTER":
                        return Properties.Resources.printer96enabled;
                }
                return null;
            }
        }

        /// <summary>
        /// The disabled variants mirror the enabled ones name for name, and unmatched names again
        /// return null.
        /// </summary>
        public override Image Image16Disabled
        {
            get
            {
                switch (name)
                {
                    case "RIM":
                        return Properties.Resources.blackberry16disabled;
                    case "CD_DVD":
                        return Properties.Resources.cddrive16disabled;
                    case "FLOPPY":
                        return Properties.Resources.floppydrive16disabled;
                    case "IPOD":
                        return Properties.Resources.ipod16disabled;
                    case "IPHONE":
                        return Properties.Resources.iphone16disabled;
                    case "MODEM":
                        return Properties.Resources.modem16disabled;
                    case "Palm":
                        return Properties.Resources.palm16disabled;
                    case "PNP_Other":
                        return Properties.Resources.peripherals16disabled;
                    case "IMAGE":
                        return Properties.Resources.camera16disabled;
                    case "TAPEDRIVE":
                        return Properties.Resources.tapedrive16disabled;
                    case "PNP_STORAGE":
                        return Properties.Resources.usbdevice16disabled;
                    case "WCEUSBS":
                        return Properties.Resources.windowsdevice16disabled;
                    case "PRINTER":
                        return Properties.Resources.printer16disabled;
                }
                return null;
            }
        }

        public override Image Image32Disabled
        {
            get
            {
                switch (name)
                {
                    case "RIM":
                        return Properties.Resources.blackberry32disabled;
                    case "CD_DVD":
                        return Properties.Resources.cddrive32disabled;
                    case "FLOPPY":
                        return Properties.Resources.floppydrive32disabled;
                    case "IPOD":
                        return Properties.Resources.ipod32disabled;
                    case "IPHONE":
                        return Properties.Resources.iphone32disabled;
                    case "MODEM":
                        return Properties.Resources.modem32disabled;
                    case "Palm":
                        return Properties.Resources.palm32disabled;
                    case "PNP_Other":
                        return Properties.Resources.peripherals32disabled;
                    case "IMAGE":
                        return Properties.Resources.camera32disabled;
                    case "TAPEDRIVE":
                        return Properties.Resources.tapedrive32disabled;
                    case "PNP_STORAGE":
                        return Properties.Resources.usbdevice32disabled;
                    case "WCEUSBS":
                        return Properties.Resources.windowsdevice32disabled;
                    case "PRINTER":
                        return Properties.Resources.printer32disabled;
                }
                return null;
            }
        }

        public override Image Image96Disabled
        {
            get
            {
                switch (name)
                {
                    case "RIM":
                        return Properties.Resources.blackberry96disabled;
                    case "CD_DVD":
                        return Properties.Resources.cddrive96disabled;
                    case "FLOPPY":
                        return Properties.Resources.floppydrive96disabled;
                    case "IPOD":
                        return Properties.Resources.ipod96disabled;
                    case "IPHONE":
                        return Properties.Resources.iphone96disabled;
                    case "MODEM":
                        return Properties.Resources.modem96disabled;
                    case "Palm":
                        return Properties.Resources.palm96disabled;
                    case "PNP_Other":
                        return Properties.Resources.peripherals96disabled;
                    case "IMAGE":
                        return Properties.Resources.camera96disabled;
                    case "TAPEDRIVE":
                        return Properties.Resources.tapedrive96disabled;
                    case "PNP_STORAGE":
                        return Properties.Resources.usbdevice96disabled;
                    case "WCEUSBS":
                        return Properties.Resources.windowsdevice96disabled;
                    case "PRINTER":
                        return Properties.Resources.printer96disabled;
                }
                return null;
            }
        }

        /// <summary>
        /// Restricted icons exist for only four names: CD_DVD, IPOD, IPHONE and PNP_STORAGE. Every
        /// other device, even a restrictable one, gets null here, so callers must handle a missing
        /// restricted icon.
        /// </summary>
        public override Image Image16Restricted
        {
            get
            {
                switch (name)
                {
                    case "CD_DVD":
                        return Properties.Resources.cddrive16restricted;
                    case "IPOD":
                        return Properties.Resources.ipod16restricted;
                    case "IPHONE":
                        return Properties.Resources.iphone16restricted;
                    case "PNP_STORAGE":
                        return Properties.Resources.usbdevice16restricted;
                }
                return null;
            }
        }

        /// <summary>
        /// Same four names as Image16Restricted, at the 32 size; all others return null.
        /// </summary>
        public override Image Image32Restricted
        {
            get
            {
                switch (name)
                {
                    case "CD_DVD":
                        return Properties.Resources.cddrive32restricted;
                    case "IPOD":
                        return Properties.Resources.ipod32restricted;
                    case "IPHONE":
                        return Properties.Resources.iphone32restricted;
                    case "PNP_STORAGE":
                        return Properties.Resources.usbdevice32restricted;
                }
                return null;
            }
        }

        /// <summary>
        /// Same four names as Image16Restricted, at the 96 size; all others return null.
        /// </summary>
        public override Image Image96Restricted
        {
            get
            {
                switch (name)
                {
                    case "CD_DVD":
                        return Properties.Resources.cddrive96restricted;
                    case "IPOD":
                        return Properties.Resources.ipod96restricted;
                    case "IPHONE":
                        return Properties.Resources.iphone96restricted;
                    case "PNP_STORAGE":
                        return Properties.Resources.usbdevice96restricted;
                }
                return null;
            }
        }

        /// <summary>
        /// This is not an override, so it is reachable only through a DeviceRule reference, not
        /// through a Rule.
        /// </summary>
        public string Alias
        {
            get { return alias; }
        }
    }
}
