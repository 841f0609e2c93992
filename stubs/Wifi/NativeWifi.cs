// Stand-in for the Windows native Wi-Fi API wrapper (namespace NativeWifi: WlanClient, WlanInterface,
// WlanApi structs/enums, notifications), which only exists on Windows. Only the members the program calls.
// It simulates one adapter whose surroundings are a plain text file named by the environment variable
// WIFI_NETWORKS_FILE (format: stubs/networks.txt). No variable or no file = no adapter.
// The file is re-read on every Scan(), which completes asynchronously through the notification events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using NetSpotWiFi;

namespace NativeWifi
{
	public static class WlanApi
	{
		public enum WlanInterfaceState { NotReady = 0, Connected = 1, Disconnected = 4 }
		public enum WlanConnectionMode { Profile = 0, TemporaryProfile, DiscoverySecure, DiscoveryUnsecure }
		public enum Dot11BssType { Infrastructure = 1, Independent = 2, Any = 3 }
		public enum Dot11PhyType : uint { Unknown = 0, OFDM = 4, HRDSSS = 5, ERP = 6, HT = 7, VHT = 8 }
		public enum Dot11AuthAlgorithm : uint { IEEE80211_Open = 1, IEEE80211_SharedKey = 2, WPA = 3, WPA_PSK = 4, RSNA = 6, RSNA_PSK = 7 }
		public enum Dot11CipherAlgorithm : uint { None = 0, WEP40 = 1, TKIP = 2, CCMP = 4, WEP104 = 5, WEP = 0x101 }
		public enum Dot11OperationMode : uint { Station = 1 }
		[Flags] public enum WlanGetAvailableNetworkFlags { IncludeAllAdhocProfiles = 1, IncludeAllManualHiddenProfiles = 2 }
		[Flags] public enum WlanConnectionFlags { }
		public enum WlanNotificationSource { ACM = 8, MSM = 0x10 }
		public enum WlanNotificationCodeAcm { ScanComplete = 7, ScanFail = 8, ConnectionComplete = 10, InterfaceArrival = 13, InterfaceRemoval = 14, Disconnected = 21 }
		public enum WlanNotificationCodeMsm { AdapterRemoval = 13 }

		public struct WlanNotificationData
		{
			public WlanNotificationSource notificationSource;
			public int notificationCode;

			public object NotificationCode
			{
				get
				{
					if (notificationSource == WlanNotificationSource.MSM)
						return (WlanNotificationCodeMsm)notificationCode;
					return (WlanNotificationCodeAcm)notificationCode;
				}
			}
		}

		public struct Dot11Ssid
		{
			public uint SSIDLength;
			public byte[] SSID;
		}

		public struct WlanRateSet
		{
			/// <summary>Units of 0.5 Mbps; the high bit marks a basic rate.</summary>
			public ushort[] Rates { get; set; }

			public double GetRateInMbps(int index)
			{
				return (Rates[index] & 0x7FFF) * 0.5;
			}
		}

		public struct WlanBssEntry
		{
			public Dot11Ssid dot11Ssid;
			public byte[] dot11Bssid;
			public Dot11BssType dot11BssType;
			public Dot11PhyType dot11BssPhyType;
			public int rssi;
			/// <summary>kHz</summary>
			public uint chCenterFrequency;
			public WlanRateSet wlanRateSet;
		}

		public struct WlanAvailableNetwork
		{
			public Dot11Ssid dot11Ssid;
			public bool securityEnabled;
			public Dot11AuthAlgorithm dot11DefaultAuthAlgorithm;
			public Dot11CipherAlgorithm dot11DefaultCipherAlgorithm;
			public Dot11PhyType[] Dot11PhyTypes { get; set; }
		}

		public struct WlanProfileInfo
		{
			public string profileName;
		}

		public struct WlanAssociationAttributes
		{
			public byte[] dot11Bssid;
			/// <summary>kbps</summary>
			public uint txRate;
		}

		public struct WlanConnectionAttributes
		{
			public string profileName;
			public WlanAssociationAttributes wlanAssociationAttributes;
		}
	}

	public class WlanClient
	{
		public const string FILE_VARIABLE = "WIFI_NETWORKS_FILE";

		public delegate void WlanNotificationEventHandler(WlanApi.WlanNotificationData data);

		public event WlanNotificationEventHandler WlanNotification;

		public WlanInterface[] Interfaces { get; }

