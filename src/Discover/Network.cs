using System;
using System.Collections.Generic;
using System.Drawing;
using NetSpotWiFi;

namespace NetSpot.Discover
{
	#region Event Arguments

	#region NetworkEventArgs

	/// <summary>
	/// Represents arguments for <c>NetworkEvent</c>.
	/// </summary>
	public class NetworkEventArgs : EventArgs
	{
		/// <summary>
		/// Gets the source network of event.
		/// </summary>
		/// <value>A <b>Network</b> objects that contains the source network of event.</value>
		public Network Network { get; }

		/// <summary>
		/// Initializes a new instance of the <b>NetworkEventArgs</b> class.
		/// </summary>
		/// <param name="network">The source network of event.</param>
		public NetworkEventArgs(Network network)
		{
			Network = network;
		}
	}

	#endregion // NetworkEventArgs

	#endregion // Event Arguments

	#region Network

	/// <summary>
	/// Represents networks discovered by scanner, and contains their general and order information.
	/// </summary>
	public sealed class Network
	{
		#region Fields
		#region Static

		/// <summary>
		/// A value that determines the lowest signal level.
		/// </summary>
		public const double MIN_SIGNAL = -96;
		/// <summary>
		/// A value that determines the highest signal level.
		/// </summary>
		public const double MAX_SIGNAL = -10;

		/// <summary>
		/// A value that determines the boundary between the lower and middle zones.
		/// </summary>
		public const double LEVEL_LOWER_ORIGIN = 0.1;
		/// <summary>
		/// A value that determines the boundary between the middle and upper zones.
		/// </summary>
		public const double LEVEL_MIDDLE_ORIGIN = 0.4;
		/// <summary>
		/// A value that determines the boundary between the upper zone and highest level.
		/// </summary>
		public const double LEVEL_UPPER_ORIGIN = 0.7;

		/// <summary>
		/// The array of chars used to trim the SSID.
		/// </summary>
		private static readonly char[] SsidTrimChars = new[] { ' ', '\n', '\0' }; // 32-space 10-newline 0-null

		/// <summary>
		/// Represents the tone for the lowest signal level.
		/// </summary>
		public static readonly Color LevelLowerTone = Color.FromArgb(255, 0, 0); // Red
		/// <summary>
		/// Represents the tone for the middle signal level.
		/// </summary>
		public static readonly Color LevelMiddleTone = Color.FromArgb(255, 165, 0); // Orange
		/// <summary>
		/// Represents the tone for the highest signal level.
		/// </summary>
		public static readonly Color LevelUpperTone = Color.FromArgb(0, 180, 0); // Green

		#endregion // Static

		/// <summary>
		/// Contains the index number of the scan that specified <c>FirstTime</c>.
		/// </summary>
		private int IndexOf_FirstTime;
		/// <summary>
		/// Contains the index number of the scan that specified <c>LastTime</c>.
		/// </summary>
		private int IndexOf_LastTime;

		/// <summary>
		/// Contains the index number of the scan that specified the lowest signal at all time.
		/// </summary>
		private int IndexOf_MinSignal;
		/// <summary>
		/// Contains the index number of the scan that specified the highest signal at all time.
		/// </summary>
		private int IndexOf_MaxSignal;

		/// <summary>
		/// Contains the index number of the last scan that the network had a change in its channel.
		/// </summary>
		private int IndexOf_LastChannelChanging;
		/// <summary>
		/// Contains the index number of the last scan that the network had a change in its security.
		/// </summary>
		private int IndexOf_LastSecurityChanging;

		private string m_Key;

		private string m_Ssid;
		private string m_Bssid;

		private double m_Signal;

		/// <summary>
		/// This flag is stamped onto the next entry added and then reset to NotSet. It starts as
		/// Begin for the first entry and becomes Resume after SetPause.
		/// </summary>
		private HistoryEntry.FlagTypes NextEntryFlag = HistoryEntry.FlagTypes.Begin;

