using System.Drawing;

namespace Renralio.Deviceshield.Policies
{
    /// <summary>
    /// Base class for all rules
    /// </summary>
    public abstract class Rule
    {
        /// <summary>
        /// The rule's name
        /// </summary>
        public abstract string Name { get;}

        /// <summary>
        /// The rule's status (enabled/disabled/restricted)
        /// </summary>
        public abstract RuleStatus Status { get; set;}

        #region Images
        /// <summary>
        /// Default 16x16 image
        /// </summary>
        public abstract Image Image16 { get;}

        /// <summary>
        /// Default 32x32 image
        /// </summary>
        public abstract Image Image32 { get;}

        /// <summary>
        /// Default 96x96 image
        /// </summary>
        public abstract Image Image96 { get;}

        /// <summary>
        /// Restricted 16x16 image
        /// </summary>
        public abstract Image Image16Restricted { get;}

        /// <summary>
        /// Restricted 32x32 image
        /// </summary>
        public abstract Image Image32Restricted { get;}

        /// <summary>
        /// Restricted 96x96 image
        /// </summary>
        public abstract Image Image96Restricted { get;}

        /// <summary>
        /// Enabled 16x16 image
        /// </summary>
        public abstract Image Image16Enabled { get;}

        /// <summary>
        /// Enabled 32x32 image
        /// </summary>
        public abstract Image Image32Enabled { get;}

        /// <summary>
        /// Enabled 96x96 image
        /// </summary>
        public abstract Image Image96Enabled { get;}

        /// <summary>
        /// Disabled 16x16 image
        /// </summary>
        public abstract Image Image16Disabled { get;}

        /// <summary>
        /// Disabled 32x32 image
        /// </summary>
        public abstract Image Image32Disabled { get; }

        /// <summary>
        /// Disabled 96x96 image
        /// </summary>
        public abstract Image Image96Disabled { get;}
        #endregion

        /// <summary>
        /// Whether read is allowed using this rule
        /// </summary>
        public abstract bool AllowRead { get;set;}

        /// <summary>
        /// Whether write is allowed using this rule
        /// </summary>
        public abstract bool AllowWrite { get;set;}

        /// <summary>
        /// The rule group this rule belongs to
        /// </summary>
        public abstract string Group { get;}

        /// <summary>
        /// The type of rule
        /// </summary>
        public abstract RuleType RuleType { get;}

        /// <summary>
        /// Whether the rule can be restricted
        /// </summary>
        public virtual bool CanRestrict
        {
            // Rules cannot be restricted unless a derived class supplies its own value.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Whether the rule can be encrypted
        /// </summary>
        public virtual bool CanEncrypt
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Whether encryption is required
        /// </summary>
        public abstract bool DoEncrypt { get; set;}

        /// <summary>
        /// The access code stored for the rule's status, read and write, which the decoders below
        /// read back: 1108 Enabled, 1109 Disabled; Restricted is 1090 with read and write, 1106
        /// with read only, 1094 with write only and 1110 with neither.
        /// </summary>
        public int AccessValue
        {
            get
            {
                if (this.Status == RuleStatus.Enabled)
                    return 1108;
                if (this.Status == RuleStatus.Disabled)
                    return 1109;
                if (this.AllowRead && this.AllowWrite)
                    return 1090;
                if (this.AllowRead)
                    return 1106;
                if (this.AllowWrite)
                    return 1094;
                return 1110;
            }
        }

        #region Protected
        /// <summary>
        /// Maps a stored access code to a status. Only 1108 and 1109 are recognised; any other
        /// code, including zero or an unknown value, yields Restricted.
        /// </summary>
        protected RuleStatus GetRuleStatus(int accessValue)
        {
            if (accessValue == 1108)
                return RuleStatus.Enabled;
            else if (accessValue == 1109)
                return RuleStatus.Disabled;

            return RuleStatus.Restricted;
        }

        /// <summary>
        /// Read is granted only for codes 1106 and 1090. Status and permissions come from the same
        /// code, so 1090 yields Restricted with read and write both allowed, while 1108 yields
        /// Enabled with neither.
        /// </summary>
        protected bool GetAllowsRead(int accessValue)
        {
            if (accessValue == 1106 || accessValue == 1090)
                return true;
            return false;
        }

        /// <summary>
        /// 1090 is the only code shared with GetAllowsRead, so it is the only code that grants both
        /// read and write.
        /// </summary>
        protected bool GetAllowsWrite(int accessValue)
        {
            if (accessValue == 1094 || accessValue == 1090)
                return true;
            return false;
        }
 
        /// <summary>
        /// The flag must equal 256 exactly. This is not a bit test, so a value such as 257 returns
        /// false.
        /// </summary>
        protected bool GetCanRestrict(int flagValue)
        {
            if (flagValue == 256)
                return true;

            return false;
        }

        /// <summary>
        /// Uses the same test as GetCanRestrict, so a rule built from one flag value can either
        /// restrict and encrypt or do neither.
        /// </summary>
        protected bool GetCanEncrypt(int flagValue)
        {
            if (flagValue == 256)
                return true;

            return false;
        }
        #endregion
    }
}
