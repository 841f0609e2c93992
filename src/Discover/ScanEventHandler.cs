/*
 * Delegate signature for events that carry ScanEventArgs data.
 */
namespace NetSpot.Discover {
    public delegate void ScanEventHandler(object sender, ScanEventArgs e);
}
