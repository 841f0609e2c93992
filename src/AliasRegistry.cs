/*
 * Keeps a case-insensitive map from BSSID to a user alias. The map is loaded once from a
 * tab-separated file when the registry is built, and the whole file is rewritten on every set.
 * Default builds one shared instance on first use, over a fixed file under the application-data
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NetSpot
{
    /// <summary>
    /// User-given network names by BSSID, kept across runs in a file ("BSSID&lt;tab&gt;alias" lines)
    /// in the user's application-data folder. Null means no alias; setting null or "" removes it.
    /// </summary>
    public class AliasRegistry
    {
        private static AliasRegistry _Default;
        public static AliasRegistry Default
        {
            get
            {
                // Built on first access; later calls return the same instance.
                return _Default ?? (_Default = new AliasRegistry(Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Wi-Fi Surveyor", "aliases.txt")));
            }
        }

        private readonly string FilePath;
        /// <summary>
        /// Keys compare ignoring case, so "AA:BB" and "aa:bb" name the same entry.
        /// </summary>
        private readonly Dictionary<string, string> Aliases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public AliasRegistry(string filePath)
        {
            FilePath = filePath;
            if (File.Exists(filePath))
            {
                // Each line splits at its first tab only, so everything after that tab is the
                // alias. Lines without a tab are skipped, and a later line for the same BSSID
                // overwrites an earlier one.
                foreach (var parts in File.ReadAllLines(filePath).Select(o => o.Split(new[] { '\t' }, 2)).Where(o => o.Length == 2))
                    Aliases[parts[0]] = parts[1];
            }
        }

        public string this[string bssid]
        {
            get
            {
                return bssid != null && Aliases.TryGetValue(bssid, out var alias) ? alias : null;
            }
            set
            {
                // Tabs and line breaks in an alias become spaces, so the saved line still splits
                // into exactly one key and one value on reload.
                if (string.IsNullOrEmpty(value))
                    Aliases.Remove(bssid);
                else
                    Aliases[bssid] = value.Replace('\t', ' ').Replace('\n', ' ').Replace('\r', ' ');
                // The folder is created first because the file may be the first one in it, and the
                // whole map is written out each time.
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllLines(FilePath, Aliases.Select(o => o.Key + "\t" + o.Value));
            }
        }
    }
}
