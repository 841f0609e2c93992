/*
 * Represents one scanned Wi-Fi access point. The constructor fills identity and radio details
 * (SSID, BSSID, channel, PHY modes, security, network type, rates, raw information-element bytes)
 * from a native BSS entry and an optional available-network record. The measured part is five
 * numbers: RSSI, max interference RSSI and three speeds. ResetDefaultValues, CopyDataFromNetwork,
 * the arithmetic operators, Normalize and GetValueForField work on these, while identity fields
 * ride along through MemberwiseClone. NSettings and ACSettings lazily parse the IE bytes into one
 * shared cached field. Custom ISerializable support writes property-style names and reads both
 * those and underscore field names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace NetSpot
{
    /// <summary>
    /// Because the class implements ISerializable, what gets persisted is decided by GetObjectData
    /// and the protected serialization constructor, not by the field attributes further down.
    /// </summary>
    [Serializable]
    public class WlanNetwork : System.Runtime.Serialization.ISerializable
    {
        #region Enums
        /// <summary>
        /// The constructor fills this from the native Dot11BssType; unmapped native values leave it
        /// as Infrastructure.
        /// </summary>
        public enum NetworkType
        {
            Infrastructure,
            AdHoc,
            Any // Not a operating mode, this is the NDIS wildcard to mean "either".
        }
        /// <summary>
        /// Declaration order doubles as a ranking, because PHYModeMax takes Max() over these
        /// values: ac ranks above n, g, b and a. Unknown is declared last, so a list containing
        /// Unknown makes PHYModeMax return Unknown.
        /// </summary>
        public enum PHYMode
        {
            ie80211a,
            ie80211b,
            ie80211g,
            ie80211n,
            ie80211ac,
            Unknown
        }
        /// <summary>
        /// Band derives this from the channel number alone: channels above 14 map to 5 GHz, and
        /// every other channel, including 0, maps to 2.4 GHz.
        /// </summary>
        public enum FrequencyBand
        {
            Band24GHz,
            Band5Ghz,
        }
        /// <summary>
        /// SecurytyMode parses these names from the security string after turning each '-' into
        /// '_', so a renamed member stops matching and falls back to Unknown. SecurityModeString
        /// reverses the underscore for display.
        /// </summary>
        public enum SecurityMode
        {
            Open,
            WEP,
            WPA_Personal,
            WPA2_Personal,
            WPA_Enterprise,
            WPA2_Enterprise,
            Unknown,
        }
        /// <summary>
        /// Selects one measured value in GetValueForField and in the min, max and default lookups.
        /// RSSI is pinned to 0, and the rest follow in declaration order.
        /// </summary>
        public enum FieldType : uint
        {
            RSSI = 0,
            SIR,
            HttpDownloadSpeed,
            HttpUploadSpeed,
            TransmitRate,
        }
        #endregion Enums

        #region public constants
        /// <summary>
        /// The dBm range that Normalize clamps Rssi to. MIN_RSSI_VALUE is also the starting value
        /// for RSSI, interference RSSI and SIR when nothing was measured.
        /// </summary>
        public const int MIN_RSSI_VALUE = -96;
        public const int MAX_RSSI_VALUE = -10;
        /// <summary>
        /// Upper bound reported for SIR. The SIR lower bound and default reuse MIN_RSSI_VALUE
        /// instead.
        /// </summary>
        public const int MaxSirValue = 96;
        public const int MinSpeedValue = 0;
        /// <summary>
        /// Bounds reported for the three speed fields by GetMinValueForField and
        /// GetMaxValueForField.
        /// </summary>
        public const int MaxSpeedValue = 1000000000;
        #endregion // public constants
        #region public static methods
        /// <summary>
        /// Returns the letter suffix for display. Unknown and any unlisted value give null, which
        /// PHYModesString skips.
        /// </summary>
        public static string PHYModeString(PHYMode aPHYType)
        {
            switch (aPHYType)
            {
                case PHYMode.ie80211a: return "a";
                case PHYMode.ie80211b: return "b";
                case PHYMode.ie80211g: return "g";
                case PHYMode.ie80211n: return "n";
                case PHYMode.ie80211ac: return "ac";
                default: return null;
            }
        }

        /// <summary>
        /// Turns each underscore into a space for display, e.g. WPA2_Enterprise becomes "WPA2
        /// Enterprise"; Open is returned unchanged.
        /// </summary>
        public static string SecurityModeString(SecurityMode aMode)
        {
            return aMode.ToString().Replace("_", " ");
        }

        /// <summary>
        /// Writes each byte as two lowercase hex digits, puts ':' between bytes and upper-cases the
        /// result, e.g. bytes 0x00, 0x1a, 0xff give "00:1A:FF". An empty array gives "".
        /// isSameDevice depends on this colon-separated form.
        /// </summary>
        public static string BssidFromDot11Bssid(byte[] dot11Bssid)
        {
            var bssid = new StringBuilder();
            string sep = "";
            foreach (var b in dot11Bssid)
            {
                bssid.Append(sep);
                bssid.AppendFormat("{0:x2}", b);
                sep = ":";
            }
            return bssid.ToString().ToUpper();
        }

        private static string bssidFromEntry(NetSpotWiFi.WlanBssEntryN entry)
        {
            return BssidFromDot11Bssid(entry.BaseEntry.dot11Bssid);
        }

        /// <summary>
        /// Input is a centre frequency in kHz. Worked examples: 2437000 gives (2437000 - 2407000) /
        /// 5000 = 6; 2484000 falls in the second range and gives 14; 5180000 gives 180000 / 5000 =
        /// 36. Integer division truncates off-grid values, and frequencies outside all three ranges
        /// leave the channel at 0.
        /// </summary>
        private static uint channelFromFrequency(uint frequency)
        {
            uint channel = 0;
            if ((2400000 < frequency) && (2484000 > frequency))
            {
                channel = (frequency - 2407000) / 5000;
            }
            if ((2484000 <= frequency) && (2495000 >= frequency))
            {
                channel = 14;
            }
            if ((5000000 < frequency) && (5900000 > frequency))
            {
                channel = (frequency - 5000000) / 5000;
            }
            return channel;
        }

        /// <summary>
        /// Unlike channelFromFrequency, this returns MHz, e.g. channel 6 gives 2437, 36 gives 5180
        /// and 14 gives 2484. Channel 0 (what channelFromFrequency yields for an unmapped
        /// frequency) and channels 15 to 33 are logged and then throw, and GetFrequencyRange passes
        /// that exception through.
        /// </summary>
        public static uint FrequencyForChannel(uint aChannel)
        {
            if (34 <= aChannel)
                return 5000 + aChannel * 5;
            if ((1 <= aChannel) && (13 >= aChannel))
                return 2407 + aChannel * 5;
            if (14 == aChannel)
                return 2484;
            Program.Debugger.Log(Core.Diagnostics.ImportanceType.Info, string.Format("Invalid channel: {0}", aChannel));
            throw new ArgumentOutOfRangeException("Channel");
        }

        /// <summary>
        /// Maps the native PHY type to the 802.11 letter mode; any other native value becomes
        /// Unknown.
        /// </summary>
        public static PHYMode PHYModeFromDot11PhyType(NativeWifi.WlanApi.Dot11PhyType aPHYType)
        {
            switch (aPHYType)
            {
                case NativeWifi.WlanApi.Dot11PhyType.OFDM:
                    return PHYMode.ie80211a;
                case NativeWifi.WlanApi.Dot11PhyType.HRDSSS:
                    return PHYMode.ie80211b;
                case NativeWifi.WlanApi.Dot11PhyType.ERP:
                    return PHYMode.ie80211g;
                case NativeWifi.WlanApi.Dot11PhyType.HT:
                    return PHYMode.ie80211n;
                case NativeWifi.WlanApi.Dot11PhyType.VHT:
                    return PHYMode.ie80211ac;
                default:
                    return PHYMode.Unknown;
            }
        }

        public static SecurityMode SecurytyMode(NativeWifi.WlanApi.Dot11AuthAlgorithm authAlgorithm, NativeWifi.WlanApi.Dot11CipherAlgorithm cipherAlgorithm)
        {
            // Create a short description of the security mode based on the supported authentication and cipher algorithms.
            string security = Utilities.CreateSecurityString(authAlgorithm, cipherAlgorithm);

            // Convert the security string to a SecurityType value to make it easier to work with.
            SecurityMode securityMode = SecurityMode.Unknown;
            try
            {
                // Enum names cannot contain '-', so a string such as "WPA2-Personal" must become
                // "WPA2_Personal" before parsing. Enum.Parse is case-sensitive here, and any
                // unmatched name throws ArgumentException, which the catch turns into Unknown.
                security = security.Replace("-", "_");
                securityMode = (SecurityMode)Enum.Parse(typeof(SecurityMode), security);
            }
            catch (System.ArgumentException)
            {
                securityMode = SecurityMode.Unknown;
            }
            return securityMode;
        }
        #endregion // public static methods
        #region public methods

        /// <summary>
        /// Copies only the five measured values. SSID, BSSID, channel and the other identity fields
        /// of this instance stay unchanged.
        /// </summary>
        public void CopyDataFromNetwork(WlanNetwork network)
        {
            this.m_Rssi = network.m_Rssi;
            this.m_MaxInteferenceRssi = network.m_MaxInteferenceRssi;

            this.HttpDownloadBitsPerSec = network.HttpDownloadBitsPerSec;
            this.HttpUploadBitsPerSec = network.HttpUploadBitsPerSec;
            this.TransmitRateBitsPerSec = network.TransmitRateBitsPerSec;
        }

        /// <summary>
        /// Restores the same values the field initializers give a new instance: RSSI floor for both
        /// RSSI fields and zero for the speeds.
        /// </summary>
        public void ResetDefaultValues()
        {
            this.m_Rssi = MIN_RSSI_VALUE;
            this.m_MaxInteferenceRssi = MIN_RSSI_VALUE;

            this.HttpDownloadBitsPerSec = 0;
            this.HttpUploadBitsPerSec = 0;
            this.TransmitRateBitsPerSec = 0;
        }

        /// <summary>
        /// Compares the colon-separated parts from the left, case-insensitively, and stops counting
        /// at the first mismatch. For example, "00:1A:2B:3C:4D:5E" and "00:1a:2b:3c:4d:60" share 5
        /// leading parts, so the default threshold of 5 returns true. BSSIDs with different part
        /// counts are never the same device.
        /// </summary>
        public static bool isSameDevice(string aFirstBSSID, string aSecondBSSID, int minSameParts = minSamePartsForSameDevice)
        {
            string[] firstBssidParts = aFirstBSSID.Split(':');
            string[] secondBssidParts = aSecondBSSID.Split(':');

            if (firstBssidParts.Length != secondBssidParts.Length)
            {
                return false;
            }

            var firstBssidPartsLength = firstBssidParts.Length;

            int samePartsCount = 0;
            for (int i = 0; i < firstBssidPartsLength; i++)
            {
                if (String.Compare(firstBssidParts[i], secondBssidParts[i], true) != 0)
                {
                    break;
                }
                samePartsCount++;
            }
            return (minSameParts <= samePartsCount);
        }

        /// <summary>
        /// Returns the occupied band in MHz around the channel's centre frequency. The primary
        /// block is widened by an extension on one side. Examples: channel 36 at 80 MHz gives 5180
        /// ± 40 = 5140..5220. The same channel at 80+80 gives 5140..5300, or 5060..5220 when the
        /// secondary block is lower. A 40 MHz n network on channel 6 gives 2427..2447 extended to
        /// 2467, or down to 2407.
        /// </summary>
        public void GetFrequencyRange(out uint aMinFreq, out uint aMaxFreq)
        {
            aMinFreq = aMaxFreq = 0;
            uint channelWidth = 0;
            uint overlap = 0;
            bool isSecondaryChannelLower = false;

            uint channelFrequency = WlanNetwork.FrequencyForChannel(this.Channel);
            // The VHT widths are used only when the highest PHY mode is ac and the AC settings
            // carry a known width. ACSettings shares its cache with NSettings, so it returns null
            // if the cached parse result is not a TypeACSettings.
            if ((PHYModeMax == PHYMode.ie80211ac) && (null != ACSettings) && ((NetSpotWiFi.TypeACSettings.VHTChannelWidth.Unknown != ACSettings.ChannelWidth)))
            {
                switch (this.ACSettings.ChannelWidth)
                {
                    case NetSpotWiFi.TypeACSettings.VHTChannelWidth.TwentyOrForty:
                        // Under VHT, the 20/40 case takes its width straight from Is40MHz with no
                        // extension block.
                        channelWidth = (uint)(this.ACSettings.Is40MHz ? 40 : 20);
                        overlap = 0;
                        break;
                    case NetSpotWiFi.TypeACSettings.VHTChannelWidth.Eighty:
                        channelWidth = 80;
                        overlap = 0;
                        break;
                    case NetSpotWiFi.TypeACSettings.VHTChannelWidth.OneSixty:
                        channelWidth = 160;
                        overlap = 0;
                        break;
                    case NetSpotWiFi.TypeACSettings.VHTChannelWidth.EightyPlusEighty:
                        // 80+80 is modelled as an 80 MHz primary block plus an 80 MHz extension,
                        // placed on the side given by IsSecondaryChannelLower.
                        channelWidth = 80;
                        overlap = 80;
                        isSecondaryChannelLower = this.ACSettings.IsSecondaryChannelLower;
                        break;
                    default:
                        channelWidth = 20;
                        overlap = 0;
                        break;
                }

            }
            else
            {
                // Without usable AC data, a 40 MHz n channel is a 20 MHz primary block plus a 20
                // MHz extension on the secondary side.
                if ((null != this.NSettings) && (this.NSettings.Is40MHz))
                {
                    channelWidth = 20;
                    overlap = 20;
                    isSecondaryChannelLower = this.NSettings.IsSecondaryChannelLower;
                }
                else
                {
                    channelWidth = 20;
                    overlap = 0;
                }
            }

            // uint arithmetic: the halved width is an integer, and the lower edge assumes the
            // centre frequency is at least half the width.
            aMinFreq = channelFrequency - channelWidth / 2;
            aMaxFreq = channelFrequency + channelWidth / 2;
            // When there is no extension, overlap is 0, so the else branch leaves the upper edge
            // unchanged.
            if (isSecondaryChannelLower)
            {
                aMinFreq = aMinFreq - overlap;
            }
            else
            {
                aMaxFreq = aMaxFreq + overlap;
            }

        }
        #endregion public methods
        #region private static members

        /// <summary>
        /// Converts each entry in the native rate set to Mbps, in rate-set order.
        /// </summary>
        private static List<double> rates(NetSpotWiFi.WlanBssEntryN entry)
        {
            var rates = new List<double>();
            for (int i = 0; i < entry.BaseEntry.wlanRateSet.Rates.Length; i++)
            {
                double rate = entry.BaseEntry.wlanRateSet.GetRateInMbps(i);
                rates.Add(rate);
            }
            return rates;
        }
        #endregion // private static methods

        // -96 is min value possible (in dbm)
        // -10 is max value possible (in dbm)
        private const int minSamePartsForSameDevice = 5;
        private string _ssid;
        private string _bssid;

        public int FoundCount
        {
            get
            {
                return _foundCount;
            }

            set
            {
                _foundCount = value;
            }
        }

        // N protocol specific parameters
        public NetSpotWiFi.TypeNSettings NSettings
        {
            // Parses the IE bytes on first read and caches the result in _settings. Empty or
            // absent IE data returns null without caching. A parse exception is logged and leaves
            // the cache null, so the next read tries again.
            get
            {
                if (_settings != null)
                {
                    return _settings;
                }
                if (_ieData == null || _ieData.Length == 0)
                {
                    return null;
                }
                try
                {
                    _settings = NetSpotWiFi.IeParser.Parse(_ieData);
                }
                catch (Exception ee)
                {
                    Program.Debugger.Log(Core.Diagnostics.ImportanceType.Warning, ee);
                }
                return _settings;
            }
        }

        // AC protocol specific settings
        public NetSpotWiFi.TypeACSettings ACSettings
        {
            // Fills the same _settings cache as NSettings but uses the AC parser. Whichever
            // property is read first decides what is cached for both.
            get
            {
                if (_settings != null)
                {
                    return _settings as NetSpotWiFi.TypeACSettings;
                }
                if (_ieData == null || _ieData.Length == 0)
                {
                    return null;
                }
                try
                {
                    _settings = NetSpotWiFi.IeParser.ParseAC(_ieData);
                }
                catch (Exception ee)
                {
                    Program.Debugger.Log(Core.Diagnostics.ImportanceType.Warning, ee);
                }
                return _settings as NetSpotWiFi.TypeACSettings;
            }
        }

        /// <summary>
        /// The setter stores a private copy, so later changes to the caller's array do not reach
        /// this instance; a null value throws on value.Length. The getter returns the internal
        /// array itself. Setting new bytes does not clear _settings, so an earlier parse stays
        /// cached.
        /// </summary>
        public byte[] IEData
        {
            get
            {
                return this._ieData;
            }
            set
            {
                var dataLength = value.Length;
                this._ieData = new byte[dataLength];
                value.CopyTo(this._ieData, 0);
            }
        }

        public DateTime Time
        {
            get
            {
                return _time;
            }

            set
            {
                _time = value;
            }
        }

        public string SSID
        {
            get
            {
                return _ssid;
            }

            set
            {
                _ssid = value;
            }
        }

        public string BSSID
        {
            get
            {
                return _bssid;
            }

            set
            {
                _bssid = value;
            }
        }

        public double Rssi
        {
            get
            {
                return m_Rssi;
            }

            set
            {
                m_Rssi = value;
            }
        }

        /// <summary>
        /// A signal at or below the RSSI floor reports the floor (-96) instead of a difference.
        /// Otherwise SIR = RSSI - interference. For example, -60 against -80 gives 20, and -60
        /// against the default interference of -96 gives 36.
        /// </summary>
        public double Sir
        {
            get
            {

                double res;

                if(Rssi <= MIN_RSSI_VALUE)
                {
                    res = MIN_RSSI_VALUE;
                }
                else
                {
                    res = m_Rssi - m_MaxInteferenceRssi;
                }
                return res;
            }
        }

        /// <summary>
        /// GetObjectData does not write this value, so a deserialized instance starts with the
        /// field initializer's MIN_RSSI_VALUE.
        /// </summary>
        public double MaxInteferenceRssi
        {
            get
            {
                return m_MaxInteferenceRssi;
            }
            set
            {
                m_MaxInteferenceRssi = value;
            }
        }

        public uint Channel
        {
            get
            {
                return _channel;
            }

            set
            {
                _channel = value;
            }
        }

        public FrequencyBand Band
        {
            get
            {
                if(_channel > 14)
                {
                    return FrequencyBand.Band5Ghz;
                }
                return FrequencyBand.Band24GHz;
            }
        }

        public List<PHYMode> PHYModes
        {
            get
            {
                return _phyModes;
            }
            set
            {
                _phyModes = value;
            }
        }
        /// <summary>
        /// Relies on PHYMode declaration order; an empty or null list returns Unknown.
        /// </summary>
        public PHYMode PHYModeMax
        {
            get
            {
                if (PHYModes == null || PHYModes.Count == 0)
                {
                    return PHYMode.Unknown;
                }
                return PHYModes.Max();
            }
        }

        /// <summary>
        /// Joins the known modes with '/', e.g. [b, g, n] gives "b/g/n". Unknown entries are
        /// skipped, an empty list gives "", and a null list gives null.
        /// </summary>
        public string PHYModesString
        {
            get
            {
                if (_phyModes == null)
                    return null;
                StringBuilder result = new StringBuilder();
                foreach (PHYMode phyMode in _phyModes)
                {
                    string modeString = PHYModeString(phyMode);
                    if (modeString != null)
                    {
                        if (0 < result.Length)
                            result.Append("/");
                        result.Append(modeString);
                    }
                }
                return result.ToString();
            }
        }

        public SecurityMode Security
        {
            get
            {
                return _securityMode;
            }

            set
            {
                _securityMode = value;
            }
        }

        // Channel width of a network in MHz
        public int ChannelWidth
        {
            get
            {
                int res = 20;
                // Parses the IE bytes on every read instead of using the _settings cache. Without
                // IE data, or when the parser returns null, the width stays at 20.
                if (this._ieData != null)
                {
                    NetSpotWiFi.TypeACSettings settings = NetSpotWiFi.IeParser.ParseAC(this._ieData);
                    if (settings != null)
                    {
                        if (settings.ChannelWidth != NetSpotWiFi.TypeACSettings.VHTChannelWidth.Unknown)
                        {
                            switch (settings.ChannelWidth)
                            {
                                case NetSpotWiFi.TypeACSettings.VHTChannelWidth.TwentyOrForty:
                                    if (settings.Is40MHz)
                                    {
                                        res = 40;
                                    }
                                    else
                                    {
                                        res = 20;
                                    }
                                    break;
                                case NetSpotWiFi.TypeACSettings.VHTChannelWidth.Eighty:
                                    res = 80;
                                    break;
                                // Both 80+80 and 160 report 160 MHz, the total width.
                                // GetFrequencyRange places 80+80 as two 80 MHz blocks instead.
                                case NetSpotWiFi.TypeACSettings.VHTChannelWidth.EightyPlusEighty:
                                    res = 160;
                                    break;
                                case NetSpotWiFi.TypeACSettings.VHTChannelWidth.OneSixty:
                                    res = 160;
                                    break;
                            }

                        }
                        else
                        {
                            // With no VHT width, the result falls back to the 40 MHz flag,
                            // otherwise 20.
                            if (settings.Is40MHz)
                            {
                                res = 40;
                            }
                        }
                    }
                }

                return res;
            }

        }

        #region Rates
        /// <summary>
        /// Set only by the BSS-entry constructor and not serialized, so it is null on
        /// default-constructed or deserialized instances.
        /// </summary>
        public List<double> Rates
        {
            get
            {
                return _rates;
            }
        }

        /// <summary>
        /// Highest supported rate in Mbps, or 0 when no rates are known.
        /// </summary>
        public double MaxRate
        {
            get
            {
                if (_rates == null || _rates.Count == 0)
                {
                    return 0;
                }
                return _rates.Max();
            }
        }

        #endregion // Rates
        //
        // Gets or sets the network type
        // 
        public NetworkType Type
        {
            get
            {
                return _networkType;
            }

            set
            {
                _networkType = value;
            }
        }
        //
        // Gets or sets the http download speed in bits per second
        // 
        public double HttpDownloadBitsPerSec
        {
            get
            {
                return _HttpDownloadBitsPerSec;
            }

            set
            {
                _HttpDownloadBitsPerSec = value;
            }
        }
        //
        // Gets or sets the http upload speed in bits per second.
        // 
        public double HttpUploadBitsPerSec
        {
            get
            {
                return _HttpUploadBitsPerSec;
            }

            set
            {
                _HttpUploadBitsPerSec = value;
            }

        }

        //
        // Gets or sets the transmit rate speed  in bit per second
        // 
        public double TransmitRateBitsPerSec
        {
            get
            {
                return _TransmitRateBitsPerSec;
            }

            set
            {
                _TransmitRateBitsPerSec = value;
            }
        }

        /// <summary>
        /// Produces text such as "MyNet/00:1A:2B:3C:4D:5E(-60dbM)".
        /// </summary>
        public override string ToString()
        {
            return this.SSID + "/" + this.BSSID + "(" + this.Rssi + "dbM)";
        }

        #region Serialization
        //
        // Initializes a new instance of the WlanNetwork class with serialized data.
        // 
        protected WlanNetwork(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Get the set of serialization entries.  
            // This includes every serialized field in your class.
            System.Runtime.Serialization.SerializationInfoEnumerator enumerator = info.GetEnumerator();
            // Each stored entry is matched by either its property-style name (what GetObjectData
            // writes) or its underscore field name. Unknown names are ignored, and any field
            // without an entry keeps its initializer value. FoundCount, interference RSSI, rates
            // and cached settings are never restored.
            while (enumerator.MoveNext())
            {
                System.Runtime.Serialization.SerializationEntry entry = enumerator.Current;
                switch (entry.Name)
                {
                    case "_ssid":
                    case "SSID":
                        _ssid = (string)entry.Value;
                        break;
                    case "_bssid":
                    case "BSSID":
                        _bssid = (string)entry.Value;
                        break;
                    case "_rssi":
                    case "RSSI":
                        m_Rssi = (double)entry.Value;
                        break;
                    case "_channel":
                    case "Channel":
                        // The cast unboxes directly, so the stored value must be a uint, as
                        // GetObjectData writes it; any other numeric type throws
                        // InvalidCastException.
                        _channel = (uint)entry.Value;
                        break;
                    case "_phyModes":
                    case "PHYModes":
                        _phyModes = (List<PHYMode>)entry.Value;
                        break;
                    case "_securityMode":
                    case "SecurityMode":
                        _securityMode = (SecurityMode)entry.Value;
                        break;
                    case "_time":
                    case "Time":
                        _time = (DateTime)entry.Value;
                        break;
                    case "_ieData":
                    case "IEData":
                        {
                            var tmp = (byte[])entry.Value;
                            // A null IE entry leaves _ieData null, matching GetObjectData, which
                            // omits the entry when there is no data.
                            if (tmp == null)
                            {
                                break;
                            }
                            // Copies the bytes so the instance does not share the array held by
                            // the serialization info.
                            _ieData = new byte[tmp.Length];
                            tmp.CopyTo(_ieData, 0);
                            break;
                        }
                    case "_networkType":
                    case "NetworkType":
                        _networkType = (NetworkType)entry.Value;
                        break;
                    case "_HttpDownloadBitsPerSec":
                    case "HttpDownloadSpeed":
                        // Speeds go through their properties, which plain-assign the backing
                        // fields.
                        HttpDownloadBitsPerSec = (double)entry.Value;
                        break;
                    case "_HttpUploadBitsPerSec":
                    case "HttpUploadSpeed":
                        HttpUploadBitsPerSec = (double)entry.Value;
                        break;
                    case "_TransmitRateBitsPerSec":
                    case "TransmitRate":
                        TransmitRateBitsPerSec = (double)entry.Value;
                        break;
                }
            }
        }

        //
        // Populates a System.Runtime.Serialization.SerializationInfo with the data needed to serialize the target object
        // 
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Always writes property-style names, which the serialization constructor accepts
            // alongside the underscore names. FoundCount, interference RSSI, rates and cached
            // settings are not written.
            info.AddValue("SSID", _ssid);
            info.AddValue("BSSID", _bssid);
            info.AddValue("RSSI", m_Rssi);
            info.AddValue("Channel", _channel);
            // _phyModes.GetType() requires PHYModes to be non-null at serialization time; a null
            // list throws NullReferenceException here.
            info.AddValue("PHYModes", _phyModes, _phyModes.GetType());
            info.AddValue("SecurityMode", _securityMode, _securityMode.GetType());
            info.AddValue("Time", _time, _time.GetType());
            info.AddValue("NetworkType", _networkType, _networkType.GetType());
            info.AddValue("HttpDownloadSpeed", HttpDownloadBitsPerSec);
            info.AddValue("HttpUploadSpeed", HttpUploadBitsPerSec);
            info.AddValue("TransmitRate", TransmitRateBitsPerSec);
            // The IE entry is left out when there is no data, so readers find no entry and keep
            // _ieData null.
            if (_ieData != null)
            {
                info.AddValue("IEData", _ieData, _ieData.GetType());
            }
        }

        #endregion // Serialization
        //
        // Creates a copy of this network
        // 
        public WlanNetwork Copy()
        {
            // MemberwiseClone is shallow. Only the IE bytes are duplicated below, so the copy
            // still shares the PHY mode list, the rate list and the cached settings with the
            // original.
            var result = (WlanNetwork)this.MemberwiseClone();
            if (_ieData != null)
            {
                result._ieData = new byte[_ieData.Length];
                _ieData.CopyTo(result._ieData, 0);
            }
            return result;
        }
        //
        // Clamps Rssi to its valid range and sets TransmitRateBitsPerSec, HttpUploadBitsPerSec and HttpDownloadBitsPerSec
        // to prevent negative values 
        // 
        public void Normalize()
        {
            // Sums, differences and scaled values from the operators can leave the valid range.
            // For example, an Rssi of -5 is clamped to -10, and -120 is clamped to -96.
            if (this.Rssi > WlanNetwork.MAX_RSSI_VALUE)
            {
                this.Rssi = WlanNetwork.MAX_RSSI_VALUE;
            }

            if (this.Rssi < WlanNetwork.MIN_RSSI_VALUE)
            {
                this.Rssi = WlanNetwork.MIN_RSSI_VALUE;
            }

            // prevent negative value, as float can have negative vlue
            if (this.HttpDownloadBitsPerSec < 0)
            {
                this.HttpDownloadBitsPerSec = 0;
            }

            if (this.HttpUploadBitsPerSec < 0)
            {
                this.HttpUploadBitsPerSec = 0;
            }

            if (this.TransmitRateBitsPerSec < 0)
            {
                this.TransmitRateBitsPerSec = 0;
            }
        }
        //
        // Gets the value of the given field; speeds are returned in Mbit per second.
        // 
        public double GetValueForField(FieldType aFieldType)
        {
            // RSSI and SIR come back in dB as stored, while speeds are divided by 1,000,000, e.g.
            // 54,000,000 bits per second returns 54. An integer cast to FieldType outside the five
            // members throws ArgumentException.
            switch (aFieldType)
            {
                case FieldType.RSSI:
                    return this.Rssi;
                case FieldType.SIR:
                    return this.Sir;
                case FieldType.HttpDownloadSpeed:
                    return this.HttpDownloadBitsPerSec / 1000000;
                case FieldType.HttpUploadSpeed:
                    return this.HttpUploadBitsPerSec / 1000000;
                case FieldType.TransmitRate:
                    return this.TransmitRateBitsPerSec / 1000000;
                default:
                    throw new ArgumentException("Undifined field type");
            }
        }
        //
        // Gets the maximum value for the given field.
        // 
        public static double GetMaxValueForField(FieldType aFieldType)
        {
            // Static lookup with no instance state; pairs with GetMinValueForField to give each
            // field's range.
            switch (aFieldType)
            {
                case FieldType.RSSI:
                    return MAX_RSSI_VALUE;
                case FieldType.SIR:
                    return MaxSirValue;
                case FieldType.HttpDownloadSpeed:
                case FieldType.HttpUploadSpeed:
                case FieldType.TransmitRate:
                    return MaxSpeedValue;
                default:
                    throw new ArgumentException("Undifined field type");
            }
        }
        //
        // Gets the minimum value for the given field.
        // 
        public static double GetMinValueForField(FieldType aFieldType)
        {
            // SIR shares the RSSI floor, which matches what Sir returns when the signal is at or
            // below the floor.
            switch (aFieldType)
            {
                case FieldType.RSSI:
                    return MIN_RSSI_VALUE;
                case FieldType.SIR:
                    return MIN_RSSI_VALUE;
                case FieldType.HttpDownloadSpeed:
                case FieldType.HttpUploadSpeed:
                case FieldType.TransmitRate:
                    return MinSpeedValue;
                default:
                    throw new ArgumentException("Undifined field type");
            }
        }
        //
        // Gets the default value for the given field.
        // 
        public static double GetDefaultValueForField(FieldType aFieldType)
        {
            // These mirror ResetDefaultValues: the RSSI floor for RSSI and SIR, and zero for the
            // three speeds.
            switch (aFieldType)
            {
                case FieldType.RSSI:
                    return MIN_RSSI_VALUE;
                case FieldType.SIR:
                    return MIN_RSSI_VALUE;
                case FieldType.HttpDownloadSpeed:
                case FieldType.HttpUploadSpeed:
                case FieldType.TransmitRate:
                    return 0;
                default:
                    throw new ArgumentException("Undifined field type");
            }
        }

        private System.DateTime _time;
        private int _foundCount;
        /// <summary>
        /// Raw information-element bytes from the scan, copied on every write so no caller array is
        /// shared.
        /// </summary>
        private byte[] _ieData = null;


        private NetworkType _networkType;
        private double _HttpDownloadBitsPerSec = 0;
        private double _HttpUploadBitsPerSec = 0;
        private double _TransmitRateBitsPerSec = 0;
        /// <summary>
        /// Starts at the floor so an unmeasured network reads as having no signal.
        /// </summary>
        private double m_Rssi = MIN_RSSI_VALUE;
        private List<PHYMode> _phyModes = new List<PHYMode>();
        /// <summary>
        /// This marker does not affect ISerializable output; the value is left out because
        /// GetObjectData never writes it.
        /// </summary>
        [NonSerialized]
        private double m_MaxInteferenceRssi = MIN_RSSI_VALUE;
        WlanNetwork.SecurityMode _securityMode;
        private uint _channel;

        [NonSerialized]
        private List<double> _rates;
        /// <summary>
        /// Shared cache for NSettings and ACSettings, filled by whichever of them is read first.
        /// </summary>
        [NonSerialized]
        NetSpotWiFi.TypeNSettings _settings = null;

        #region constructor
        //
        // Initializes a new instance of the WlanNetwork class
        // IEData will be initialized if a WLAN_BSS_ENTRY is given
        public WlanNetwork(NetSpotWiFi.WlanBssEntryN entry = null, NativeWifi.WlanApi.WlanAvailableNetwork? availableNetwork = null)
        {
            // The parameterless path (also taken on a null entry) leaves every field at its
            // initializer value: no time, SSID or BSSID.
            if (entry == null)
            {
                return;
            }

            // Uses local time, not UTC.
            this._time = System.DateTime.Now;
            // Get the BSSID
            _bssid = bssidFromEntry(entry);

            // Get the SSID
            this._ssid = string.Empty;
            // A zero length or a leading zero byte is treated as no usable SSID, so the
            // available-network record is tried next. Each source decodes exactly SSIDLength bytes
            // as UTF-8.
            if (0 < entry.BaseEntry.dot11Ssid.SSIDLength && 0 != entry.BaseEntry.dot11Ssid.SSID[0])
            {
                _ssid = System.Text.Encoding.UTF8.GetString(entry.BaseEntry.dot11Ssid.SSID, 0, (int)entry.BaseEntry.dot11Ssid.SSIDLength);
            }
            else if (availableNetwork != null && 0 < availableNetwork.Value.dot11Ssid.SSIDLength && 0 != availableNetwork.Value.dot11Ssid.SSID[0])
            {
                _ssid = System.Text.Encoding.UTF8.GetString(availableNetwork.Value.dot11Ssid.SSID, 0, (int)availableNetwork.Value.dot11Ssid.SSIDLength);
            }
            // When neither source yields a name, the localized hidden-SSID label is stored instead
            // of an empty string.
            if(_ssid == string.Empty)
            {
                _ssid = Localization.Lang.GLOB_HIDDEN_SSID;
            }

            // Get the signal quality in dBm
            this.m_Rssi = entry.BaseEntry.rssi;

            // Get the channel the access point uses
            this._channel = channelFromFrequency(entry.BaseEntry.chCenterFrequency);

            // Get all supported PHY types
            var phyModesKey = new List<PHYMode>();
            // The available-network list can carry several PHY types and drops any that map to
            // Unknown. Without that record, only the BSS entry's own type is used, and it is added
            // even when it maps to Unknown.
            if (availableNetwork != null)
            {
                var availableNetworkValue = availableNetwork.Value;
                foreach (var phyType in availableNetworkValue.Dot11PhyTypes)
                {
                    var item = WlanNetwork.PHYModeFromDot11PhyType(phyType);
                    if (PHYMode.Unknown != item)
                    {
                        phyModesKey.Add(item);
                    }
                }
            }
            else if (entry != null)
            {
                var item = WlanNetwork.PHYModeFromDot11PhyType(entry.BaseEntry.dot11BssPhyType);
                phyModesKey.Add(item);
            }
            this._phyModes = phyModesKey;


            // Get some operation information
            this._securityMode = SecurityMode.Unknown;
            // Security can only be derived from the available-network record's default algorithms;
            // without it the mode stays Unknown.
            if (availableNetwork != null)
            {
                var availableNetworkValue = availableNetwork.Value;
                this._securityMode = SecurytyMode(availableNetworkValue.dot11DefaultAuthAlgorithm, availableNetworkValue.dot11DefaultCipherAlgorithm);
            }


            // Infrastructure is preset so native BSS types outside the three cases keep a defined
            // value.
            this._networkType = NetworkType.Infrastructure;
            switch (entry.BaseEntry.dot11BssType)
            {
                case NativeWifi.WlanApi.Dot11BssType.Infrastructure:
                    _networkType = NetworkType.Infrastructure;
                    break;
                case NativeWifi.WlanApi.Dot11BssType.Independent:
                    _networkType = NetworkType.AdHoc;
                    break;
                case NativeWifi.WlanApi.Dot11BssType.Any:
                    _networkType = NetworkType.Any;
                    break;
            }


            // Get support datarates
            _rates = rates(entry);


            // Copy information elements
            if (entry.IEs != null)
            {
                int containerSize = entry.IEs.Length;
                _ieData = new byte[containerSize];
                entry.IEs.CopyTo(_ieData, 0);
            }
        }

        #endregion // constructor
        #region operators

        /// <summary>
        /// A null operand is replaced by a clone of the other one with measurements reset to
        /// defaults, so identity fields always come from a non-null side. The RSSI default is -96,
        /// not 0, so a + null with a.Rssi = -60 gives -156. If both operands are null,
        /// b.MemberwiseClone throws NullReferenceException.
        /// </summary>
        public static WlanNetwork operator +(WlanNetwork a, WlanNetwork b)
        {
            if (a == null)
            {
                a = (WlanNetwork)b.MemberwiseClone();
                a.Rssi = GetDefaultValueForField(FieldType.RSSI);
                a.m_MaxInteferenceRssi = MIN_RSSI_VALUE;
                a.HttpDownloadBitsPerSec = 0;
                a.HttpUploadBitsPerSec = 0;
                a.TransmitRateBitsPerSec = 0;
            }
            if (b == null)
            {
                b = (WlanNetwork)a.MemberwiseClone();
                b.Rssi = GetDefaultValueForField(FieldType.RSSI);
                b.m_MaxInteferenceRssi = MIN_RSSI_VALUE;
                b.HttpDownloadBitsPerSec = 0;
                b.HttpUploadBitsPerSec = 0;
                b.TransmitRateBitsPerSec = 0;
            }
            // Only the five measured values are combined; the result shares the lists and settings
            // of a through the shallow clone.
            var result = (WlanNetwork)a.MemberwiseClone();
            result.Rssi = a.Rssi + b.Rssi;
            result.m_MaxInteferenceRssi = a.m_MaxInteferenceRssi + b.m_MaxInteferenceRssi;
            result.HttpDownloadBitsPerSec = a.HttpDownloadBitsPerSec + b.HttpDownloadBitsPerSec;
            result.HttpUploadBitsPerSec = a.HttpUploadBitsPerSec + b.HttpUploadBitsPerSec;
            result.TransmitRateBitsPerSec = a.TransmitRateBitsPerSec + b.TransmitRateBitsPerSec;
            return result;
        }

        /// <summary>
        /// Same null handling as +, so a - null with a.Rssi = -60 gives -60 - (-96) = 36.
        /// </summary>
        public static WlanNetwork operator -(WlanNetwork a, WlanNetwork b)
        {
            if (a == null)
            {
                a = (WlanNetwork)b.MemberwiseClone();
                a.Rssi = GetDefaultValueForField(FieldType.RSSI);
                a.m_MaxInteferenceRssi = MIN_RSSI_VALUE;
                a.HttpDownloadBitsPerSec = 0;
                a.HttpUploadBitsPerSec = 0;
                a.TransmitRateBitsPerSec = 0;
            }
            if (b == null)
            {
                b = (WlanNetwork)a.MemberwiseClone();
                b.Rssi = GetDefaultValueForField(FieldType.RSSI);
                b.m_MaxInteferenceRssi = MIN_RSSI_VALUE;
                b.HttpDownloadBitsPerSec = 0;
                b.HttpUploadBitsPerSec = 0;
                b.TransmitRateBitsPerSec = 0;
            }
            var result = (WlanNetwork)a.MemberwiseClone();
            result.Rssi = a.Rssi - b.Rssi;
            result.m_MaxInteferenceRssi = a.m_MaxInteferenceRssi - b.m_MaxInteferenceRssi;
            result.HttpDownloadBitsPerSec = a.HttpDownloadBitsPerSec - b.HttpDownloadBitsPerSec;
            result.HttpUploadBitsPerSec = a.HttpUploadBitsPerSec - b.HttpUploadBitsPerSec;
            result.TransmitRateBitsPerSec = a.TransmitRateBitsPerSec - b.TransmitRateBitsPerSec;
            return result;
        }

        /// <summary>
        /// Scales every measured value, e.g. Rssi -60 with n = 0.5 gives -30. Identity fields are
        /// cloned unchanged from a.
        /// </summary>
        public static WlanNetwork operator *(WlanNetwork a, double n)
        {
            if (a == null)
            {
                throw new ArgumentNullException("a", "The value of the parameter is null.");
            }
            var result = (WlanNetwork)a.MemberwiseClone();
            result.Rssi = a.Rssi * n;
            result.m_MaxInteferenceRssi = a.m_MaxInteferenceRssi * n;
            result.HttpDownloadBitsPerSec = a.HttpDownloadBitsPerSec * n;
            result.HttpUploadBitsPerSec = a.HttpUploadBitsPerSec * n;
            result.TransmitRateBitsPerSec = a.TransmitRateBitsPerSec * n;
            return result;
        }

        /// <summary>
        /// Division is in double, so n = 0 yields infinities or NaN rather than an exception.
        /// Together with +, this gives element-wise averages such as (x + y) / 2.
        /// </summary>
        public static WlanNetwork operator /(WlanNetwork a, double n)
        {
            if (a == null)
            {
                throw new ArgumentNullException("a", "The value of the parameter is null.");
            }
            var result = (WlanNetwork)a.MemberwiseClone();
            result.Rssi = a.Rssi / n;
            result.m_MaxInteferenceRssi = a.m_MaxInteferenceRssi / n;
            result.HttpDownloadBitsPerSec = a.HttpDownloadBitsPerSec / n;
            result.HttpUploadBitsPerSec = a.HttpUploadBitsPerSec / n;
            result.TransmitRateBitsPerSec = a.TransmitRateBitsPerSec / n;
            return result;
        }
        #endregion // operators
    }

}
