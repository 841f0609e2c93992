/*
 * Exposes a read-only list of Network objects to consumers.
 */
using System.Collections.Generic;

namespace NetSpot.Discover {
    public interface INetworksProvider {
        IReadOnlyList<Network> Networks { get; }
    }
}