		#endregion // Fields

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <b>Network</b> class that contains indicated data.
		/// </summary>
		/// <param name="key">The key for this network.</param>
		/// <param name="prototype">The source of data for this network.</param>
		/// <param name="color">The display color of this network.</param>
		/// <param name="number">The scan list number that includes this network.</param>
		/// <param name="time">The elapsed time when this network discovered.</param>
		public Network(string key, WlanNetwork prototype, Color color, int number, TimeSpan time)
		{
			// The key is checked before Update runs, so a rejected network never adds a history
			// entry.
			if (key == null)
			{
				throw new ArgumentNullException(nameof(key), "The value of the parameter is null.");
			}

			m_Key = key;

			CheckBoxTone = color;

			// The constructor reuses Update, so the first history entry is created here. It
			// carries the Begin flag from the NextEntryFlag field initializer.
			Update(prototype, number, time);
		}

		#endregion // Constructor

		#region Properties
		#region Static

		/// <summary>
		/// Gets a <see cref="Color"/> structure that represents the signal level tone for the specified value of <c>Signal</c>.
		/// </summary>
		/// <value>A <see cref="Color"/> structure that represents the signal level tone.</value>
		public static Color GetLevelToneForSignal(double signal)
		{
			// Maps the dBm reading onto 0..1 between MIN_SIGNAL and MAX_SIGNAL. For example, -53
			// dBm gives (-53 + 96) / 86 = 0.5. Readings outside that range give values below 0 or
			// above 1, and those clamp to the end tones through the outer branches.
			double percentage = (signal - MIN_SIGNAL) / (MAX_SIGNAL - MIN_SIGNAL);
			// The tone stays pure red up to 10 %, blends red to orange from 10 % to 40 %, blends
			// orange to green from 40 % to 70 %, and stays pure green above 70 %.
			if (percentage <= LEVEL_LOWER_ORIGIN)
			{
				return LevelLowerTone;
			}
			else if (percentage <= LEVEL_MIDDLE_ORIGIN)
			{
				// This is the position inside the lower band, from 0 to 1. For example, a
				// percentage of 0.25 gives (0.25 - 0.1) / 0.3 = 0.5, which is halfway between red
				// and orange, i.e. (255, 82, 0) after the byte cast truncates.
				double changeRate = (percentage - LEVEL_LOWER_ORIGIN) / (LEVEL_MIDDLE_ORIGIN - LEVEL_LOWER_ORIGIN);
				return Color.FromArgb(
					(byte)(LevelLowerTone.R + (changeRate * (LevelMiddleTone.R - LevelLowerTone.R))),
					(byte)(LevelLowerTone.G + (changeRate * (LevelMiddleTone.G - LevelLowerTone.G))),
					(byte)(LevelLowerTone.B + (changeRate * (LevelMiddleTone.B - LevelLowerTone.B)))
				);
			}
			else if (percentage <= LEVEL_UPPER_ORIGIN)
			{
				// This is the position inside the upper band, from 0 to 1. For example, 0.55 gives
				// 0.5 and blends to (127, 172, 0). Each channel stays between its two endpoint
				// values, so the byte casts cannot overflow.
				double changeRate = (percentage - LEVEL_MIDDLE_ORIGIN) / (LEVEL_UPPER_ORIGIN - LEVEL_MIDDLE_ORIGIN);
				return Color.FromArgb(
					(byte)(LevelMiddleTone.R + (changeRate * (LevelUpperTone.R - LevelMiddleTone.R))),
					(byte)(LevelMiddleTone.G + (changeRate * (LevelUpperTone.G - LevelMiddleTone.G))),
					(byte)(LevelMiddleTone.B + (changeRate * (LevelUpperTone.B - LevelMiddleTone.B)))
				);
			}
			else
			{
				return LevelUpperTone;
			}
		}

		#endregion // Static

		/// <summary>
		/// Gets the key for this network.
		/// </summary>
		/// <value>A <b>String</b> that represents the key for this network.</value>
		public string Key
		{
			get { return m_Key; }
		}

		/// <summary>
		/// Gets the last scan list number that includes this network.
		/// </summary>
		/// <value>A <b>Int32</b> that represents the last scan's number.</value>
		public int LastScanNumber { get; private set; }

		/// <summary>
		/// Gets the last time when this network updated.
		/// </summary>
		/// <value>A <b>TimeSpan</b> that represents the last updated elapsed time.</value>
		public TimeSpan LastUpdateTime { get; private set; }

