namespace Renralio.Deviceshield.Reporting
{
	/// <summary>
	/// The scope of a chart report: the entire network, one user or one computer.
	/// </summary>
	public enum ReportFilter
	{
		All,
		User,
		Computer
	}
}
