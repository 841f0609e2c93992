/*
 * Scans for Wi-Fi networks on the native client's first wireless interface and pairs each BSS
 * entry with a matching available network. Scan holds a monitor on m_SyncRoot, starts a scan and
 * waits on that monitor; Interface_WlanNotification takes the same monitor, records whether the
 * scan completed and pulses the waiter. The interface is dropped on removal notifications or a
 * failed scan, so the next access picks the first interface again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using NativeWifi;
using NetSpot.Core.Diagnostics;
using NetSpot.Core.Activation;
using NetSpotWiFi;

namespace NetSpot.Wlan
{
    public class WlanScanner
    {
        private object m_SyncRoot;
        private WlanClient m_Client;
        /// <summary>
        /// Set only by the notification handler under the monitor and reset by Scan before each
        /// attempt, so a notification left over from an earlier scan cannot count for the next one.
        /// </summary>
        private bool m_IsScanningSucceed;
        private WlanClient.WlanInterface m_Interface;

        /// <summary>
        /// Occurs when Wlan Client notification.
        /// </summary>
        public event WlanClient.WlanNotificationEventHandler WlanClientNotification
        {
            add { m_Client.WlanNotification += value; }
            remove { m_Client.WlanNotification -= value; }
        }

        public WlanClient.WlanInterface[] Interfaces
        {
            get { return m_Client.Interfaces; }
        }

        public WlanClient.WlanInterface Interface
        {
            get
            {
                // Picks the first interface the client reports and subscribes the notification
                // handler once, when it is picked; with no interfaces it stays null and is tried
                // again on the next access.
                if (m_Interface == null)
                {
                    var interfaces = m_Client?.Interfaces;
                    if (interfaces?.Length > 0)
                    {
                        m_Interface = interfaces[0];
                        m_Interface.WlanNotification += Interface_WlanNotification;
                    }
                }
                return m_Interface;
            }
            private set
            {
                // Unsubscribing the old interface stops a dropped adapter from calling the handler
                // after it is replaced.
                if (m_Interface != null)
                {
                    m_Interface.WlanNotification -= Interface_WlanNotification;
                }
                m_Interface = value;
            }
        }

        public WlanApi.WlanConnectionAttributes CurrentConnectionAttributes
        {
            get
            {
                try
                {
                    return Interface.CurrentConnection;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        public WlanScanner()
        {
            m_SyncRoot = new object();
            m_Client = new WlanClient();
            m_IsScanningSucceed = false;
            m_Interface = null;
        }

        /// <summary>
        /// Returns the networks from a successful scan, or null when all attempts fail, no
        /// interface exists, or reading the list fails. The monitor is held throughout, so
        /// concurrent calls run one after another.
        /// </summary>
        public List<WlanNetworkData> Scan()
        {
            List<WlanNetworkData> list = null;
            try
            {
                Monitor.Enter(m_SyncRoot);

                int attempts = 0;
                WlanClient.WlanInterface wlanIface;
                bool success = false;

                // At most three attempts; when each scan times out, the 10-second wait plus the
                // 5-second sleep makes a fully failed Scan take about 45 seconds.
                do
                {
                    attempts++;
                    // Read again on each attempt because a failure or a removal notification may
                    // have cleared the interface; when it is null the attempt is used up without
                    // waiting.
                    wlanIface = Interface;
                    if (wlanIface != null)
                    {
                        try
                        {
                            Program.Debugger.Log(ImportanceType.Info, $"Attempt {attempts} to scan using {wlanIface.InterfaceDescription}.");

                            m_IsScanningSucceed = false;
                            wlanIface.Scan();
                            // Wait releases the lock so the notification handler can record the
                            // result and Pulse. After 10 seconds without a notification the
                            // scan counts as failed.
                            Monitor.Wait(m_SyncRoot, TimeSpan.FromSeconds(10.0));
                            // A timeout leaves the flag false, the same as a ScanFail
                            // notification.
                            success = m_IsScanningSucceed;
                            if (success)
                            {
                                Program.Debugger.Log(ImportanceType.Info, "Scan completed.");
                            }
                            else
                            {
                                Program.Debugger.Log(ImportanceType.Info, "Scan failed.");

                                // Sleep a few seconds to let the driver some time to refresh the network list
                                Thread.Sleep(5000);
                            }


                        }
                        // Most probably interface removed during the scan operation
                        catch (Exception ex)
                        {
                            Program.Debugger.Log(ImportanceType.Warning, ex, "Scan failed.");
                            // Clearing the interface lets the next attempt pick the first
                            // interface afresh.
                            Interface = null;
                        }
                    }
                } while (!success && attempts < 3);

                // "Obtains a list of BSS entries found in the most recent scan for a wireless interface."
                if (success)
                {
                    list = GetNetworkList();
                }
            }
            finally
            {
                Monitor.Exit(m_SyncRoot);
            }

            return list;
        }

        /// <summary>
        /// Any exception gives null, including the one thrown when no interface is available.
        /// </summary>
        public WlanApi.WlanProfileInfo[] GetProfiles()
        {
            try
            {
                return Interface.GetProfiles();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Pairs each BSS entry from the latest scan with an available network of the same SSID.
        /// Entries without a match are kept, with a null network, only when the activator resolves
        /// the hidden-networks feature. Returns null, after logging, if either native query throws.
        /// </summary>
        private List<WlanNetworkData> GetNetworkList()
        {
            try
            {
                bool allowHidden = Program.Base.Activator.IsFeatureResolved(AppFeature.HiddenNetworksScanPossibility);
                List<WlanNetworkData> list = new List<WlanNetworkData>();
                // Gets the list of basic service set (BSS) entries from the wireless network
                var networkBssArr = Interface.GetNetworkBssList();
                // Get the list of available networks
                var availableNetworkArr = Interface.GetAvailableNetworkList(WlanApi.WlanGetAvailableNetworkFlags.IncludeAllManualHiddenProfiles | WlanApi.WlanGetAvailableNetworkFlags.IncludeAllAdhocProfiles);

                // Add BSS entries to the NetworkCollection.
                foreach (var networkBss in networkBssArr)
                {
                    var availableNetwork = FindAvailableNetwork(networkBss, availableNetworkArr);
                    if (availableNetwork == null)
                    {
                        if (allowHidden)
                        {
                            list.Add(new WlanNetworkData(networkBss, null));
                        }
                    }
                    else
                    {
                        list.Add(new WlanNetworkData(networkBss, availableNetwork));
                    }
                }

                return list;
            }
            catch (Exception ex)
            {
                Program.Debugger.Log(ImportanceType.Warning, ex, "Unable to get the list of networks.");
                return null;
            }
        }

        /// <summary>
        /// Returns the first network whose SSID is non-empty and equal to the entry's, so an entry
        /// with an empty SSID never matches.
        /// </summary>
        private WlanApi.WlanAvailableNetwork? FindAvailableNetwork(WlanBssEntryN entry, WlanApi.WlanAvailableNetwork[] networks)
        {
            var ssidFromEntry = GetSsid(entry.BaseEntry.dot11Ssid);

            foreach(var network in networks)
            {
                var ssidFromNetwork = GetSsid(network.dot11Ssid);
                if (!string.IsNullOrEmpty(ssidFromNetwork))
                {
                    if (ssidFromNetwork == ssidFromEntry)
                    {
                        return network;
                    }
                }
            }

            return null;
        }

        private string GetSsid(WlanApi.Dot11Ssid dot11Ssid)
        {
            // Decodes only the first SSIDLength bytes as UTF-8, because the SSID buffer can be
            // longer than the name.
            return Encoding.UTF8.GetString(dot11Ssid.SSID, 0, (int)dot11Ssid.SSIDLength);
        }

        private void Interface_WlanNotification(WlanApi.WlanNotificationData data)
        {
            switch (data.notificationSource)
            {
                case WlanApi.WlanNotificationSource.MSM:
                    switch ((WlanApi.WlanNotificationCodeMsm)data.notificationCode)
                    {
                        case WlanApi.WlanNotificationCodeMsm.AdapterRemoval:
                            Interface = null;
                            break;
                    }
                    break;
                case WlanApi.WlanNotificationSource.ACM:
                    WlanApi.WlanNotificationCodeAcm codeAcm = (WlanApi.WlanNotificationCodeAcm)data.notificationCode;
                    if (codeAcm == WlanApi.WlanNotificationCodeAcm.ScanComplete || codeAcm == WlanApi.WlanNotificationCodeAcm.ScanFail)
                    {
                        try
                        {
                            // The monitor is free while Scan sits in Wait, so this proceeds then
                            // or when no scan is in progress. A pulse with no waiter is lost,
                            // which does no harm because Scan resets the flag first.
                            Monitor.Enter(m_SyncRoot);
                            
                            m_IsScanningSucceed = (codeAcm == WlanApi.WlanNotificationCodeAcm.ScanComplete);

                            Monitor.Pulse(m_SyncRoot);
                        }
                        finally
                        {
                            Monitor.Exit(m_SyncRoot);
                        }
                    }
                    else if (codeAcm == WlanApi.WlanNotificationCodeAcm.InterfaceRemoval)
                    {
                        Interface = null;
                    }
                    break;
            }
        }
    }
}
