using System;

namespace NetSpot.Core.Diagnostics
{
	/// <summary>
	/// A feedback message or crash report with the data gathered for it.
	/// </summary>
	public class Report
	{
		public ReportType Type { get; }
		public Version Version { get; set; }
		public string Description { get; set; }
		public string Email { get; set; }
		public Exception Exception { get; set; }
		public string Log { get; set; }
		public string Preferences { get; set; }
		public string Shell { get; set; }
		public string SystemEvents { get; set; }
		public string SystemInfo { get; set; }

		public Report(ReportType type)
		{
			Type = type;
		}
	}
}