		public WlanClient()
		{
			var path = Environment.GetEnvironmentVariable(FILE_VARIABLE);
			Interfaces = File.Exists(path) ? new[] { new WlanInterface(this, path) } : new WlanInterface[0];
		}

		/// <summary>One line of the networks file: a BSS as the adapter would report it.</summary>
		private sealed class Bss
		{
			public string Ssid = "", Security = "Open";
			public byte[] Bssid;
			public int Rssi, Channel, Width = 20;
			public bool Lower, Split, Profile, Connected;
			public List<WlanApi.Dot11PhyType> Phys = new List<WlanApi.Dot11PhyType>();
		}

		public class WlanInterface
		{
			private static readonly Random Prng = new Random();
			private static readonly string[] PhyNames = { "a", "b", "g", "n", "ac" };
			private static readonly WlanApi.Dot11PhyType[] PhyTypes = { WlanApi.Dot11PhyType.OFDM, WlanApi.Dot11PhyType.HRDSSS, WlanApi.Dot11PhyType.ERP, WlanApi.Dot11PhyType.HT, WlanApi.Dot11PhyType.VHT };
			private static readonly string[] SecurityNames = { "Open", "WEP", "WPA-Personal", "WPA2-Personal", "WPA-Enterprise", "WPA2-Enterprise" };
			private static readonly WlanApi.Dot11AuthAlgorithm[] Auths = { WlanApi.Dot11AuthAlgorithm.IEEE80211_Open, WlanApi.Dot11AuthAlgorithm.IEEE80211_Open, WlanApi.Dot11AuthAlgorithm.WPA_PSK, WlanApi.Dot11AuthAlgorithm.RSNA_PSK, WlanApi.Dot11AuthAlgorithm.WPA, WlanApi.Dot11AuthAlgorithm.RSNA };
			private static readonly WlanApi.Dot11CipherAlgorithm[] Ciphers = { WlanApi.Dot11CipherAlgorithm.None, WlanApi.Dot11CipherAlgorithm.WEP, WlanApi.Dot11CipherAlgorithm.TKIP, WlanApi.Dot11CipherAlgorithm.CCMP, WlanApi.Dot11CipherAlgorithm.TKIP, WlanApi.Dot11CipherAlgorithm.CCMP };

			private readonly WlanClient Client;
			private readonly string Path;
			private List<Bss> LastScan;
			/// <summary>SSID joined through Connect*, overriding the file's "connected" flag.</summary>
			private string JoinedSsid;

			public event WlanNotificationEventHandler WlanNotification;

			internal WlanInterface(WlanClient client, string path)
			{
				Client = client;
				Path = path;
			}

			public string InterfaceDescription { get { return "Simulated Wi-Fi adapter (" + System.IO.Path.GetFileName(Path) + ")"; } }
			public WlanApi.Dot11BssType BssType { get { return WlanApi.Dot11BssType.Infrastructure; } }
			public WlanApi.Dot11OperationMode CurrentOperationMode { get { return WlanApi.Dot11OperationMode.Station; } }

			public WlanApi.WlanInterfaceState InterfaceState
			{
				get { return ConnectedBss() != null ? WlanApi.WlanInterfaceState.Connected : WlanApi.WlanInterfaceState.Disconnected; }
			}

			public WlanApi.WlanConnectionAttributes CurrentConnection
			{
				get
				{
					var bss = ConnectedBss();
					if (bss == null)
						throw new Win32Exception(5023); // ERROR_INVALID_STATE: not connected
					return new WlanApi.WlanConnectionAttributes
					{
						profileName = bss.Ssid,
						wlanAssociationAttributes = new WlanApi.WlanAssociationAttributes { dot11Bssid = bss.Bssid, txRate = (uint)(Rates(bss).Max() & 0x7FFF) * 500 }
					};
				}
			}

			/// <summary>Returns at once; the result comes later as ACM ScanComplete or ScanFail.</summary>
			public void Scan()
			{
				ThreadPool.QueueUserWorkItem(_ =>
				{
					Thread.Sleep(100);
					var code = WlanApi.WlanNotificationCodeAcm.ScanComplete;
					try { LastScan = Read(); }
					catch (Exception) { code = WlanApi.WlanNotificationCodeAcm.ScanFail; }
					Notify(code);
				});
			}