		/// <summary>
		/// Gets the network SSID.
		/// </summary>
		/// <value>A <b>String</b> that represents the SSID.</value>
		public string Ssid
		{
			get { return m_Ssid; }
		}
		/// <summary>
		/// Gets the network BSSID.
		/// </summary>
		/// <value>A <b>String</b> that represents the BSSID.</value>
		public string Bssid
		{
			get { return m_Bssid; }
		}
		/// <summary>
		/// Gets or sets the network alias (nickname).
		/// </summary>
		/// <value>A <b>String</b> that represents the alias.</value>
		public string Alias
		{
			get
			{
				// Aliases are stored per BSSID and not per key, so every Network with the same
				// BSSID shares one alias.
				return AliasRegistry.Default[m_Bssid];
			}
			set
			{
				AliasRegistry.Default[m_Bssid] = value;
			}
		}

		/// <summary>
		/// Gets the last signal strength of the network.
		/// </summary>
		/// <value>A <b>Double</b> that represents last signal strength.</value>
		public double Signal
		{
			get { return m_Signal; }
		}
		/// <summary>
		/// Gets the last signal normal value of the network.
		/// </summary>
		/// <value>A <b>Double</b> that represents last signal normal value.</value>
		public double SignalPercentage
		{
			// This uses the same normalisation as GetLevelToneForSignal. It is 0 for an absent
			// network and is not clamped, so readings outside MIN_SIGNAL..MAX_SIGNAL fall outside
			// 0..1.
			get { return (m_Signal - MIN_SIGNAL) / (MAX_SIGNAL - MIN_SIGNAL); }
		}
		/// <summary>
		/// Gets a value that determines whether network signal is absent or not.
		/// </summary>
		/// <value>A <b>Boolean</b> that represents the value.</value>
		public bool IsAbsent
		{
			// Absence is encoded only as the exact MIN_SIGNAL value that UpdateAsAbsent writes. A
			// real reading of -96 dBm is also treated as absent.
			get { return m_Signal == MIN_SIGNAL; }
		}

		/// <summary>
		/// Gets the last frequency band of the network.
		/// </summary>
		/// <value>A <b>FrequencyBand</b> that represents last frequency band.</value>
		public WlanNetwork.FrequencyBand Band { get; private set; }
		// 1-13 (2.4 GHz) 36-165 (5 GHz)

		/// <summary>
		/// Gets the last primary channel of the network.
		/// </summary>
		/// <value>A <b>Int32</b> that represents last primary channel.</value>
		public int Channel { get; private set; }
		/// <summary>
		/// Gets the last secondary channel (0="No", -1="Below", 1="Above") of the network.
		/// </summary>
		/// <value>A <b>Int32</b> that represents last secondary channel.</value>
		public int SecondaryChannel { get; private set; }

		/// <summary>
		/// Gets the last width of the network channel.
		/// </summary>
		/// <value>A <b>Int32</b> that represents last channel width.</value>
		public int Width { get; private set; }
		/// <summary>
		/// Gets the last secondary width of the network channel.
		/// </summary>
		/// <value>A <b>Int32</b> that represents last secondary channel width.</value>
		public int SecondaryWidth { get; private set; }

		// 22-40 (2.4 GHz) 20-80 (5 GHz)
		//  2 MHz  20 MHz

		/// <summary>
		/// Gets the last vendor of the network.
		/// </summary>
		/// <value>A <b>String</b> that represents last vendor.</value>
		public string Vendor { get; private set; }

		/// <summary>
		/// Gets the last security mode of the network.
		/// </summary>
		/// <value>A <b>String</b> that represents last security mode.</value>
		public string Security { get; private set; }
		/// <summary>
		/// Gets a value that determines whether network security mode is secured or not.
		/// </summary>
		/// <value>A <b>Boolean</b> that represents the value.</value>
		public bool IsSecured { get; private set; }

		/// <summary>
		/// Gets the network standard.
		/// </summary>
		/// <value>A <see cref="WlanNetwork.PHYMode"/> that represents the standard.</value>
		public WlanNetwork.PHYMode Mode { get; private set; }
		// 11a 11b 11g 11n 11ac

		/// <summary>
		/// Gets or sets a value that determines whether this network is connected or not.
		/// </summary>
		/// <value>A <b>Boolean</b> that represents the value.</value>
		public bool IsConnected { get; set; }

		/// <summary>
		/// Gets the presences count of the network in the entire history of the networks.
		/// </summary>
		/// <value>A <b>Int32</b> that represents presences count.</value>
		public int PresencesInHistory { get; private set; }

