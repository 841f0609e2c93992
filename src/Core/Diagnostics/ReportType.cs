/*
 * Kinds of Report; Reporter sends the kind's name as the Type field.
 */
namespace NetSpot.Core.Diagnostics
{
	public enum ReportType
	{
		Feedback,
		Report
	}
}
