using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace NetSpot
{
    /// <summary>
    /// Vendor names by OUI (the first three BSSID octets), read from the IEEE registry that the
    /// system's ieee-data package installs. Without that file every vendor is unknown.
    /// </summary>
    public class Vendors
    {
        public const string REGISTRY_FILE = "/usr/share/ieee-data/oui.txt";

        private static readonly Regex LegalSuffix = new Regex(@"(\s+(inc|corp|corporation|co|ltd|llc|limited|gmbh|ag|technologies|technology)\.?)+$", RegexOptions.IgnoreCase);

        private static Vendors _Current;
        public static Vendors Current { get { return _Current ?? (_Current = new Vendors(REGISTRY_FILE)); } }

        private readonly Dictionary<string, string> Names = new Dictionary<string, string>();

        public Vendors(string registryFile)
        {
            if (!File.Exists(registryFile))
                return;
            // Registry lines look like "F4BD9E     (base 16)\t\tCisco Systems, Inc".
            foreach (var line in File.ReadLines(registryFile))
            {
                int mark = line.IndexOf("(base 16)", StringComparison.Ordinal);
                if (mark > 0)
                    Names[line.Substring(0, mark).Trim()] = line.Substring(mark + 9).Trim();
            }
        }

        /// <summary>
        /// "F4:BD:9E:…" → "Cisco Systems": the name up to its first comma, without legal-form
        /// words. Null when the OUI is not registered.
        /// </summary>
        public string GetShortVendorNameFrom(string bssid)
        {
            var oui = bssid?.Replace(":", "").Replace("-", "").ToUpperInvariant();
            if (oui == null || oui.Length < 6 || !Names.TryGetValue(oui.Substring(0, 6), out var name))
                return null;
            var shortName = LegalSuffix.Replace(name.Split(',')[0].Trim(), "");
            return shortName.Length != 0 ? shortName : name;
        }
    }
}