		/// <summary>
		/// Gets the presences percentage of the network in the entire history of the networks.
		/// </summary>
		/// <value>A <b>Double</b> that represents presences percentage.</value>
		public double PresencesPercentage { get; private set; }

		/// <summary>
		/// Gets the average signal strength of the network in the entire history of the networks.
		/// </summary>
		/// <value>A <b>Double</b> that represents average signal strength.</value>
		public double AverageSignal { get; private set; }
		/// <summary>
		/// Gets the number of scans included in the average signal strength of the network, 
		/// ignoring those scans during which the network showed zero presence.
		/// </summary>
		/// <value>A <b>Int32</b> that represents the number of scans.</value>
		public int AverageRate { get; private set; }

		/// <summary>
		/// Gets the channel changing events (happenings) of the network in the entire history of the networks.
		/// </summary>
		/// <value>A <b>Int32</b> that represents changing count.</value>
		public int ChannelChangingCount { get; private set; }
		/// <summary>
		/// Gets the security changing events (happenings) of the network in the entire history of the networks.
		/// </summary>
		/// <value>A <b>Int32</b> that represents changing count.</value>
		public int SecurityChangingCount { get; private set; }

		/// <summary>
		/// Gets the sorted history of the network.
		/// </summary>
		/// <value>A <b>List(Of HistoryEntry)</b> that represents the history.</value>
		public List<HistoryEntry> History { get; } = new List<HistoryEntry>();

		/// <summary>
		/// Gets the elapsed time when the network was first discovered.
		/// </summary>
		/// <value>A <b>TimeSpan</b> that represents the first discovered elapsed time.</value>
		public TimeSpan FirstTime { get; private set; } = TimeSpan.Zero;
		/// <summary>
		/// Gets the index number of the scan that specified <c>FirstTime</c>.
		/// </summary>
		/// <value>A <b>Int32</b> that represents a scan number.</value>
		public int FirstTimeHistoryIndex
		{
			get { return IndexOf_FirstTime; }
		}

		/// <summary>
		/// Gets the elapsed time when the network was last discovered.
		/// </summary>
		/// <value>A <b>TimeSpan</b> that represents the last discovered elapsed time.</value>
		public TimeSpan LastTime { get; private set; } = TimeSpan.Zero;
		/// <summary>
		/// Gets the index number of the scan that specified <c>LastTime</c>.
		/// </summary>
		/// <value>A <b>Int32</b> that represents a scan number.</value>
		public int LastTimeHistoryIndex
		{
			get { return IndexOf_LastTime; }
		}

		/// <summary>
		/// Gets the lowest signal strength of the network in the entire history of the networks.
		/// </summary>
		/// <value>A <b>Double</b> that represents lowest signal strength.</value>
		public double MinSignal { get; private set; } = MAX_SIGNAL;
		/// <summary>
		/// Gets the index number of the scan that specified the lowest signal at all time.
		/// </summary>
		/// <value>A <b>Int32</b> that represents a scan number.</value>
		public int MinSignalHistoryIndex
		{
			get { return IndexOf_MinSignal; }
		}

		/// <summary>
		/// Gets the highest signal strength of the network in the entire history of the networks.
		/// </summary>
		/// <value>A <b>Double</b> that represents highest signal strength.</value>
		public double MaxSignal { get; private set; } = MIN_SIGNAL;
		/// <summary>
		/// Gets the index number of the scan that specified the highest signal at all time.
		/// </summary>
		/// <value>A <b>Int32</b> that represents a scan number.</value>
		public int MaxSignalHistoryIndex
		{
			get { return IndexOf_MaxSignal; }
		}

		/// <summary>
		/// Gets the index number of the last scan that the network had a change in its channel.
		/// </summary>
		/// <value>A <b>Int32</b> that represents a scan number.</value>
		public int LastChannelHistoryIndex
		{
			get { return IndexOf_LastChannelChanging; }
		}

		/// <summary>
		/// Gets the index number of the last scan that the network had a change in its security.
		/// </summary>
		/// <value>A <b>Int32</b> that represents a scan number.</value>
		public int LastSecurityHistoryIndex
		{
			get { return IndexOf_LastSecurityChanging; }
		}

