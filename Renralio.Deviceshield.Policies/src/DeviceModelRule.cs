/*
 * Models one device rule, for a device model or, when isVolumeRule is set, a device volume. The
 * constructor decodes the stored access code into status, read and write through the Rule
 * decoders, and decodes the flag value into the encrypt and restrict capabilities;
 * Rule.AccessValue later encodes status, AllowRead and AllowWrite back into a code. Read and write
 * permissions are reported through CanRestrict, so they show only when the flag value allowed
 * restriction. Group, RuleType and the resource images are the same for model and volume rules,
 * while Alias and IsVolumeRule tell them apart.
 */
using System.Drawing;

namespace Renralio.Deviceshield.Policies
{
    /// <summary>
    /// Represents a device model rule
    /// </summary>
    public class DeviceModelRule : Rule
    {
        /// <summary>
        /// Alias returns one of these two strings, picked by isVolumeRule.
        /// </summary>
        public const string DeviceModelRuleType = "DeviceModelRule";
        public const string DeviceVolumeRuleType = "DeviceVolumeRule";

        private string name;
        private bool canEncrypt;
        private bool canRestrict;
        private RuleStatus status;
        private bool read;
        private bool write;
        private bool encrypt;
        private bool isVolumeRule;

        /// <summary>
        /// Initialize a new instance of the DeviceModelRule class
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isVolumeRule"></param>
        /// <param name="accessValue"></param>
        /// <param name="flagValue"></param>
        /// <param name="encrypt"></param>
        public DeviceModelRule(string name, bool isVolumeRule, int accessValue, int flagValue, bool encrypt)
        {
            //stash values
            this.name = name;

            // The access code is decoded three ways. For example, 1106 gives Restricted with read
            // and no write, while 1108 gives Enabled with both flags false, because read and write
            // are set only by the restricted codes.
            status = GetRuleStatus(accessValue);
            read = GetAllowsRead(accessValue);
            write = GetAllowsWrite(accessValue);

            this.encrypt = encrypt;
            
            // Both capabilities come from the same test, so a flag value of 256 makes the rule
            // both encryptable and restrictable, and any other value makes it neither.
            canEncrypt = GetCanEncrypt(flagValue);
            canRestrict = GetCanRestrict(flagValue);

            //is this a volume rule
            this.isVolumeRule = isVolumeRule;
        }

        #region Properties
        public override string Name
        {
            get
            {
                return name;
            }
        }

        public override bool CanRestrict
        {
            get
            {
                return canRestrict;
            }
        }

        /// <summary>
        /// The getter hides the stored value when CanRestrict is false, while the setter always
        /// stores it. So Rule.AccessValue for a Restricted rule without restriction rights is 1110,
        /// whatever read and write hold.
        /// </summary>
        public override bool AllowRead
        {
            get
            {
                if (CanRestrict)
                    return read;
                else
                    return false;
            }
            set
            {
                read = value;
            }
        }

        public override  bool AllowWrite
        {
            get
            {
                if (CanRestrict)
                    return write;
                else
                    return false;
            }
            set
            {
                write = value;
            }
        }

        public override  bool CanEncrypt
        {
            get
            {
                return canEncrypt;
            }
        }

        /// <summary>
        /// Unlike AllowRead and AllowWrite, this is not gated by its capability: it returns the
        /// constructor or setter value even when CanEncrypt is false.
        /// </summary>
        public override  bool DoEncrypt
        {
            get
            {
                return encrypt;
            }
            set
            {
                encrypt = value;
            }
        }

        /// <summary>
        /// Setting Status changes what Rule.AccessValue returns, as Enabled and Disabled map to
        /// fixed codes that ignore read and write.
        /// </summary>
        public override RuleStatus Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }
        #endregion

        #region Rule Members
        /// <summary>
        /// Group and RuleType are fixed and are the same for volume rules.
        /// </summary>
        public override string Group
        {
            get
            {
                return "Device Model Rules";
            }
        }

        public override RuleType RuleType
        {
            get
            {
                return RuleType.DeviceModel;
            }
        }

        /// <summary>
        /// Each image getter returns a fixed resource, the same for model and volume rules.
        /// </summary>
        public override Image Image16
        {
            get
            {
                return Properties.Resources.devicemodel16;
            }
        }

        public override Image Image32
        {
            get
            {
                return Properties.Resources.devicemodel32;
            }
        }

        public override Image Image96
        {
            get
            {
                return Properties.Resources.devicemodel96;
            }
        }

        public override Image Image16Enabled
        {
            get
            {
                return Properties.Resources.devicemodel16enabled;
            }
        }

        public override Image Image32Enabled
        {
            get
            {
                return Properties.Resources.devicemodel32enabled;
            }
        }

        public override  Image Image96Enabled
        {
            get
            {
                return Properties.Resources.devicemodel96enabled;
            }
        }

        public override  Image Image16Disabled
        {
            get
            {
                return Properties.Resources.devicemodel16disabled;
            }
        }

        public override  Image Image32Disabled
        {
            get
            {
                return Properties.Resources.devicemodel32disabled;
            }
        }

        public override  Image Image96Disabled
        {
            get
            {
                return Properties.Resources.devicemodel96disabled;
            }
        }

        public override Image Image16Restricted
        {
            get
            {
                return Properties.Resources.devicemodel16restricted;
            }
        }

        public override  Image Image32Restricted
        {
            get
            {
                return Properties.Resources.devicemodel32restricted;
            }
        }

        public override  Image Image96Restricted
        {
            get
            {
                return Properties.Resources.devicemodel96restricted;
            }
        }
        #endregion

        /// <summary>
        /// The rule's alias: DeviceModel or DeviceVolume rule
        /// </summary>
        public string Alias
        {
            get
            {
                if (IsVolumeRule)
                    return DeviceVolumeRuleType;
                else
                    return DeviceModelRuleType;
            }
        }

        /// <summary>
        /// Whether a device model rule or device volume rule
        /// </summary>
        public bool IsVolumeRule
        {
            get
            {
                return isVolumeRule;
            }
        }
    }
}
