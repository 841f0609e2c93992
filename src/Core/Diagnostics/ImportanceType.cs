/*
 * Severity levels of log records; Debugger.Log writes the level's name into each record.
 */
namespace NetSpot.Core.Diagnostics
{
	public enum ImportanceType
	{
		Verbose,
		Info,
		Warning,
		Error
	}
}
