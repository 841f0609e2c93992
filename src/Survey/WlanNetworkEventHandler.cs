/*
 * Delegate signature for events that carry WlanNetworkEventArgs data.
 */
namespace NetSpot.Survey {
    public delegate void WlanNetworkEventHandler(object sender, WlanNetworkEventArgs args);
}
