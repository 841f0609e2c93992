// Stand-in for the NetSpotWiFi part of the Windows Wi-Fi library (BSS entries with their raw
// information elements, and the parser of those elements). Only the members the program calls.
// IeParser really parses the element bytes; the stand-in adapter (NativeWifi.cs) builds them.
using NativeWifi;

namespace NetSpotWiFi
{
	public class WlanBssEntryN
	{
		public WlanApi.WlanBssEntry BaseEntry;
		public byte[] IEs;
	}

	public class WlanNetworkData
	{
		public WlanBssEntryN Entry { get; }
		public WlanApi.WlanAvailableNetwork? Network { get; }

		public WlanNetworkData(WlanBssEntryN entry, WlanApi.WlanAvailableNetwork? network)
		{
			Entry = entry;
			Network = network;
		}
	}

	public class TypeNSettings
	{
		public bool Is40MHz;
		public bool IsSecondaryChannelLower;
	}

	public class TypeACSettings : TypeNSettings
	{
		// One enum for both namings the program uses; the first four equal the VHT Operation width byte.
		public enum VHTChannelWidth { TwentyOrForty = 0, Eighty = 1, OneSixty = 2, EightyPlusEighty = 3, Unknown = 4, TwentyMHz = 5, FourtyMHz = 6, EightyMHz = 7 }

		public VHTChannelWidth ChannelWidth = VHTChannelWidth.Unknown;
	}

	public static class IeParser
	{
		public const byte HT_OPERATION = 61;
		public const byte VHT_OPERATION = 192;

		public static TypeNSettings Parse(byte[] ies)
		{
			return ParseAC(ies);
		}

		/// <summary>
		/// Walks the id/length/body elements. HT Operation: body[1] bits 0-1 = secondary channel
		/// offset (1 above, 3 below), bit 2 = any channel width. VHT Operation: body[0] = width.
		/// </summary>
		public static TypeACSettings ParseAC(byte[] ies)
		{
			var settings = new TypeACSettings();
			for (int i = 0; i + 2 <= ies.Length && i + 2 + ies[i + 1] <= ies.Length; i += 2 + ies[i + 1])
			{
				int length = ies[i + 1];
				if (ies[i] == HT_OPERATION && 2 <= length)
				{
					int offset = ies[i + 3] & 3;
					settings.Is40MHz = (ies[i + 3] & 4) != 0 && (offset == 1 || offset == 3);
					settings.IsSecondaryChannelLower = offset == 3;
				}
				else if (ies[i] == VHT_OPERATION && 1 <= length && ies[i + 2] <= 3)
				{
					settings.ChannelWidth = (TypeACSettings.VHTChannelWidth)ies[i + 2];
				}
			}
			return settings;
		}
	}
}
