/*
 * Exposes a read-only list of network descriptors that can be considered for export.
 */
using System.Collections.Generic;

namespace NetSpot.Discover {
    public interface IExportNetworkDescriptorProvider {
        IReadOnlyList<IExportNetworkDescriptor> Descriptors { get; }
    }
}
