/*
 * Delegate signature for events that carry ScanCancelEventArgs data.
 */
namespace NetSpot.Discover {
    public delegate void ScanCancelEventHandler(object sender, ScanCancelEventArgs e);
}
