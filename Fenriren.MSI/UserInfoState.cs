namespace Fenriren.MSI
{
	/// <summary>
	/// Enum for determine user/session properties
	/// </summary>
	public enum UserInfoState
	{
		/// <summary>
		/// Caller's buffer was too small; retry with a larger one.
		/// </summary>
		MoreData = -3,
		InvalidArg = -2,
		Unknown = -1,
		/// <summary>
		/// Zero means no user details are registered.
		/// </summary>
		Absent = 0,
		Present = 1
	};
}