			public WlanBssEntryN[] GetNetworkBssList()
			{
				return Scanned().Select(o => new WlanBssEntryN
				{
					BaseEntry = new WlanApi.WlanBssEntry
					{
						dot11Ssid = Ssid(o.Ssid),
						dot11Bssid = o.Bssid,
						dot11BssType = WlanApi.Dot11BssType.Infrastructure,
						dot11BssPhyType = o.Phys.Max(),
						rssi = o.Rssi,
						chCenterFrequency = 1000 * (o.Channel >= 34 ? 5000 + 5 * (uint)o.Channel : o.Channel == 14 ? 2484 : 2407 + 5 * (uint)o.Channel),
						wlanRateSet = new WlanApi.WlanRateSet { Rates = Rates(o) }
					},
					IEs = InformationElements(o)
				}).ToArray();
			}

			/// <summary>One record per named SSID: PHY types of all its BSSes, security of the first.</summary>
			public WlanApi.WlanAvailableNetwork[] GetAvailableNetworkList(WlanApi.WlanGetAvailableNetworkFlags flags)
			{
				return Scanned().Where(o => o.Ssid.Length != 0).GroupBy(o => o.Ssid).Select(g =>
				{
					int security = Array.IndexOf(SecurityNames, g.First().Security);
					return new WlanApi.WlanAvailableNetwork
					{
						dot11Ssid = Ssid(g.Key),
						securityEnabled = security != 0,
						dot11DefaultAuthAlgorithm = Auths[security],
						dot11DefaultCipherAlgorithm = Ciphers[security],
						Dot11PhyTypes = g.SelectMany(o => o.Phys).Distinct().OrderBy(o => o).ToArray()
					};
				}).ToArray();
			}

			public WlanApi.WlanProfileInfo[] GetProfiles()
			{
				// Profiles are the file's lines flagged profile, re-read on every call, rather
				// than the profiles stored on the system as with the Windows API.
				return Read().Where(o => o.Profile).Select(o => o.Ssid).Distinct().Select(o => new WlanApi.WlanProfileInfo { profileName = o }).ToArray();
			}

			public void Connect(WlanApi.WlanConnectionMode mode, WlanApi.Dot11BssType bssType, string profile)
			{
				// The Windows call only starts a connection and reports it later, but here the
				// join happens at once and ConnectionComplete is raised on the caller's thread
				// before this returns.
				if (!ConnectSynchronously(mode, bssType, profile, 0))
					throw new Win32Exception(1168); // ERROR_NOT_FOUND
			}

			public bool ConnectSynchronously(WlanApi.WlanConnectionMode mode, WlanApi.Dot11BssType bssType, string profile, int timeout)
			{
				// Mode, BSS type and timeout are ignored and the result is known at once, whereas
				// the library's ConnectSynchronously waits up to the timeout for the connection
				// notification.
				return Join(profile, Read().Any(o => o.Profile && o.Ssid == profile));
			}

			public bool ConnectSynchronously(WlanApi.WlanConnectionMode mode, WlanApi.Dot11BssType bssType, WlanApi.Dot11Ssid ssid, WlanApi.WlanConnectionFlags flags, int timeout)
			{
				var name = Encoding.UTF8.GetString(ssid.SSID, 0, (int)ssid.SSIDLength);
				return Join(name, Read().Any(o => o.Ssid == name && (o.Profile || o.Security == "Open")));
			}

			private bool Join(string ssid, bool allowed)
			{
				if (allowed && Read().Any(o => o.Ssid == ssid))
				{
					JoinedSsid = ssid;
					Notify(WlanApi.WlanNotificationCodeAcm.ConnectionComplete);
				}
				return allowed && ConnectedBss()?.Ssid == ssid;
			}

			private Bss ConnectedBss()
			{
				var list = Read();
				return JoinedSsid == null ? list.FirstOrDefault(o => o.Connected) : list.Where(o => o.Ssid == JoinedSsid).OrderByDescending(o => o.Rssi).FirstOrDefault();
			}

			private List<Bss> Scanned()
			{
				return LastScan ?? (LastScan = Read());
			}

			private void Notify(WlanApi.WlanNotificationCodeAcm code)
			{
				var data = new WlanApi.WlanNotificationData { notificationSource = WlanApi.WlanNotificationSource.ACM, notificationCode = (int)code };
				WlanNotification?.Invoke(data);
				Client.WlanNotification?.Invoke(data);
			}

