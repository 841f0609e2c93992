/*
 * Delegate signature for events that carry NetworkEventArgs data.
 */
namespace NetSpot.Discover {
    public delegate void NetworkEventHandler(object sender, NetworkEventArgs e);
}
