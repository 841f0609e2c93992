/*
 * Builds one export descriptor per network known at construction time and writes the checked ones
 * as CSV files. ExportTo creates a timestamped subfolder inside an existing directory and writes
 * one file per exportable descriptor, named from the descriptor label.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace NetSpot.Discover
{
    public class Exporter : IExportNetworkDescriptorProvider
    {
        #region --- Fields ---

        private INetworksProvider Model;

        private List<ExportNetworkDescriptor> DescriptorList;

        #endregion

        #region --- Constructor ---

        public Exporter(INetworksProvider model)
        {
            if (model == null)
                throw new ArgumentNullException(nameof(model), "The value of the parameter is null." );
            else
            {
                DescriptorList = new List<ExportNetworkDescriptor>();
                // Descriptors exposes the same list instance, so export flags changed through it
                // are what ExportTo later reads.
                Descriptors = DescriptorList;

                // Networks are read only here; networks added to the model later are not exported.
                foreach (var network in model.Networks)
                    DescriptorList.Add(new ExportNetworkDescriptor(network));

                Model = model;
            }
        }

        #endregion


        public IReadOnlyList<IExportNetworkDescriptor> Descriptors { get; }

        public void ExportTo(string folder)
        {
            try
            {
                // GetAttributes throws for a path that does not exist, and the catch rethrows it
                // unchanged. A regular file raises ArgumentException instead.
                if (!File.GetAttributes(folder).HasFlag(FileAttributes.Directory))
                    throw new ArgumentException("The path is not a directory.", nameof(folder));
            }
            catch (Exception)
            {
                throw;
            }

            // The timestamp has a resolution of one second. CreateDirectory does nothing if the
            // folder already exists, so two exports in the same second share a folder, and
            // WriteAllText overwrites files that have the same name.
            var subfolderName = $"NetSpot-Export-{DateTime.Now.ToString(@"dd-MM-yyyy-HH-mm-ss")}";
            // Path.Combine gives the same path for "C:\out" and "C:\out\", on every platform.
            Directory.CreateDirectory(Path.Combine(folder, subfolderName));

            foreach(var networkDescriptor in DescriptorList)
            {
                if (networkDescriptor.IsExportable)
                    File.WriteAllText(
                        Path.Combine(folder, subfolderName, networkDescriptor.Name.Replace(':', '-') + ".csv"),
                        networkDescriptor.GetHistotyInCsvFormat());
            }

        }

    }
}
