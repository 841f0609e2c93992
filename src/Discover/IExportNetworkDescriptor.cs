/*
 * Describes a network by name, with a settable flag marking it for export.
 */
namespace NetSpot.Discover {
    public interface IExportNetworkDescriptor {
        string Name { get; }

        bool IsExportable { get; set; }
    }
}
