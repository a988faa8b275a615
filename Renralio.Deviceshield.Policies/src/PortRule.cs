/*
 * Models a rule on a computer port. It holds the port name and alias, flags for whether the rule
 * can restrict and encrypt, an access status with read and write permissions, and icons for each
 * status in three sizes. One constructor makes a new, fully disabled rule from a flag value alone.
 * The other restores a rule from stored access, flag and encryption values through the
 * GetRuleStatus, GetAllows and GetCan helpers. Read and write permissions are reported only when
 * the rule can restrict. Each icon getter maps the name to an image resource by exact match on the
 * PortName constants and returns null for any other name.
 */
using System.Windows.Forms;
using System.Drawing;
using Renralio.Deviceshield.Policies.Properties;
using Renralio.Deviceshield.Policies;

namespace Renralio.Deviceshield.Policies
{
    public class PortRule : Rule
    {
        /// <summary>
        /// Port name, compared case-sensitively with the PortName constants by every icon getter.
        /// </summary>
        private string name;
        private string alias;
        /// <summary>
        /// Capability flags set only in the constructors from the flag value; no member changes
        /// them afterward.
        /// </summary>
        private bool canEncrypt = false;
        private bool canRestrict = false;
        /// <summary>
        /// Stored read and write choices; AllowRead and AllowWrite hide them unless canRestrict is
        /// true.
        /// </summary>
        private bool read = false;
        private bool write = false;
        private bool encrypt = false;
        private RuleStatus status = RuleStatus.Disabled;

        /// <summary>
        /// Builds a new rule with Disabled status and read, write and encrypt all off; only the two
        /// capabilities come from flags.
        /// </summary>
        public PortRule(string name, string alias, int flags)
        {
            this.name = name;
            this.alias = alias;
            this.status = RuleStatus.Disabled;
            this.read = false;
            this.write = false;
            this.encrypt = false;
            this.canRestrict = GetCanRestrict(flags);
            this.canEncrypt = GetCanEncrypt(flags);
        }

