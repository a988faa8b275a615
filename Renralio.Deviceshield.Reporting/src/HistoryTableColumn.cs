/*
 * Holds the internal history-table column keys, each an underscore-prefixed upper-case string, and
 * lists them in a fixed display order.
 */
using System.Collections.Generic;


namespace Renralio.Deviceshield.Reporting
{
	public class HistoryTableColumn
	{
		public const string ID				= "_ID";
		public const string User			= "_USER";
		public const string Computer		= "_ASSET";
		public const string Date			= "_DATE";
		public const string Port			= "_PORT";
		public const string DeviceType		= "_DEVTYPE";
		public const string DeviceModel		= "_DEVMODEL";
		public const string Volume			= "_DEVVOLUME";
		public const string File			= "_FILE";
		public const string FileType		= "_FILEEXT";
		public const string Source			= "_SRCFILE";
		public const string Destination		= "_DESTFILE";
		public const string Summary			= "_SUMMARY";
		public const string Application		= "_APPLICATION";
		public const string FileSize			= "_SIZE";
		public const string Result			= "_FLAGS";
		public const string Rule				= "_RULE";

		/// <summary>
		/// Builds a new list on every call, so changing one returned list does not affect later
		/// calls; Date comes second and Result and Rule come last, matching
		/// HistoryTableColumnSummary.GetList index for index.
		/// </summary>
		public static List<string> GetList()
		{
			var list = new List<string>();
			list.AddRange(new string[] {
				ID,
				Date,
				User,
				Computer,
				Port,
				DeviceType,
				DeviceModel,
				Volume,
				File,
				FileType,
				Source,
				Destination,
				FileSize,
				Application,
				Summary,
				Result,
				Rule
				});

			return list;
		}




	}
}