		/// <summary>
		/// Gets the position of the network in the custom order.
		/// </summary>
		/// <value>A <b>Int32</b> that represents a position number.</value>
		public int CustomOrderPos { get; private set; }
		/// <summary>
		/// Gets the network signal level color.
		/// </summary>
		/// <value>A <b>Color</b> that represents signal level color.</value>
		public Color LevelTone
		{
			get { return GetLevelToneForSignal(m_Signal); }
		}
		/// <summary>
		/// Gets the network checkbox color.
		/// </summary>
		/// <value>A <b>Color</b> that represents checkbox color.</value>
		public Color CheckBoxTone { get; private set; } = Color.Black;
		/// <summary>
		/// Gets a value that determines whether network is selected or not.
		/// </summary>
		/// <value>A <b>Boolean</b> that represents the value.</value>
		public bool IsSelected { get; set; }
		/// <summary>
		/// Gets a value that determines whether network is checked or not.
		/// </summary>
		/// <value>A <b>Boolean</b> that represents the value.</value>
		public bool IsChecked { get; set; }
		/// <summary>
		/// Gets a value that determines whether network is discarded or not.
		/// </summary>
		/// <value>A <b>Boolean</b> that represents the value.</value>
		public bool IsDiscarded { get; set; }

		/// <summary>
		/// Gets the markers for characters that must emphasize in the SSID.
		/// </summary>
		/// <value>A <b>List(Of CharacterRange)</b> that represents the markers.</value>
		public List<CharacterRange> SsidMarkers { get; private set; } = new List<CharacterRange>();
		/// <summary>
		/// Gets the markers for characters that must emphasize in the BSSID.
		/// </summary>
		/// <value>A <b>List(Of CharacterRange)</b> that represents the markers.</value>
		public List<CharacterRange> BssidMarkers { get; private set; } = new List<CharacterRange>();

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Updates network by scan list number, elapsed time, and a new entry.
		/// </summary>
		/// <param name="prototype">The source of data for this update.</param>
		/// <param name="number">The scan list number that includes this network.</param>
		/// <param name="time">The elapsed time when this update applied.</param>
		public void Update(WlanNetwork prototype, int number, TimeSpan time)
		{
			LastScanNumber = number;
			LastUpdateTime = time;

			// Spaces, newlines and NUL characters are stripped from both ends of the SSID before
			// it is stored.
			m_Ssid = prototype.SSID.Trim(SsidTrimChars);
			// The BSSID is upper-cased so that alias lookups and comparisons do not depend on the
			// case reported by the adapter.
			m_Bssid = prototype.BSSID.ToUpper();

			m_Signal = prototype.Rssi;
			Band = prototype.Band;
			Channel = (int)prototype.Channel;
			Width = prototype.ChannelWidth;
			// The vendor lookup receives the raw BSSID, not the upper-cased copy.
			Vendor = Vendors.Current.GetShortVendorNameFrom(prototype.BSSID);
			Security = WlanNetwork.SecurityModeString(prototype.Security);
			IsSecured = prototype.Security != WlanNetwork.SecurityMode.Open;
			Mode = prototype.PHYModeMax;

			// Only width of the primary channel is filled.
			// Uses both <Width> and <SecondaryWidth> properties for calculations.
			if (prototype.PHYModeMax == WlanNetwork.PHYMode.ie80211ac && prototype.ACSettings != null && prototype.ACSettings.ChannelWidth != TypeACSettings.VHTChannelWidth.Unknown)
			{ // Standard = 802.11ac
				switch (prototype.ACSettings.ChannelWidth)
				{
					case TypeACSettings.VHTChannelWidth.EightyPlusEighty: // 160 MHz
						// Each part is half of <Width> value.
						// Channel of second part is type of side (lower or upper) from primary channel.
						SecondaryChannel = prototype.ACSettings.IsSecondaryChannelLower ? -1 : 1;
						// A 160 MHz width is stored as two halves. For example, Width 160 becomes
						// Width 80 plus SecondaryWidth 80, so Width + SecondaryWidth still equals
						// the full width.
						Width /= 2;
						SecondaryWidth = Width;
						break;
					case TypeACSettings.VHTChannelWidth.TwentyMHz: // 20 MHz
					case TypeACSettings.VHTChannelWidth.FourtyMHz: // 40 MHz
					case TypeACSettings.VHTChannelWidth.EightyMHz: // 80 MHz
					default:
						SecondaryChannel = 0;
						SecondaryWidth = 0;
						break;
				}
			}
			else if (prototype.NSettings != null && prototype.NSettings.Is40MHz)
			{ // Standard = 802.11n 
				// Two side (lower and upper) from primary channel.
				SecondaryChannel = prototype.NSettings.IsSecondaryChannelLower ? -1 : 1;
				// A 40 MHz 802.11n channel is split the same way. For example, 40 becomes 20 + 20,
				// with SecondaryChannel giving the side of the second half.
				Width /= 2;
				SecondaryWidth = Width;
			}
			else
			{ // Standard <> (802.11ac && 802.11n)
				// These are reset here because the properties keep their values between updates,
				// and a stale secondary channel would otherwise survive a mode change.
				SecondaryChannel = 0;
				SecondaryWidth = 0;
			}

			// The index of the entry about to be added. All IndexOf_* fields refer to positions in
			// History.
			int lastIndex = History.Count;
			History.Add(new HistoryEntry(time, m_Signal, Channel, SecondaryChannel, Security, WlanNetwork.PHYModeString(Mode), NextEntryFlag));
			NextEntryFlag = HistoryEntry.FlagTypes.NotSet;

			// Absent readings are excluded from the presence count, the first and last times, the
			// average and the change counts.
			if (m_Signal != MIN_SIGNAL)
			{
				PresencesInHistory++;

				// TimeSpan.Zero means "not set yet". A genuine first sighting at elapsed time zero
				// would therefore be overwritten by the next present scan.
				if (FirstTime == TimeSpan.Zero)
				{
					FirstTime = time;
					IndexOf_FirstTime = lastIndex;
				}

				LastTime = time;
				IndexOf_LastTime = lastIndex;

				// This is a running mean over present scans only. For example, an average of -60
				// over 2 scans plus a new -66 gives (-120 - 66) / 3 = -62.
				AverageSignal = (AverageSignal * AverageRate + m_Signal) / (AverageRate + 1);
				AverageRate++;

				// The very first entry has nothing to compare against. Both change indices start
				// at 0, which is that first entry.
				if (1 < History.Count)
				{
					// Each scan is compared with the entry of the last change, not the previous
					// scan. Absent entries therefore never count as changes, and returning to an
					// earlier channel does count.
					if (Channel != History[IndexOf_LastChannelChanging].Channel || SecondaryChannel != History[IndexOf_LastChannelChanging].SecondaryChannel)
					{
						ChannelChangingCount++;
						IndexOf_LastChannelChanging = lastIndex;
					}

					if (Security != History[IndexOf_LastSecurityChanging].Security)
					{
						SecurityChangingCount++;
						IndexOf_LastSecurityChanging = lastIndex;
					}
				}
			}

			// This is counted over all entries, including absent ones. For example, 3 present out
			// of 4 entries gives 75.
			PresencesPercentage = 100d * PresencesInHistory / History.Count;

			// The <= comparison makes ties move the index to the newest scan. Absent readings are
			// recorded as the minimum as well.
			if (m_Signal <= MinSignal)
			{
				MinSignal = m_Signal;
				IndexOf_MinSignal = lastIndex;
			}
			if (MaxSignal <= m_Signal)
			{
				MaxSignal = m_Signal;
				IndexOf_MaxSignal = lastIndex;
			}
		}