        /// <summary>
        /// Restores a rule from stored values. Status, read and write are all derived from
        /// accessValue, encryption is taken as given, and the capabilities come from flagValue.
        /// </summary>
        public PortRule(string name, string alias, int accessValue, int flagValue, bool encrypt)
        {
            this.name = name;
            this.alias = alias;
            this.status = this.GetRuleStatus(accessValue);
            this.read = GetAllowsRead(accessValue);
            this.write = GetAllowsWrite(accessValue);
            this.encrypt = encrypt;
            this.canEncrypt = GetCanEncrypt(flagValue);
            this.canRestrict = GetCanRestrict(flagValue);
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
        /// The getter ANDs the stored value with CanRestrict, while the setter stores the value
        /// unchanged. Example: with canRestrict false, setting AllowRead to true still reads back
        /// false; with canRestrict true, the same call reads back true.
        /// </summary>
        public override bool AllowRead
        {
            get 
            { 
                return (this.CanRestrict && this.read);
            }
            set 
            {
                this.read = value;
            }
        }

        /// <summary>
        /// Gated the same way as AllowRead, using the stored write choice.
        /// </summary>
        public override bool AllowWrite
        {
            get
            {
                return (this.CanRestrict && this.write);
            }
            set
            {
                this.write = value;
            }
        }

        public override bool CanEncrypt
        {
            get { return this.canEncrypt; }
        }

        /// <summary>
        /// Not gated by CanEncrypt, so it can read true for a rule that cannot encrypt; ShowPolicy
        /// checks CanEncrypt before it looks at this.
        /// </summary>
        public override bool DoEncrypt
        {
            get 
            { 
                return this.encrypt; 
            }
            set
            {
                this.encrypt = value;
            }
        }

        /// <summary>
        /// Freely settable and not tied to read and write; ShowPolicy combines all three to choose
        /// the icon and status text.
        /// </summary>
        public override RuleStatus Status
        {
            get { return this.status; }
            set { this.status = value; }
        }

        public override string Group
        {
            // Returns the same constant the presenter uses to create the port group, so
            // ShowProperties routes this rule to PortRuleForm.
            get { return RuleGroupName.portGroupName; }
        }

        public override RuleType RuleType
        {
            get { return RuleType.Port; }
        }

        //------------------------------------
        //regular icon
        public override Image Image16
        {
            get
            {
                // A switch on a string compares ordinally, so only exact names such as USB get an
                // icon; any other name, including a differently cased one, returns null.
                switch (this.name)
                {
                    case PortName.bluetooth:
                        return Resources.bluetooth16;
                    case PortName.firewire:
                        return Resources.firewire16;
                    case PortName.infrared:
                        return Resources.infrared16;
                    case PortName.parallel:
                        return Resources.parallel16;
                    case PortName.pcmcia:
                        return Resources.pcmcia16;
                    case PortName.serial:
                        return Resources.serial16;
                    case PortName.usb:
                        return Resources.usb16;
                    case PortName.wifi:
                        return Resources.wifi16;
                    default:
                        return null;
                }
            }
        }

        /// Returns the largest size icon (32x32)
        public override Image Image32
        {
            get
            {
                // Same name mapping as Image16, using the 32-pixel resources.
                switch (this.name)
                {
                    case PortName.bluetooth:
                        return Resources.bluetooth32;
                    case PortName.firewire:
                        return Resources.firewire32;
                    case PortName.infrared:
                        return Resources.infrared32;
                    case PortName.parallel:
                        return Resources.parallel32;
                    case PortName.pcmcia:
                        return Resources.pcmcia32;
                    case PortName.serial:
                        return Resources.serial32;
                    case PortName.usb:
                        return Resources.usb32;
                    case PortName.wifi:
                        return Resources.wifi32;
                    default:
                        return null;
                }
            }
        }

        /// Returns the largest size thumbnail icon (96x96)
        public override Image Image96
        {
            get
            {
                // Same name mapping again, using the 96-pixel resources.
                switch (this.name)
                {
                    case PortName.bluetooth:
                        return Resources.bluetooth96;
                    case PortName.firewire:
                        return Resources.firewire96;
                    case PortName.infrared:
                        return Resources.infrared96;
                    case PortName.parallel:
                        return Resources.parallel96;
                    case PortName.pcmcia:
                        return Resources.pcmcia96;
                    case PortName.serial:
                        return Resources.serial96;
                    case PortName.usb:
                        return Resources.usb96;
                    case PortName.wifi:
                        return Resources.wifi96;
                    default:
                        return null;
                }
            }
        }

        //------------------------------------
        //enabled icon
        public override Image Image16Enabled
        {
            get
            {
                // Enabled icons are used for rules that are Enabled, or Restricted with both read
                // and write allowed; this 16-pixel one is for the Details view.
                switch (this.name)
                {
                    case PortName.bluetooth:
                        return Resources.bluetooth16enabled;
                    case PortName.firewire:
                        return Resources.firewire16enabled;
                    case PortName.infrared:
                        return Resources.infrared16enabled;
                    case PortName.parallel:
                        return Resources.parallel16enabled;
                    case PortName.pcmcia:
                        return Resources.pcmcia16enabled;
                    case PortName.serial:
                        return Resources.serial16enabled;
                    case PortName.usb:
                        return Resources.usb16enabled;
                    case PortName.wifi:
                        return Resources.wifi16enabled;
                    default:
                        return null;
                }
            }
        }

        /// Returns the largest size icon (32x32)
        public override Image Image32Enabled
        {
            get
            {
                // Used for the Tiles view and for any style other than Details or Thumbnails.
                switch (this.name)
                {
                    case PortName.bluetooth:
                        return Resources.bluetooth32enabled;
                    case PortName.firewire:
                        return Resources.firewire32enabled;
                    case PortName.infrared:
                        return Resources.infrared32enabled;
                    case PortName.parallel:
                        return Resources.parallel32enabled;
                    case PortName.pcmcia:
                        return Resources.pcmcia32enabled;
                    case PortName.serial:
                        return Resources.serial32enabled;
                    case PortName.usb:
                        return Resources.usb32enabled;
                    case PortName.wifi:
                        return Resources.wifi32enabled;
                    default:
                        return null;
                }
            }
        }

        /// Returns the largest size thumbnail icon (96x96)
        public override Image Image96Enabled
        {
            get
            {
                // Used for the Thumbnails view.
                switch (this.name)
                {
                    case PortName.bluetooth:
                        return Resources.bluetooth96enabled;
                    case PortName.firewire:
                        return Resources.firewire96enabled;
                    case PortName.infrared:
                        return Resources.infrared96enabled;
                    case PortName.parallel:
                        return Resources.parallel96enabled;
                    case PortName.pcmcia:
                        return Resources.pcmcia96enabled;
                    case PortName.serial:
                        return Resources.serial96enabled;
                    case PortName.usb:
                        return Resources.usb96enabled;
                    case PortName.wifi:
                        return Resources.wifi96enabled;
                    default:
                        return null;
                }
            }
        }

        //------------------------------------
        //disabled icon
        public override Image Image16Disabled
        {
            get
            {
                // Disabled icons are shown for Disabled rules and for Restricted rules with
                // neither read nor write allowed; this one is for the Details view.
                switch (this.name)
                {
                    case PortName.bluetooth:
                        return Resources.bluetooth16disabled;
                    case PortName.firewire:
                        return Resources.firewire16disabled;
                    case PortName.infrared:
                        return Resources.infrared16disabled;
                    case PortName.parallel:
                        return Resources.parallel16disabled;
                    case PortName.pcmcia:
                        return Resources.pcmcia16disabled;
                    case PortName.serial:
                        return Resources.serial16disabled;
                    case PortName.usb:
                        return Resources.usb16disabled;
                    case PortName.wifi:
                        return Resources.wifi16disabled;
                    default:
                        return null;
                }
            }
        }

        /// Returns the largest size icon (32x32)
        public override Image Image32Disabled
        {
            get
            {
                // Disabled counterpart for Tiles and any other style that is not Details or
                // Thumbnails.
                switch (this.name)
                {
                    case PortName.bluetooth:
                        return Resources.bluetooth32disabled;
                    case PortName.firewire:
                        return Resources.firewire32disabled;
                    case PortName.infrared:
                        return Resources.infrared32disabled;
                    case PortName.parallel:
                        return Resources.parallel32disabled;
                    case PortName.pcmcia:
                        return Resources.pcmcia32disabled;
                    case PortName.serial:
                        return Resources.serial32disabled;
                    case PortName.usb:
                        return Resources.usb32disabled;
                    case PortName.wifi:
                        return Resources.wifi32disabled;
                    default:
                        return null;
                }
            }
        }

        /// Returns the largest size thumbnail icon (96x96)
        public override Image Image96Disabled
        {
            get
            {
                // Disabled counterpart for the Thumbnails view.
                switch (this.name)
                {
                    case PortName.bluetooth:
                        return Resources.bluetooth96disabled;
                    case PortName.firewire:
                        return Resources.firewire96disabled;
                    case PortName.infrared:
                        return Resources.infrared96disabled;
                    case PortName.parallel:
                        return Resources.parallel96disabled;
                    case PortName.pcmcia:
                        return Resources.pcmcia96disabled;
                    case PortName.serial:
                        return Resources.serial96disabled;
                    case PortName.usb:
                        return Resources.usb96disabled;
                    case PortName.wifi:
                        return Resources.wifi96disabled;
                    default:
                        return null;
                }
            }
        }

        //---------------------------------------
        //restricted icon

        public override Image Image16Restricted
        {
            get
            {
                // Only USB has restricted artwork; every other port returns null, so a restricted
                // non-USB port rule is listed without an image.
                switch (this.name)
                {
                    case PortName.usb:
                        return Resources.usb16restricted;
                    default:
                        return null;
                }
            }
        }

        /// Returns the largest size icon (32x32)
        public override Image Image32Restricted
        {
            get
            {
                // Same USB-only mapping at 32 pixels.
                switch (this.name)
                {
                    case PortName.usb:
                        return Resources.usb32restricted;
                    default:
                        return null;
                }
            }
        }

        /// Returns the largest size thumbnail icon (96x96)
        public override Image Image96Restricted
        {
            get
            {
                // Same USB-only mapping at 96 pixels.
                switch (this.name)
                {
                    case PortName.usb:
                        return Resources.usb96restricted;
                    default:
                        return null;
                }
            }
        }


        /// <summary>
        /// Text the presenter sets on the port's list item, and the value AddRule stores as the
        /// alias.
        /// </summary>
        public string Alias
        {
            get { return this.alias; }
        }
    }

}
