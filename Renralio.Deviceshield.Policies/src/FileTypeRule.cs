using System;
using System.Drawing;

namespace Renralio.Deviceshield.Policies
{
	/// <summary>
	/// Represents a rule applied to a predefined or user type of file
	/// </summary>
	public class FileTypeRule : Rule
	{
		#region fields

		string name;
		bool canEncrypt;
		bool canRestrict;
		/// <summary>
		/// Raw permissions as decoded or last set. Callers see them only through AllowRead and
		/// AllowWrite, which apply the CanRestrict gate.
		/// </summary>
		bool read;
		bool write;
		bool encrypt;
		RuleStatus status;

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="T:FileTypeRule"/> class.
		/// </summary>
		/// <param name="name">
		/// name of the rule
		/// </param>
		/// <param name="accessValue">
		/// access value of the rule
		/// </param>
		/// <param name="flagValue">
		/// flag value of the rule
		/// </param>
		/// <param name="encrypt">
		/// flag indicating if the rule should encrypt or not.
		/// </param>
		public FileTypeRule(string name, int accessValue, int flagValue, bool encrypt)
		{
			// Stored without a null check; Name returns whatever was passed.
			this.name = name;
			// The access value feeds status, read and write, while the flag value feeds only the
			// two capability flags. The capabilities have no setters, so they stay fixed after
			// construction.
			status = GetRuleStatus(accessValue);
			read = GetAllowsRead(accessValue);
			write = GetAllowsWrite(accessValue);
			// Stored as passed. Unlike read and write, DoEncrypt is not gated by CanEncrypt, so it
			// can be true on a rule that reports it cannot encrypt.
			this.encrypt = encrypt;
			canEncrypt = GetCanEncrypt(flagValue);
			canRestrict = GetCanRestrict(flagValue);
		}

		#endregion

		#region properties

		/// <summary>
		/// Gets the name of the rule.
		/// </summary>
		/// <value>
		/// The name of the rule.
		/// </value>
		public override string Name
		{
			get { return name; }
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="T:FileTypeRule"/> can be restricted.
		/// </summary>
		/// <value>
		/// <c>true</c> if can restrict; otherwise, <c>false</c>.
		/// </value>
		public override bool CanRestrict
		{
			get { return canRestrict; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether reads are allowed.
		/// </summary>
		/// <value>
		/// <c>true</c> if reads are allowed; otherwise, <c>false</c>.
		/// </value>
		public override bool AllowRead
		{
			// Reads count only when the rule supports restriction. Otherwise this returns false
			// whatever was stored or set, so a value written through the setter may not read back.
			get { return CanRestrict && read; }
			set { read = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether writes are allowed.
		/// </summary>
		/// <value>
		/// <c>true</c> if writes are allowed; otherwise, <c>false</c>.
		/// </value>
		public override bool AllowWrite
		{
			// Same gate as AllowRead: when CanRestrict is false this is always false, even right
			// after setting it to true.
			get { return CanRestrict && write; }
			set { write = value; }
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="T:FileTypeRule"/> can encrypt.
		/// </summary>
		/// <value>
		/// <c>true</c> if can encrypt; otherwise, <c>false</c>.
		/// </value>
		public override bool CanEncrypt
		{
			get { return canEncrypt; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether this rule incorporates encryption.
		/// </summary>
		/// <value>
		/// <c>true</c> if encryption is incorporated; otherwise, <c>false</c>.
		/// </value>
		public override bool DoEncrypt
		{
			get { return encrypt; }
			set { encrypt = value; }
		}

		/// <summary>
		/// Gets or sets the status of the rule.
		/// </summary>
		/// <value>
		/// The status.
		/// </value>
		public override RuleStatus Status
		{
			get { return status; }
			// Setting the status leaves read and write untouched; they are not re-derived from the
			// new value.
			set { status = value; }
		}

		/// <summary>
		/// Gets the group this rule belongs to.
		/// </summary>
		/// <value>
		/// The group.
		/// </value>
		public override string Group
		{
			// Constant, so every file-type rule lands in the same group regardless of name.
			get { return "File Type Rules"; }
		}

		/// <summary>
		/// Gets the type of rule this is.
		/// </summary>
		/// <value>
		/// The type of the rule.
		/// </value>
		public override RuleType RuleType
		{
			get { return RuleType.FileType; }
		}

		/// <summary>
		/// Gets the image of size 16x16.
		/// </summary>
		/// <value>
		/// The image.
		/// </value>
		public override Image Image16
		{
			get { return Properties.Resources.filetype16; }
		}

		/// <summary>
		/// Gets the image of size 32x32.
		/// </summary>
		/// <value>
		/// The image.
		/// </value>
		public override Image Image32
		{
			get { return Properties.Resources.filetype32; }
		}

		/// <summary>
		/// Gets the image of size 96x96.
		/// </summary>
		/// <value>
		/// The image.
		/// </value>
		public override Image Image96
		{
			get { return Properties.Resources.filetype96; }
		}

		/// <summary>
		/// Gets the image of size 16x16 used by an enabled policy.
		/// </summary>
		/// <value>
		/// The image.
		/// </value>
		public override Image Image16Enabled
		{
			get { return Properties.Resources.filetype16enabled; }
		}

		/// <summary>
		/// Gets the image of size 32x32 used by an enabled policy.
		/// </summary>
		/// <value>
		/// The image.
		/// </value>
		public override Image Image32Enabled
		{
			get { return Properties.Resources.filetype32enabled; }
		}

		/// <summary>
		/// Gets the image of size 96x96 used by an enabled policy.
		/// </summary>
		/// <value>
		/// The image.
		/// </value>
		public override Image Image96Enabled
		{
			get { return Properties.Resources.filetype96enabled; }
		}

		/// <summary>
		/// Gets the image of size 16x16 used by a disabled policy.
		/// </summary>
		/// <value>
		/// The image.
		/// </value>
		public override Image Image16Disabled
		{
			get { return Properties.Resources.filetype16disabled; }
		}

		/// <summary>
		/// Gets the image of size 32x32 used by a disabled policy.
		/// </summary>
		/// <value>
		/// The image.
		/// </value>
		public override Image Image32Disabled
		{
			get { return Properties.Resources.filetype32disabled; }
		}

		/// <summary>
		/// Gets the image of size 96x96 used by a disabled policy.
		/// </summary>
		/// <value>
		/// The image.
		/// </value>
		public override Image Image96Disabled
		{
			get { return Properties.Resources.filetype96disabled; }
		}

		/// <summary>
		/// Gets the image of size 16x16 used by a restricted policy.
		/// </summary>
		/// <value>
		/// The image.
		/// </value>
		public override Image Image16Restricted
		{
			get { return Properties.Resources.filetype16restricted; }
		}

		/// <summary>
		/// Gets the image of size 32x32 used by a restricted policy.
		/// </summary>
		/// <value>
		/// The image.
		/// </value>
		public override Image Image32Restricted
		{
			get { return Properties.Resources.filetype32restricted; }
		}

		/// <summary>
		/// Gets the image of size 96x96 used by a restricted policy.
		/// </summary>
		/// <value>
		/// The image.
		/// </value>
		public override Image Image96Restricted
		{
			get { return Properties.Resources.filetype96restricted; }
		}

		#endregion
	}
}