		/// <summary>
		/// Updates network by scan list number, elapsed time, but as absent.
		/// </summary>
		/// <param name="number">The scan list number that includes this network.</param>
		/// <param name="time">The elapsed time when this update applied.</param>
		public void UpdateAsAbsent(int number, TimeSpan time)
		{
			LastScanNumber = number;
			LastUpdateTime = time;

			m_Signal = MIN_SIGNAL;

			int lastIndex = History.Count;
			History.Add(new HistoryEntry(time, m_Signal, 0, 0, string.Empty, string.Empty, NextEntryFlag | HistoryEntry.FlagTypes.Absent));
			NextEntryFlag = HistoryEntry.FlagTypes.NotSet;

			PresencesPercentage = 100d * PresencesInHistory / History.Count;

			// An absent scan always becomes the lowest signal, because MIN_SIGNAL is the floor.
			MinSignal = MIN_SIGNAL;
			IndexOf_MinSignal = lastIndex;
		}

		/// <summary>
		/// Applies a <c>Pause</c> flag to the last entry.
		/// </summary>
		public void SetPause()
		{
			// Set pause flag on the last entry
			HistoryEntry lastEntry = History[History.Count - 1];
			lastEntry.Flags |= HistoryEntry.FlagTypes.Pause;
			// HistoryEntry is a struct, so the modified copy has to be written back into the list
			// for the flag to stick.
			History[History.Count - 1] = lastEntry;

			// For next update
			NextEntryFlag = HistoryEntry.FlagTypes.Resume;
		}

