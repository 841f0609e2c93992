/*
 * Delegate signature for handlers of scroll notifications carrying ScrollEventArgs data.
 */
namespace NetSpot.Discover.Details {
    public delegate void ScrollEventHandler(object sender, ScrollEventArgs e);
}
