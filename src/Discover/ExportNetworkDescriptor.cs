/*
 * Wraps one Network for CSV export: it derives a file-name-ready label and an export flag from the
 * network, then turns the network's history into CSV text. The flag starts from the network's
 * checked state and stays writable so a selection dialog can change it later.
 */
using System;
using System.IO;
using System.Text;

namespace NetSpot.Discover
{
    public sealed class ExportNetworkDescriptor : IExportNetworkDescriptor
    {
        #region --- Fields ---

        private Network Network;

        #endregion

        #region --- Constructor ---

        public ExportNetworkDescriptor(Network network)
        {
            if (network == null)
                throw new ArgumentNullException(nameof(network), "The value of the parameter is null.");

            // The label combines SSID and BSSID, so two networks sharing an SSID still get
            // distinct labels; it is also the key the selection dialog matches on.
            Name = $"{network.Ssid} ({network.Bssid})";
            IsExportable = network.IsChecked;

            // Each character that is invalid in a file name becomes '_', so the label can be used
            // directly as a file name. Exporter replaces ':' separately when it builds the path.
            foreach (var @char in Path.GetInvalidFileNameChars())
                Name = Name.Replace(@char, '_');

            Network = network;
        }

        #endregion

        #region --- Methods ---

        /// <summary>
        /// Writes one header line, then up to four rows per history entry, in time order: a start
        /// or resume marker (start wins if both flags are set), the data row or an absent row, then
        /// a pause marker.
        /// </summary>
        public string GetHistotyInCsvFormat()
        {
            var builder = new StringBuilder("Date, Signal(dBm), Channel, Security, PHY Mode\n");

            // Each row begins with the entry time, converted to local time and carrying the UTC
            // offset, so rows from different entries line up under the Date column.
            var appendSpecialEvent = new Func<TimeSpan, string, string>(
                (t, s) => $"{Clock.ToLocalDateTime(t).ToString(@"yyyy-MM-dd HH:mm:ss zzzz")}, {s}\n");

            foreach (Network.HistoryEntry entry in Network.History)
            {
                if (entry.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Begin))
                    builder.Append(appendSpecialEvent(entry.Time, "start"));

                else if (entry.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Resume))
                    builder.Append(appendSpecialEvent(entry.Time, "resume"));

                // An absent entry still fills all four data columns with '-', so every row has the
                // same column count.
                if (entry.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Absent))
                    builder.Append(appendSpecialEvent(entry.Time, "-, -, -, -"));

                else
                    builder.Append(appendSpecialEvent(entry.Time,
                        $"{entry.Signal.ToString("#0.#")}, " +
                        $"{entry.Channel}{entry.SecondaryChannel.ToString("+0;-0;#")}, " +
                        $"{entry.Security}, " +
                        $"{entry.Mode}"));

                if (entry.Flags.HasFlag(Network.HistoryEntry.FlagTypes.Pause))
                    builder.Append(appendSpecialEvent(entry.Time, "pause"));
            }

            return builder.ToString();
        }

        #endregion

        #region --- Properties ---

        public string Name { get; }

        public bool IsExportable { get; set; }

        #endregion

    }
}