		#endregion // Methods

		#region Structures

		/// <summary>
		/// Represents a structure that contains history information about a network.
		/// </summary>
		public struct HistoryEntry
		{
			/// <summary>
			/// Gets the elapsed time when the update applied.
			/// </summary>
			/// <value>A <b>TimeSpan</b> that represents the updated elapsed time.</value>
			public TimeSpan Time { get; }
			/// <summary>
			/// Gets the signal strength of the network in the update.
			/// </summary>
			/// <value>A <b>Double</b> that represents signal strength.</value>
			public double Signal { get; }
			/// <summary>
			/// Gets the primary channel of the network in the update.
			/// </summary>
			/// <value>A <b>Int32</b> that represents primary channel.</value>
			public int Channel { get; }
			/// <summary>
			/// Gets the secondary channel of the network in the update. (0="Absent", -1="Below", 1="Above")
			/// </summary>
			/// <value>A <b>Int32</b> that represents secondary channel.</value>
			public int SecondaryChannel { get; }
			/// <summary>
			/// Gets the security mode of the network in the update.
			/// </summary>
			/// <value>A <b>String</b> that represents security mode.</value>
			public string Security { get; }
			/// <summary>
			/// Gets the standard mode of the network in the update.
			/// </summary>
			/// <value>A <b>String</b> that represents standard mode.</value>
			public string Mode { get; }
			/// <summary>
			/// Gets the flags of the update.
			/// </summary>
			/// <value>A <b>FlagTypes</b> that represents flags of the update.</value>
			public FlagTypes Flags { get; set; }
			/// <summary>
			/// Specifies flags of the update.
			/// </summary>
			public enum FlagTypes { NotSet = 0, Begin = 1, Pause = 2, Resume = 4, Absent = 8 };

			/// <summary>
			/// Initializes a new instance of the <b>HistoryEntry</b> structure that contains indicated values.
			/// </summary>
			/// <param name="time">The elapsed time when the update applied.</param>
			/// <param name="signal">The signal strength of the network in the update.</param>
			/// <param name="channel">The primary channel of the network in the update.</param>
			/// <param name="secondary">The secondary channel of the network in the update. (0="Absent", -1="Below", 1="Above")</param>
			/// <param name="security">The security mode of the network in the update.</param>
			/// <param name="mode">The standard mode of the network in the update.</param>
			/// <param name="flags">The flags of the update.</param>
			public HistoryEntry(TimeSpan time, double signal, int channel, int secondary, string security, string mode, FlagTypes flags = FlagTypes.NotSet)
			{
				Time = time;
				Signal = signal;
				Channel = channel;
				SecondaryChannel = secondary;
				Security = security;
				Mode = mode;
				Flags = flags;
			}

			/// <summary>
			/// Returns a <b>String</b> that represents the current <c>HistoryEntry</c> structure.
			/// </summary>
			/// <returns>A <b>String</b> that represents the current <c>HistoryEntry</c> structure.</returns>
			public override string ToString()
			{
				string extraInfo = string.Empty;
				if (Flags.HasFlag(FlagTypes.Begin)) { extraInfo += "[begin]"; }
				if (Flags.HasFlag(FlagTypes.Pause)) { extraInfo += "[pause]"; }
				if (Flags.HasFlag(FlagTypes.Resume)) { extraInfo += "[resume]"; }
				// Only Begin, Pause and Resume are shown. The Absent flag is not printed.
				return $"{Signal} at {Time}{(extraInfo == string.Empty ? string.Empty : $" with flags {extraInfo}")}";
			}
		}
		#endregion // Structures
	}

	#endregion // Network
}
