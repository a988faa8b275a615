namespace Renralio.Deviceshield.Reporting
{
	/// <summary>
	/// Event topic strings raised when the reporting selection changes; subscribers must use these
	/// exact strings.
	/// </summary>
	public class EventTopics
	{
		public const string SelectedComputerChanged				= "event://Renralio.Deviceshield.Reporting/SelectedComputerChanged";
		public const string SelectedUserChanged						= "event://Renralio.Deviceshield.Reporting/SelectedUserChanged";
		public const string DateRangeSelectionChanged				= "event://Renralio.Deviceshield.Reporting/DateRangeSelectionChanged";
	}
}
