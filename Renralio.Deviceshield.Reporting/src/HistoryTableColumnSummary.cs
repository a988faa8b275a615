/*
 * Maps the readable history column captions to the internal keys in HistoryTableColumn. GetList
 * gives the captions in the same order as HistoryTableColumn.GetList, and GetColumnName turns one
 * caption back into its key.
 */
using System;
using System.Collections.Generic;


namespace Renralio.Deviceshield.Reporting
{
	public class HistoryTableColumnSummary
	{
		public const string ID				= "ID";
		public const string User			= "User";
		public const string Computer		= "Computer";
		public const string Date			= "Date";
		public const string Port			= "Port";
		public const string DeviceType		= "Device Type";
		public const string DeviceModel		= "Device Model";
		public const string Volume			= "Volume";
		public const string File			= "File";
		public const string FileType		= "File Type";
		public const string Source			= "Source";
		public const string Destination		= "Destination";
		public const string Summary			= "Summary";
		public const string Application		= "Application";
		public const string FileSize			= "File Size";
		public const string Result			= "Result";
		public const string Rule				= "Rule";

		/// <summary>
		/// Returns a fresh list each call; position i here names the same column as position i of
		/// HistoryTableColumn.GetList, for example index 1 is "Date" here and "_DATE" there.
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

		/// <summary>
		/// Matching is exact and case-sensitive, so "file size" or "FileSize" fall to the default
		/// branch and only the caption "File Size" yields "_SIZE".
		/// </summary>
		public static string GetColumnName(string columnSummary)
		{
			switch (columnSummary)
			{
				case Application:
					return HistoryTableColumn.Application;
				case Computer:
					return HistoryTableColumn.Computer;
				case Date:
					return HistoryTableColumn.Date;
				case Destination: 
					return HistoryTableColumn.Destination;
				case DeviceModel: 
					return HistoryTableColumn.DeviceModel;
				case DeviceType: 
					return HistoryTableColumn.DeviceType;
				case File: 
					return HistoryTableColumn.File;
				case FileSize: 
					return HistoryTableColumn.FileSize;
				case FileType: 
					return HistoryTableColumn.FileType;
				case ID: 
					return HistoryTableColumn.ID;
				case Port: 
					return HistoryTableColumn.Port;
				case Result: 
					return HistoryTableColumn.Result;
				case Source: 
					return HistoryTableColumn.Source;
				case Summary: 
					return HistoryTableColumn.Summary;
				case User: 
					return HistoryTableColumn.User;
				case Volume: 
					return HistoryTableColumn.Volume;
				case Rule:
					return HistoryTableColumn.Rule;
				// Any caption not listed above, including null, throws here instead of returning a
				// key.
				default:
					throw new Exception("Unknown History Column Selected");
			}

		}




	}
}