			private static WlanApi.Dot11Ssid Ssid(string name)
			{
				var ssid = new WlanApi.Dot11Ssid { SSID = new byte[32] };
				var bytes = Encoding.UTF8.GetBytes(name);
				bytes.CopyTo(ssid.SSID, 0);
				ssid.SSIDLength = (uint)bytes.Length;
				return ssid;
			}

			/// <summary>Supported rates the PHY types imply, in 0.5 Mbps units (b: 1-11, a/g: 6-54 Mbps).</summary>
			private static ushort[] Rates(Bss bss)
			{
				var rates = new List<ushort>();
				if (bss.Phys.Contains(WlanApi.Dot11PhyType.HRDSSS))
					rates.AddRange(new ushort[] { 2, 4, 11, 22 });
				if (bss.Phys.Any(o => o != WlanApi.Dot11PhyType.HRDSSS))
					rates.AddRange(new ushort[] { 12, 18, 24, 36, 48, 72, 96, 108 });
				return rates.ToArray();
			}

			/// <summary>SSID element, then HT Operation (n, ac) and VHT Operation (ac) built from width/secondary.</summary>
			private static byte[] InformationElements(Bss bss)
			{
				var ies = new List<byte> { 0, (byte)Encoding.UTF8.GetByteCount(bss.Ssid) };
				ies.AddRange(Encoding.UTF8.GetBytes(bss.Ssid));
				if (bss.Phys.Contains(WlanApi.Dot11PhyType.HT) || bss.Phys.Contains(WlanApi.Dot11PhyType.VHT))
				{
					var ht = new byte[24];
					ht[0] = IeParser.HT_OPERATION;
					ht[1] = 22;
					ht[2] = (byte)bss.Channel;
					ht[3] = (byte)(bss.Width < 40 ? 0 : bss.Lower ? 3 | 4 : 1 | 4);
					ies.AddRange(ht);
				}
				if (bss.Phys.Contains(WlanApi.Dot11PhyType.VHT))
				{
					// width byte: 0 = 20/40, 1 = 80, 2 = 160, 3 = 80+80
					ies.AddRange(new byte[] { IeParser.VHT_OPERATION, 5, (byte)(bss.Split ? 3 : bss.Width < 80 ? 0 : bss.Width == 80 ? 1 : 2), 0, 0, 0, 0 });
				}
				return ies.ToArray();
			}

			/// <summary>
			/// Lines of "key=value" pairs and flags separated by ';' (see stubs/networks.txt).
			/// A malformed line throws, so the scan fails as a driver error would.
			/// </summary>
			private List<Bss> Read()
			{
				var list = new List<Bss>();
				foreach (var line in File.ReadAllLines(Path))
				{
					if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
						continue;
					var bss = new Bss();
					foreach (var part in line.Split(';').Select(o => o.Trim()).Where(o => o.Length != 0))
					{
						int eq = part.IndexOf('=');
						string key = eq < 0 ? part : part.Substring(0, eq).Trim(), value = eq < 0 ? "" : part.Substring(eq + 1).Trim();
						switch (key)
						{
						case "bssid": bss.Bssid = value.Split(':', '-').Select(o => Convert.ToByte(o, 16)).ToArray(); break;
						case "ssid": bss.Ssid = value; break;
						case "rssi":
							var range = value.Split(new[] { ".." }, StringSplitOptions.None).Select(int.Parse).ToArray();
							// A fresh RSSI is drawn from the inclusive range on every read, so
							// unlike a measured value it changes between scans and between calls;
							// a single number such as -60 stays fixed.
							lock (Prng) bss.Rssi = Prng.Next(range.Min(), range.Max() + 1);
							break;
						case "channel": bss.Channel = int.Parse(value); break;
						case "security": bss.Security = SecurityNames.Contains(value) ? value : throw new FormatException("security: " + value); break;
						case "phy": bss.Phys = value.Split(',').Select(o => PhyTypes[Array.IndexOf(PhyNames, o.Trim())]).ToList(); break;
						case "width": bss.Split = value == "80+80"; bss.Width = bss.Split ? 160 : int.Parse(value); break;
						case "secondary": bss.Lower = value == "below"; break;
						case "profile": bss.Profile = true; break;
						case "connected": bss.Connected = true; break;
						default: throw new FormatException("Unknown key: " + key);
						}
					}
					if (bss.Bssid == null || bss.Bssid.Length != 6 || bss.Channel < 1 || bss.Phys.Count == 0)
						throw new FormatException("bssid, channel and phy are required: " + line);
					list.Add(bss);
				}
				return list;
			}
		}
	}
}
