/*
 * Collects SSIDs into two deduplicated lists using the attached scanner. Names of saved profiles
 * and of open networks count as available, and secured networks seen in a scan count as potential.
 * UpdateLists can be called repeatedly; entries accumulate across calls, and the only removal
 * happens when a name leaves the potential list after it is seen open.
 */
namespace NetSpot.Survey.Active {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class NetworkListProvider {
        private List<String> AvailableNetworks; // Available networks
        private List<String> PotentialNetworks; // Potential networks
        public NetSpot.Wlan.WlanScanner Scanner { get; set; }
        /// <summary>
        /// These read-only views wrap the same list objects the constructor assigns, so they show
        /// every later update.
        /// </summary>
        public IReadOnlyList<String> AvailableNetworkSsids { get; }
        public IReadOnlyList<String>  PotentialNetworkSsids { get; }

        public NetworkListProvider() : base() {
            this.AvailableNetworkSsids = AvailableNetworks = new List<string>();
            this.PotentialNetworkSsids = PotentialNetworks = new List<string>();
        }

        public void UpdateLists() {
            NativeWifi.WlanApi.WlanProfileInfo[] profiles;
            List<NetSpotWiFi.WlanNetworkData> networks;

            // Each phase has its own try, so a failure while reading profiles still lets the scan
            // run; with no Scanner or Interface both results are null and nothing changes.
            try {
                // Profiles
                profiles = this.Scanner?.Interface?.GetProfiles();
                if (profiles != null) {
                    foreach (String name in profiles.Select(o => o.profileName)) {
                        if (!AvailableNetworks.Contains(name)) {
                            AvailableNetworks.Add(name);
                        }
                    }
                }
            } catch (Exception exc) {
                Program.Debugger.Log(NetSpot.Core.Diagnostics.ImportanceType.Warning,
                    exc, "Unable to get the profile list.");
            }

            try {
                // Networks
                networks = this.Scanner?.Scan();
                if (networks != null) {
                    foreach (NativeWifi.WlanApi.WlanAvailableNetwork item
                        in networks.Where(o => o.Network != null).Select(o => o.Network.Value)) {
                        NativeWifi.WlanApi.WlanAvailableNetwork network = item;
                        // The SSID is decoded as UTF-8 from the first SSIDLength bytes of the
                        // buffer.
                        String name = System.Text.Encoding.UTF8.GetString(network.dot11Ssid.SSID, 0, (int)network.dot11Ssid.SSIDLength);
                        // A secured network whose name is already available from a profile is
                        // still added to the potential list.
                        if (network.securityEnabled) {
                            // Potential
                            if (!PotentialNetworks.Contains(name)) {
                                PotentialNetworks.Add(name);
                            }
                        } else {
                            // Open & Available
                            if (!AvailableNetworks.Contains(name)) {
                                AvailableNetworks.Add(name);
                            }
                            // An open sighting moves the name out of potential, so it ends up only
                            // in the available list.
                            if (PotentialNetworks.Contains(name)) {
                                PotentialNetworks.Remove(name);
                            }                            
                        }
                    }
                }
            } catch (Exception exc) {
                Program.Debugger.Log(NetSpot.Core.Diagnostics.ImportanceType.Warning,
                    exc, "Unable to get the open network list.");
            }
        }
    }
}
