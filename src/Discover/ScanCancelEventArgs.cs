/*
 * Event data for a scan that may be cancelled: handlers can change Cancel, while the exception
 * name and reason stay fixed.
 */
using System;

namespace NetSpot.Discover
{
    public class ScanCancelEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
        public string ExceptionName { get; }
        public string Reason { get; }

        public ScanCancelEventArgs(bool cancel, string exception, string reason)
        {
            Cancel = cancel;
            ExceptionName = exception;
            Reason = reason;
        }
    }
}
