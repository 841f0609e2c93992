/*
 * Signature of Debugger.Logged handlers, which receive each formatted log record.
 */
namespace NetSpot.Core.Diagnostics
{
	public delegate void LogEventHandler(object sender, LogEventArgs args);
}
