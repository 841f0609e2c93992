using System;

namespace NetSpot.Core.Diagnostics
{
	public class LogEventArgs : EventArgs
	{
		/// <summary>
		/// The record as written to the log, ending with a line break.
		/// </summary>
		public string FormattedRecord { get; }

		public LogEventArgs(string formattedRecord)
		{
			FormattedRecord = formattedRecord;
		}
	}
}
