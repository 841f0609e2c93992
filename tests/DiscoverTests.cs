/*
 * Drives the Discover view and its helpers against a Wi-Fi client that reads its networks from the
 * text file named by WlanClient.FILE_VARIABLE, one network per line given as key=value pairs. The
 * constructor starts the program when Program.Base is null, and Dispose stops the static Scanner,
 * clears the variable and deletes the test folder. The scan tests rewrite the file between scans
 * and pump messages until the view's scan number advances, then check the table, the error screen
 * and each network's history. Other tests build Network rows directly from WlanNetwork prototypes
 * to check channel widths, filter ranking, the active-survey lists and the CSV export.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NativeWifi;
using NetSpot.Discover;
using NetSpot.Discover.Components;
using NetSpot.Properties;
using NetSpot.Wlan;
using Xunit;

namespace NetSpot.Tests
{
	/// <summary>
	/// Discover mode: scanning through the Wi-Fi stand-in into the table, the filter, channel
	/// widths from information elements, and the CSV export behind the licence gate.
	/// </summary>
	public class DiscoverTests : IDisposable
	{
		/// <summary>
		/// These BSSIDs serve as the keys of the view's Networks map and appear in the export file
		/// names.
		/// </summary>
		private const string A = "00:1A:2B:00:00:01", B = "F4:BD:9E:10:20:30";
		private readonly string Folder = Path.Combine(Path.GetTempPath(), "discover-tests-" + Guid.NewGuid().ToString("N"));
		private readonly string NetworksFile;

		public DiscoverTests()
		{
			Directory.CreateDirectory(Folder);
			NetworksFile = Path.Combine(Folder, "networks.txt");
			if (Program.Base == null)
				Program.Start(new string[0], Path.Combine(Path.GetTempPath(), "discover-tests-log"));
		}

		public void Dispose()
		{
			Scanner.TryStop();
			Environment.SetEnvironmentVariable(WlanClient.FILE_VARIABLE, null);
			Directory.Delete(Folder, true);
		}

		private void WriteNetworks(params string[] lines)
		{
			// A comment line is written first, so calling this with no lines gives a file that
			// holds no networks.
			File.WriteAllLines(NetworksFile, new[] { "# test networks" }.Concat(lines));
		}

		private static void PumpUntil(Func<bool> condition)
		{
			var watch = Stopwatch.StartNew();
			// There is no sleep in this loop. After 15 seconds the final assert fails while the
			// condition is still false.
			while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(15))
				Application.DoEvents();
			Assert.True(condition());
		}

		private static ErrorMessageScreen.Types Screen(Control view)
		{
			var screen = view.Controls.Find("ErrorMessage", true).OfType<ErrorMessageScreen>().Single();
			// A hidden error screen is reported as NotSet, so NotSet means the table itself is
			// showing.
			return screen.Visible ? screen.AppearanceType : ErrorMessageScreen.Types.NotSet;
		}

		/// <summary>
		/// A left click in the middle of a column's header, through the grid's own hit test.
		/// </summary>
		private static void ClickHeader(DataGridView grid, string column)
		{
			// Row index -1 is the header row, and the click lands on the centre of that header
			// cell.
			var cell = grid.GetCellDisplayRectangle(grid.Columns[column].Index, -1, false);
			typeof(DataGridView).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0) });
			Application.DoEvents();
		}

		/// <summary>
		/// A Discover view in a shown form, with a scanner reading the networks file named now.
		/// </summary>
		private static DiscoverView ShowView(Form form)
		{
			// Views of main forms built by other tests stay subscribed to the static scanner.
			foreach (var name in new[] { "ScanSuccess", "ScanInterrupted", "ConnectedNetworkBssidChanged" })
				typeof(Scanner).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
			var view = new DiscoverView { Dock = DockStyle.Fill };
			form.Controls.Add(view);
			view.WlanScanner = new WlanScanner();
			form.Show();
			Application.DoEvents();
			return view;
		}

		[Fact]
		public void DiscoverView_FollowsTheNetworksFileScanByScan()
		{
			var interval = Settings.Default.DiscoverScanTimeSpan;
			// A one-second interval keeps each scan step short, and the old value is put back in
			// finally.
			Settings.Default.DiscoverScanTimeSpan = TimeSpan.FromSeconds(1);
			try
			{
				using (var form = new Form { Size = new Size(1000, 500) })
				{
					var view = ShowView(form); // no networks file: no adapter
					Assert.Equal(ErrorMessageScreen.Types.NoConnetionMessage, Screen(view));

					// The client reads this file from now on, and a new WlanScanner is made after
					// the variable is set.
					Environment.SetEnvironmentVariable(WlanClient.FILE_VARIABLE, NetworksFile);
					WriteNetworks();
					view.WlanScanner = new WlanScanner();
					view.StartScan();
					Assert.True(Scanner.Enabled);
					PumpUntil(() => view.LastScanNumber == 1);
					// An adapter that sees no networks gives the no-networks screen rather than
					// the no-adapter one.
					Assert.Equal(ErrorMessageScreen.Types.NoNetworksMessage, Screen(view));

					WriteNetworks($"bssid={A}; ssid=Home; rssi=-50; channel=6; phy=b,g,n; security=WPA2-Personal; width=40; secondary=below");
					PumpUntil(() => view.LastScanNumber == 2);
					Assert.Equal(ErrorMessageScreen.Types.NotSet, Screen(view));
					var home = view.Networks[A];
					Assert.Equal(-50, home.Signal);
					Assert.Equal("WPA2 Personal", home.Security);
					// Here width=40 with secondary=below gives SecondaryChannel -1.
					Assert.Equal(-1, home.SecondaryChannel);

					WriteNetworks($"bssid={A}; ssid=Home; rssi=-70..-60; channel=6; phy=b,g,n; security=WPA2-Personal",
						$"bssid={B}; ssid=Office; rssi=-66; channel=149; phy=a,n,ac; security=WPA2-Enterprise; width=80");
					PumpUntil(() => view.LastScanNumber == 3);
					// home is the same object as before, updated in place. With rssi given as a
					// range, the test only expects the signal to lie between -70 and -60.
					Assert.InRange(home.Signal, -70, -60);
					Assert.Equal(2, view.Networks.Count);
					Assert.Equal(80, view.Networks[B].Width);

					// The selection column's header box checks every row and opens the details window, then unchecks them.
					var grid = view.Controls.Find("Grid", true).OfType<DataGridView>().Single();
					ClickHeader(grid, "SelectionColumn");
					Assert.True(view.Networks.Values.All(n => n.IsChecked));
					Assert.True(view.DetailsWindow.Visible);
					ClickHeader(grid, "SelectionColumn");
					Assert.DoesNotContain(view.Networks.Values, n => n.IsChecked);

					WriteNetworks($"bssid={B}; ssid=Office; rssi=-66; channel=149; phy=a,n,ac; security=WPA2-Enterprise; width=80");
					PumpUntil(() => view.LastScanNumber == 4);
					// A network missing from the file stays in the table, marked absent rather
					// than removed.
					Assert.True(home.IsAbsent);
					Assert.False(view.Networks[B].IsAbsent);

					view.DetailsWindow.Show(form);
					view.DetailsWindow.SelectedTab = Discover.Details.DetailsForm.Tabs.Channels5GHz;
					Application.DoEvents();
					view.DetailsWindow.Close(); // hides: DiscoverView shows the same window again
					Assert.False(view.DetailsWindow.IsDisposed || view.DetailsWindow.Visible);

					view.StopScan();
					Assert.False(Scanner.Enabled);
					// Home was seen in scans 2 and 3 and missing in scan 4, giving three entries.
					// Stopping the scan adds Pause to the last entry, the absent one.
					Assert.Equal(3, home.History.Count);
					Assert.Equal(Network.HistoryEntry.FlagTypes.Absent | Network.HistoryEntry.FlagTypes.Pause, home.History[2].Flags);
				}
			}
			finally
			{
				Settings.Default.DiscoverScanTimeSpan = interval;
				Settings.Default.Save(); // the grid saved the settings while the short interval was set
			}
		}

		[Fact]
		public void ARowClickKeepsTheSameNamedNetworkChosenAfterTheSummaryListWasSortedAgain()
		{
			Environment.SetEnvironmentVariable(WlanClient.FILE_VARIABLE, NetworksFile);
			WriteNetworks($"bssid={A}; ssid=Office; rssi=-50; channel=6; phy=n; security=WPA2-Personal",
				$"bssid={B}; ssid=Office; rssi=-60; channel=36; phy=a,n; security=WPA2-Personal");
			using (var form = new Form { Size = new Size(1000, 500) })
			{
				var view = ShowView(form);
				view.StartScan();
				PumpUntil(() => view.LastScanNumber == 1);
				view.StopScan();
				// Both networks share the SSID Office, so they can only be told apart by BSSID.
				var summary = view.DetailsWindow.TabularDataTab;
				var list = summary.Controls.Find("DropDownList", true).OfType<ComboBox>().Single();
				// The summary sorts its networks by SSID alone on every scan, which may swap the two
				// "Office" networks there while the drop-down keeps its order.
				var items = typeof(Discover.Details.TabularDataView).GetField("Items", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(summary);
				// Reversing the private item list makes that swap happen directly.
				items.GetType().GetMethod("Reverse", Type.EmptyTypes).Invoke(items, null);
				// other is whichever BSSID the drop-down lists second.
				var other = list.Items[1].ToString().StartsWith(A) ? A : B;

				// Selecting a row must choose the drop-down entry with that BSSID, wherever the
				// summary now has it.
				view.SelectRow(other);
				Application.DoEvents();

				Assert.StartsWith(other, list.SelectedItem.ToString());
				Assert.True(view.Networks[other].IsSelected);
			}
		}

		[Fact]
		public void AMovedColumnIsSavedAtDistinctPositionsThatTheNextStartRestores()
		{
			// The clone holds the user's grid layout, which is put back in finally. It is null
			// when no layout was saved.
			var saved = (System.Xml.XmlDocument)Settings.Default.DiscoverGridSettings?.Clone();
			// This reads the saved column names ordered by their position attribute, so equal
			// positions would make the order ambiguous.
			Func<IEnumerable<string>> positions = () => Settings.Default.DiscoverGridSettings.GetElementsByTagName("column").Cast<System.Xml.XmlElement>()
				.OrderBy(o => int.Parse(o.GetAttribute("position"))).Select(o => o.GetAttribute("name")).ToArray();
			try
			{
				string[] order;
				using (var form = new Form { Size = new Size(1000, 500) })
				{
					var grid = ShowView(form).Controls.Find("Grid", true).OfType<DataGridView>().Single();
					grid.Columns["TimeColumn"].DisplayIndex = 2; // as a header drag's drop does; Mono places it itself
					order = grid.Columns.Cast<DataGridViewColumn>().OrderBy(o => o.DisplayIndex).Select(o => o.Name).ToArray();
				}
				// Once the form is disposed, the saved positions must list the columns in their
				// display order.
				Assert.Equal(order, positions());

				using (var form = new Form { Size = new Size(1000, 500) })
					ShowView(form);
				Assert.Equal(order, positions());
			}
			finally
			{
				Settings.Default.DiscoverGridSettings = saved;
				Settings.Default.Save();
			}
		}

		[Fact]
		public void ActiveScanListsHoldKnownAndOpenNetworksApartFromSecuredOnes()
		{
			Environment.SetEnvironmentVariable(WlanClient.FILE_VARIABLE, NetworksFile);
			WriteNetworks($"bssid={A}; ssid=Home; rssi=-50; channel=6; phy=n; security=WPA2-Personal; profile",
				"bssid=00:D0:EF:44:55:66; ssid=Cafe; rssi=-70; channel=11; phy=g; security=Open",
				$"bssid={B}; ssid=Office; rssi=-66; channel=149; phy=a,n,ac; security=WPA2-Enterprise");
			var provider = new Survey.Active.NetworkListProvider { Scanner = new WlanScanner() };

			provider.UpdateLists();

			// From this data, Available holds the network with a profile and the open one, and
			// Potential holds the one with a profile and the secured one, so Home appears in both
			// lists.
			Assert.Equal(new[] { "Home", "Cafe" }, provider.AvailableNetworkSsids);
			Assert.Equal(new[] { "Home", "Office" }, provider.PotentialNetworkSsids);
		}

		/// <summary>
		/// ies is a string of hex bytes separated by spaces, turned into the raw IEData array.
		/// Every prototype is WPA2 Personal with a single PHY mode.
		/// </summary>
		private static WlanNetwork Prototype(string ssid, string bssid, int rssi, uint channel, string ies = null, WlanNetwork.PHYMode mode = WlanNetwork.PHYMode.ie80211n)
		{
			var network = new WlanNetwork { SSID = ssid, BSSID = bssid, Rssi = rssi, Channel = channel, Security = WlanNetwork.SecurityMode.WPA2_Personal };
			network.PHYModes.Add(mode);
			if (ies != null)
				network.IEData = ies.Split(' ').Select(o => Convert.ToByte(o, 16)).ToArray();
			return network;
		}

		// HT Operation is element 61 (byte 1 of its body: bits 0-1 secondary offset, bit 2 40 MHz);
		// VHT Operation is element 192 (byte 0 of its body: width). An SSID element comes first.
		[Theory]
		[InlineData("00 01 41 3D 02 06 07", WlanNetwork.PHYMode.ie80211n, 40, 20, 20, -1)]
		[InlineData("3D 02 24 05 C0 01 01", WlanNetwork.PHYMode.ie80211ac, 80, 80, 0, 0)]
		[InlineData("3D 02 95 07 C0 01 03", WlanNetwork.PHYMode.ie80211ac, 160, 80, 80, -1)]
		[InlineData("3D 02 24 05 C0 05 01", WlanNetwork.PHYMode.ie80211ac, 40, 20, 20, 1)]
		public void ChannelWidthComesFromTheInformationElements(string ies, WlanNetwork.PHYMode mode, int width, int primary, int secondary, int side)
		{
			// Each data row gives, for its elements on channel 36, the prototype's ChannelWidth
			// and the row's primary width, secondary width and SecondaryChannel side.
			var prototype = Prototype("Net", A, -50, 36, ies, mode);
			var row = new Network(A, prototype, Color.Red, 1, Clock.Now);

			Assert.Equal(width, prototype.ChannelWidth);
			Assert.Equal(primary, row.Width);
			Assert.Equal(secondary, row.SecondaryWidth);
			Assert.Equal(side, row.SecondaryChannel);
		}

		[Fact]
		public void FilterRanksByMatchCountThenPositionAndKeepsTheRestLast()
		{
			var time = Clock.Now;
			var rows = new List<Network>
			{
				new Network("1", Prototype("Home", "00:11:22:33:44:55", -50, 1), Color.Red, 1, time),
				new Network("2", Prototype("Cafe", "AA:BB:CC:00:00:01", -50, 1), Color.Red, 1, time),
				new Network("3", Prototype("Cafe Cafe", "AA:BB:CC:00:00:02", -50, 1), Color.Red, 1, time),
				new Network("4", Prototype("Lab", "00:CA:FE:00:00:03", -50, 1), Color.Red, 1, time),
			};
			var filter = new Filter();

			// CAFE matches regardless of case in SSIDs and BSSIDs. Cafe Cafe with two matches
			// comes first, and the single matches follow by position, Cafe and then Lab. Home,
			// with no match, is kept last and counted as discarded.
			Assert.True(filter.TryFilterAndSort(rows, "CAFE", out var ordered, out var discarded));
			Assert.Equal(new[] { "3", "2", "4", "1" }, ordered.Select(o => o.Key));
			Assert.Equal(1, discarded);
			Assert.True(rows[0].IsDiscarded);
			// Index 3 with length 5 covers CA:FE in 00:CA:FE:00:00:03.
			Assert.Equal(new CharacterRange(3, 5), rows[3].BssidMarkers.Single()); // "ca:fe" matched across the colon

			// An empty filter returns false and clears the discarded marks.
			Assert.False(filter.TryFilterAndSort(rows, "", out ordered, out discarded));
			Assert.False(rows[0].IsDiscarded);
		}

		private sealed class Provider : INetworksProvider
		{
			public IReadOnlyList<Network> Networks { get; set; }
		}

		/// <summary>
		/// Select sets the chosen items and raises Selected, as a choice in the real window would.
		/// </summary>
		private sealed class SelectorView : IExportSelectorView
		{
			public event EventHandler Selected;
			public IList<string> Items { get; set; }
			public IReadOnlyList<string> SelectedItems { get; set; }
			public bool CanSubmit { get; set; }

			public void Select(params string[] items)
			{
				SelectedItems = items;
				Selected?.Invoke(this, EventArgs.Empty);
			}
		}

		[Fact]
		public void ExportWritesOneCsvPerSelectedNetworkInANewSubfolder()
		{
			var start = Clock.Now;
			// Only home is checked, and the presenter starts with the checked networks selected.
			var home = new Network(A, Prototype("Home", A, -50, 6, "3D 02 06 07"), Color.Red, 1, start) { IsChecked = true };
			var office = new Network(B, Prototype("Office", B, -66, 149), Color.Blue, 1, start);
			// Home goes absent at scan 2, is paused, then returns at -61 in scan 3. Its CSV
			// therefore gets an absent row, pause and resume marks and a new reading.
			home.UpdateAsAbsent(2, start + TimeSpan.FromSeconds(5));
			home.SetPause();
			home.Update(Prototype("Home", A, -61, 6), 3, start + TimeSpan.FromSeconds(10));

			var exporter = new Exporter(new Provider { Networks = new[] { home, office } });
			var view = new SelectorView();
			// The presenter connects to the view and the exporter in its constructor, so it is not
			// kept in a variable.
			new ExportSelectorPresenter(view, exporter);
			Assert.Equal(new[] { $"Home ({A})" }, view.SelectedItems);
			Assert.True(view.CanSubmit);
			// Selecting nothing turns submit off.
			view.Select();
			Assert.False(view.CanSubmit);
			view.Select($"Office ({B})", $"Home ({A})");

			// The exporter creates one new subfolder inside this folder.
			exporter.ExportTo(Folder + Path.DirectorySeparatorChar);

			var subfolder = Directory.GetDirectories(Folder).Single();
			Assert.StartsWith("NetSpot-Export-", Path.GetFileName(subfolder));
			// The colons in each BSSID appear as dashes in the file names.
			Assert.Equal(new[] { "Home (00-1A-2B-00-00-01).csv", "Office (F4-BD-9E-10-20-30).csv" },
				Directory.GetFiles(subfolder).Select(Path.GetFileName).OrderBy(o => o));
			var lines = File.ReadAllText(Path.Combine(subfolder, "Home (00-1A-2B-00-00-01).csv")).Split('\n');
			var stamp = Clock.ToLocalDateTime(start).ToString("yyyy-MM-dd HH:mm:ss zzzz");
			// The first three lines are compared whole. The other lines are cut at the first ", "
			// found from index 20, which drops their stamps, since the stamp is 26 characters: 19
			// for date and time, a space and a 6-character offset. The final empty string comes
			// from the trailing newline.
			Assert.Equal(new[]
			{
				"Date, Signal(dBm), Channel, Security, PHY Mode",
				$"{stamp}, start",
				$"{stamp}, -50, 6-1, WPA2 Personal, n",
				", -, -, -, -", ", pause", ", resume", ", -61, 6, WPA2 Personal, n", "",
			}, lines.Select((o, i) => i < 3 || o.Length == 0 ? o : o.Substring(o.IndexOf(", ", 20))));
		}
	}
}
