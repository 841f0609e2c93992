/*
 * Tests survey data, project files, heatmap painting and the survey UI, all using synthetic Wi-Fi
 * scans. ScanAt builds a scan from two fixed access points, Snapshot places a grid of such scans
 * on a 400 x 300 map, and NewProject wraps one snapshot in a one-zone project. Triangulation
 * readiness (IsCalculable) changes some time after points are added, so tests poll it with
 * WaitCalculable. UI tests show a real form and reach private fields and handlers through the
 * reflection helpers Get and Call, pumping messages with PumpUntil. Tests that change
 * Properties.Settings.Default restore the value they saved in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NativeWifi;
using NetSpot.Core.Survey;
using NetSpot.Survey;
using NetSpot.Survey.II;
using NetSpotWiFi;
using Xunit;

namespace NetSpot.Tests
{
	public class SurveyTests
	{
		/// <summary>
		/// xUnit builds a new instance for every test, but Program.Start runs only while
		/// Program.Base is still null, so in practice once per process; the log goes under the temp
		/// folder.
		/// </summary>
		public SurveyTests()
		{
			if (Program.Base == null)
				Program.Start(new string[0], Path.Combine(Path.GetTempPath(), "survey-tests-log"));
		}

		// Two access points on a 400 x 300 map; the signal falls off with distance.
		static readonly Tuple<string, string, Point, uint>[] Aps =
		{
			Tuple.Create("00:11:22:00:00:01", "Home", new Point(60, 60), 2437000u),
			Tuple.Create("00:11:22:00:00:02", "Home-5G", new Point(340, 240), 5180000u),
		};

		/// <summary>
		/// Builds a scan as seen from map point p, with one BSS entry per access point in Aps and
		/// no other networks.
		/// </summary>
		internal static WlanScanResult ScanAt(Point p)
		{
			var list = new List<WlanNetworkData>();
			foreach (var ap in Aps)
			{
				// Straight-line pixel distance to the access point; the signal is then -30 dBm at
				// the access point, dropping 1 dB every 6 px and clamped at -95. Example: from
				// (60,60), AP 2 at (340,240) is about 332.9 px away, giving -30 - 55.5 = -85.5,
				// truncated by the int cast to -85.
				double d = Math.Sqrt(Math.Pow(p.X - ap.Item3.X, 2) + Math.Pow(p.Y - ap.Item3.Y, 2));
				// SSIDLength is set from the byte count of this UTF-8 encoding, so it matches the
				// SSID bytes.
				var ssid = Encoding.UTF8.GetBytes(ap.Item2);
				// The BSSID string is split on ':' and each part is parsed as hex, giving six
				// bytes; a single rate of 108 and empty IEs are enough for the tests.
				var entry = new WlanBssEntryN
				{
					BaseEntry = new WlanApi.WlanBssEntry
					{
						dot11Ssid = new WlanApi.Dot11Ssid { SSID = ssid, SSIDLength = (uint)ssid.Length },
						dot11Bssid = ap.Item1.Split(':').Select(o => Convert.ToByte(o, 16)).ToArray(),
						dot11BssType = WlanApi.Dot11BssType.Infrastructure,
						dot11BssPhyType = WlanApi.Dot11PhyType.HT,
						rssi = (int)Math.Max(-95, -30 - d / 6),
						chCenterFrequency = ap.Item4,
						wlanRateSet = new WlanApi.WlanRateSet { Rates = new ushort[] { 108 } }
					},
					IEs = new byte[0]
				};
				// The second constructor argument is passed as null; these entries carry only the
				// BSS data.
				list.Add(new WlanNetworkData(entry, null));
			}
			// Download speed is set on the wrapped networks afterwards: 80 Mbit/s minus 150 kbit/s
			// per dB of signal, so a network with Rssi -40 gets 80e6 - 6e6 = 74e6 bit/s.
			var result = new WlanScanResult(list);
			foreach (var n in result.NetworkList)
				n.HttpDownloadBitsPerSec = 80e6 - 150e3 * Math.Abs(n.Rssi);
			return result;
		}

		/// <summary>
		/// Builds an 80 px guess-area survey on a blank 400 x 300 bitmap with up to 20 scan points
		/// laid out in rows of five.
		/// </summary>
		internal static SurveyData Snapshot(int points = 20)
		{
			var snapshot = new SurveyData(new Bitmap(400, 300));
			snapshot.Name = "Snapshot";
			snapshot.GuessAreaDiameter = 80;
			for (int i = 0; i < points; i++)
			{
				// Columns sit 60 px apart from x = 40 and rows 45 px apart from y = 40, with odd
				// indices moved down 5 px, so a row is not a straight line. Example: i = 7 gives
				// (160, 90); i = 19 gives (280, 180).
				var p = new Point(40 + 60 * (i % 5), 40 + 45 * (i / 5) + 5 * (i % 2));
				snapshot.AddPoint(new Vertex(new Vector(p.X, p.Y), ScanAt(p)));
			}
			// Both simulated BSSIDs are selected, so the visualizations draw from both access
			// points.
			snapshot.SelectedBssids = Aps.Select(o => o.Item1).ToList();
			return snapshot;
		}

		/// <summary>
		/// Polls up to 200 times at 25 ms (about 5 s) until IsCalculable equals expected, waits a
		/// further 50 ms, then asserts the state.
		/// </summary>
		internal static void WaitCalculable(SurveyData snapshot, bool expected = true)
		{
			for (int i = 0; i < 200 && snapshot.IsCalculable != expected; i++)
				Thread.Sleep(25);
			Thread.Sleep(50);
			Assert.Equal(expected, snapshot.IsCalculable);
		}

		/// <summary>
		/// Names the project "Office" and its single zone "Floor 1"; tests reach the snapshot as
		/// project[0][0].
		/// </summary>
		static Project NewProject(SurveyData snapshot)
		{
			var project = new Project { Name = "Office" };
			var zone = new Zone { Name = "Floor 1" };
			zone.Add(snapshot);
			project.Add(zone);
			return project;
		}

		[Fact]
		public void ProjectSurvivesSaveAndOpenAndASaveOverALongerFileLeavesNoTail()
		{
			var snapshot = Snapshot();
			snapshot.PixelsPerMeter = 50;
			snapshot.AliasList["00:11:22:00:00:01"] = "Router";
			var project = NewProject(snapshot);
			var path = Path.GetTempFileName();
			try
			{
				// The target is first filled with 4 MiB (4 << 20) of zeros, longer than the saved
				// project, so a save that did not truncate the file would leave that tail behind.
				File.WriteAllBytes(path, new byte[4 << 20]);
				Assert.True(ProjectManagement.SaveProject(project, path));
				var memory = new MemoryStream();
				ProjectManagement.SaveProject(project, memory);
				// Saving the same project to memory gives the expected byte count, which the file
				// length must equal.
				Assert.Equal(memory.ToArray().Length, new FileInfo(path).Length);

				// Opening records the path, starts with no pending changes and returns an editable
				// copy.
				var opened = ProjectManagement.OpenProject(path);
				Assert.Equal("Office", opened.Name);
				Assert.Equal(path, opened.FilePath);
				Assert.False(opened.HasChanges);
				var copy = opened[0][0];
				Assert.Equal("Floor 1", opened[0].Name);
				Assert.Equal(20, copy.ScanPointCount);
				Assert.Equal(50f, copy.PixelsPerMeter);
				Assert.Equal("Router", copy.AliasList["00:11:22:00:00:01"]);
				Assert.Equal(snapshot.SelectedBssids, copy.SelectedBssids);
				Assert.False(copy.IsReadOnly);
				// The opened copy must become calculable on its own; it then lists the two
				// simulated networks.
				WaitCalculable(copy);
				Assert.Equal(2, copy.GetFullNetworkList().Count);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void LegacySingleSurveyFileOpensAsAOneZoneProject()
		{
			var snapshot = Snapshot(3);
			snapshot.Name = "Old survey";
			var formatter = new BinaryFormatter();
			var selector = new SurrogateSelector();
			// The bare SurveyData is written the way the legacy single-survey format is read here:
			// a BinaryFormatter with the vertex surrogate registered for Vertex.
			selector.AddSurrogate(typeof(Vertex), new StreamingContext(StreamingContextStates.All), new NetSpot.Survey.Serialization.VertexSerializationSurrogate());
			formatter.SurrogateSelector = selector;
			var stream = new MemoryStream();
			formatter.Serialize(stream, snapshot);
			stream.Position = 0;

			// A legacy stream becomes a one-zone project that takes the survey's name and is
			// flagged IsLegacy.
			var project = ProjectManagement.OpenProject(stream);
			Assert.True(project.IsLegacy);
			Assert.Equal("Old survey", project.Name);
			Assert.Equal(1, project.Count);
			Assert.Equal(3, project[0][0].ScanPointCount);
			Assert.False(project.HasChanges);

			// Three arbitrary bytes are not a project; OpenProject answers null instead of
			// throwing.
			Assert.Null(ProjectManagement.OpenProject(new MemoryStream(new byte[] { 1, 2, 3 })));
		}

		[Serializable]
		class NotAProjectPart
		{
			/// <summary>
			/// Counts OnDeserialized calls across all instances; only the refusal test reads it.
			/// </summary>
			public static int Built;

			[OnDeserialized]
			void OnBuilt(StreamingContext context) { Built++; }
		}

		[Fact]
		public void AFileOfOtherTypesIsRefusedBeforeTheyAreBuilt()
		{
			var stream = new MemoryStream();
			// A serialized list of a type that is no part of a project.
			new BinaryFormatter().Serialize(stream, new List<NotAProjectPart> { new NotAProjectPart() });
			stream.Position = 0;

			Assert.Null(ProjectManagement.OpenProject(stream));
			// The counter staying at 0 shows the stream was refused before any instance was
			// deserialized.
			Assert.Equal(0, NotAProjectPart.Built);
		}

		[Fact]
		public void ZoneCollectsSnapshotChangesAndKeepsSnapshotNamesUnique()
		{
			var first = Snapshot(0);
			var project = NewProject(first);
			var zone = project[0];
			project.HasChanges = false;
			Assert.False(project.HasChanges);
			// Adding a point to the snapshot marks both its zone and the project as changed.
			first.AddPoint(new Vertex(new Vector(10, 10), ScanAt(new Point(10, 10))));
			Assert.True(zone.HasChanges);
			Assert.True(project.HasChanges);
			// Clearing the flag on the project also clears it on the snapshot below.
			project.HasChanges = false;
			Assert.False(first.HasChanges);

			// IndexOf(null) answers -1 instead of throwing.
			Assert.Equal(-1, zone.IndexOf(null));
			var second = new SurveyData(new Bitmap(10, 10)) { Name = "Snapshot" };
			zone.Add(second);
			// A duplicate snapshot name in the same zone gets a " (1)" suffix.
			Assert.Equal("Snapshot (1)", second.Name);
			Assert.Equal(1, zone.IndexOf(second));
			// An empty zone name is refused with ArgumentException.
			Assert.Throws<ArgumentException>(() => zone.Name = "");

		}

		[Fact]
		public void ScanPointsFeedTheTriangulationAndUndoTakesTheLastOneBack()
		{
			var snapshot = Snapshot(5);
			// Five points are expected to be too few; the sixth point added next must make the
			// snapshot calculable.
			WaitCalculable(snapshot, false);
			snapshot.AddPoint(new Vertex(new Vector(70, 90), ScanAt(new Point(70, 90))));
			WaitCalculable(snapshot);
			Assert.NotNull(snapshot.Triangulations.Single());
			Assert.NotNull(snapshot.GetValueForLocation(new Vector(120, 60)));

			// A null argument takes back the last added point, leaving five points and no
			// interpolated value.
			snapshot.RemovePoint(null);
			Assert.Equal(5, snapshot.ScanPointCount);
			WaitCalculable(snapshot, false);
			Assert.Null(snapshot.GetValueForLocation(new Vector(120, 60)));

			var other = Snapshot(6);
			WaitCalculable(other);
			// Merging snapshots yields a read-only survey holding one triangulation per source, on
			// which RemovePoint throws InvalidOperationException.
			var merged = new SurveyData(new[] { Snapshot(), other });
			WaitCalculable(merged);
			Assert.True(merged.IsReadOnly);
			Assert.Equal(2, merged.Triangulations.Count());
			Assert.Throws<InvalidOperationException>(() => merged.RemovePoint(null));
		}

		[Fact]
		public void AScanPointIsFoundAsTheNearestOneWithinTheRadius()
		{
			var snapshot = Snapshot(0);
			snapshot.AddPoint(new Vertex(new Vector(100, 100), ScanAt(new Point(100, 100))));
			var near = new Vertex(new Vector(108, 100), ScanAt(new Point(108, 100)));
			snapshot.AddPoint(near);
			// Both points lie within radius 12 of (108,100) (distances 0 and 8), and the nearest
			// one is returned.
			Assert.Same(near, snapshot.GetVertexIn(new Vector(108, 100), 12));
		}

		[Fact]
		public void CalibrationScaleKeepsTheGuessAreaInMetres()
		{
			var snapshot = new SurveyData(new Bitmap(100, 100));
			// The diameter set here is in pixels; after calibration to 25 px/m it reads as 150.
			snapshot.GuessAreaDiameter = 600;
			snapshot.PixelsPerMeter = 25;
			Assert.Equal(150f, snapshot.GuessAreaDiameter);
			// 32.80839895 ft is 10 m at 0.3048 m per foot, checked to 6 decimal places.
			Assert.Equal(10, MapUnitsConverter.Convert(32.80839895, MapUnits.Feet, MapUnits.Meters), 6);
			Assert.True(MapUnitsConverter.GetGuessAreaDiameterFromPreset(BluePrintPreset.ClosedOfficeSpaceOrAppartment, MapUnits.Meters)
				< MapUnitsConverter.GetGuessAreaDiameterFromPreset(BluePrintPreset.LargeOpenOutdoorArea, MapUnits.Meters));
		}

		/// <summary>
		/// Samples every second pixel in each direction, counting non-transparent samples and
		/// collecting their ARGB values in colours; a 400 x 300 image gives 200 x 150 = 30000
		/// samples.
		/// </summary>
		static int Painted(Image image, HashSet<int> colours)
		{
			var bitmap = (Bitmap)image;
			int count = 0;
			for (int x = 0; x < bitmap.Width; x += 2)
				for (int y = 0; y < bitmap.Height; y += 2)
				{
					var c = bitmap.GetPixel(x, y);
					if (c.A != 0)
					{
						count++;
						colours.Add(c.ToArgb());
					}
				}
			return count;
		}

		[Fact]
		public void EachVisualizationFamilyPaintsTheSurveyedRegion()
		{
			var snapshot = Snapshot();
			WaitCalculable(snapshot);
			var painter = new NetSpot.Core.Survey.Painter();
			var keys = snapshot.SelectedBssids;
			var cases = new VisualizationParameters[]
			{
				new RangeVisualizationParameters(VisualizationType.Signal, keys, false, -90, -30, 1),
				new CoverageVisualizationParameters(VisualizationType.AccessPointCoverage, keys, false, -60),
				new CoverageVisualizationParameters(VisualizationType.BandCoverage, keys, false, -60),
				new CoverageVisualizationParameters(VisualizationType.PhyModeCoverage, keys, false, -60),
				new TroubleshootingVisualizationParameters(VisualizationType.LowHttpsDownload, keys, false, 60, 70),
			};
			foreach (var parameters in cases)
			{
				var colours = new HashSet<int>();
				// Each visualization is rendered at the map's full size from the same calculable
				// snapshot.
				var painted = Painted(painter.RenderHeatmapImage(snapshot.MapSize, snapshot, parameters), colours);
				Assert.True(painted > 10000, parameters.Type + ": " + painted);
				// Fewer than all 30000 samples may be painted, so the area outside the surveyed
				// points stays transparent.
				Assert.True(painted < 200 * 150, parameters.Type + " paints outside the surveyed region");
				// PhyModeCoverage is exempt from the colour check; both simulated access points
				// report the same HT phy type.
				Assert.True(parameters.Type == VisualizationType.PhyModeCoverage || colours.Count > 1, parameters.Type + " has one colour");
			}
			// With no BSSIDs and the flag true, nothing may be painted.
			Assert.Equal(0, Painted(painter.RenderHeatmapImage(snapshot.MapSize, snapshot,
				new VisualizationParameters(VisualizationType.Signal, new string[0], true)), new HashSet<int>()));
		}

		[Fact]
		public void TheSurveyedRegionImageForExportMarksEachScanPoint()
		{
			var snapshot = Snapshot(1);
			// The marker bitmap from the resources is painted solid red so its pixels can be found
			// in the export image.
			var marker = NetSpot.Properties.Resources.Srv_Point_12x18;
			try
			{
				using (var g = Graphics.FromImage(marker))
					g.Clear(Color.Red);
				var image = (Bitmap)NetSpot.Survey.Painter.GetSurveyedRegionImage(snapshot.MapSize, snapshot, ScanPointMarkerStyle.Simple, false);
				// The single scan point sits at (40,40), so (40,38) falls inside its marker.
				Assert.Equal(Color.Red.ToArgb(), image.GetPixel(40, 38).ToArgb());
			}
			finally
			{
				// Clears the red again so later tests that draw this marker do not see it.
				using (var g = Graphics.FromImage(marker))
					g.Clear(Color.Transparent);
			}
		}

		[Fact]
		public void TheSurveyedRegionIsTheConvexHullOfTheScanPoints()
		{
			// A 40 px guess area keeps the region close to the points themselves.
			var snapshot = new SurveyData(new Bitmap(800, 600)) { GuessAreaDiameter = 40 };
			var points = new[] { new Point(400, 200), new Point(560, 240), new Point(480, 280), new Point(600, 520),
				new Point(640, 560), new Point(760, 120), new Point(280, 160) };
			foreach (var p in points)
				snapshot.AddPoint(new Vertex(new Vector(p.X, p.Y), ScanAt(p)));
			WaitCalculable(snapshot);
			var hull = snapshot.ConvexEnvelopeVertices.Single().Select(o => new Point((int)o.X, (int)o.Y));
			// The first three points lie inside the quadrilateral formed by the last four, so only
			// those four are hull vertices; both sides are ordered by X before comparing.
			Assert.Equal(points.Skip(3).OrderBy(o => o.X), hull.OrderBy(o => o.X));
			// (573,453) lies inside the hull, so the painter's region must contain it.
			Assert.True(new NetSpot.Core.Survey.Painter().GetSurveyedRegion(snapshot, 1).IsVisible(573, 453));
		}

		static T Get<T>(object owner, string name)
		{
			// Looks the field up on the runtime type only; if the name is not found GetField
			// returns null and the call throws NullReferenceException.
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		static void Call(object owner, string name, params object[] args)
		{
			// Any exception from the invoked method arrives wrapped in TargetInvocationException.
			owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
		}

		static void PumpUntil(Func<bool> condition)
		{
			// Runs the message loop for up to 1000 x 10 ms (about 10 s), then asserts the
			// condition.
			for (int i = 0; i < 1000 && !condition(); i++)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.True(condition());
		}

		static SurveyView ShowView(Form form)
		{
			var view = new SurveyView { Dock = DockStyle.Fill };
			form.Size = new Size(1000, 700);
			form.Controls.Add(view);
			form.Show();
			// Lets the form's creation and layout messages run before the view is used.
			Application.DoEvents();
			return view;
		}

		static void ContinueWithSampleMap(SurveyView view, string zone)
		{
			var page = Get<ZoneCreationPageControl>(view, "ZoneCreationPage");
			// Choosing the sample map lets the test skip the file picker; continue must lead to
			// Calibration.
			Get<RadioButton>(page, "m_Sample_RadioButton").Checked = true;
			page.ZoneName = zone;
			Call(view, "buttonSurveySettingsContinue_Click", view, EventArgs.Empty);
			Assert.Equal(SurveyView.Mode.Calibration, view.ViewMode);
		}

		[Fact]
		public void SurveyViewCalibratesANewZoneGoesBackTwiceAndSwitchesZones()
		{
			using (var form = new Form())
			{
				var view = ShowView(form);
				var work = view.SurveyWorkView;
				view.CreateProject();
				ContinueWithSampleMap(view, "Ground floor");
				Point?[] points = null;
				// Captures the calibration points the work view reports after each click.
				work.CalibrationPointsChanged += o => points = o;
				// Two left clicks at mid-height, 200 screen pixels apart, set the two calibration
				// points.
				foreach (var x in new[] { 100, 300 })
					Call(work, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x, work.Height / 2, 0));
				Assert.True(points[1].HasValue);
				Get<NumericUpDown>(view, "CalibrationNumericUpDown").Value = 12.5m;
				Call(view, "buttonSurveySettingsContinue_Click", view, EventArgs.Empty);
				Assert.Equal(SurveyView.Mode.Work, view.ViewMode);
				var project = view.ProjectManagement.CurrentProject;
				var ground = view.ProjectManagement.CurrentSnapshot;
				// Pixels per metre is the points' X distance over the 12.5 m entered; with points
				// 200 px apart that is 16.
				Assert.Equal((points[1].Value.X - points[0].Value.X) / 12.5, ground.PixelsPerMeter, 3);

				view.CreateZone();
				ContinueWithSampleMap(view, "Attic");
				Assert.Equal(2, project.Count);
				// The first Back returns from calibration to the settings page; the second leaves
				// setup and drops the unfinished zone, so one zone remains.
				Call(view, "buttonSurveySettingsBack_Click", view, EventArgs.Empty);
				Assert.Equal(SurveyView.Mode.SurveySettings, view.ViewMode);
				Call(view, "buttonSurveySettingsBack_Click", view, EventArgs.Empty);
				Assert.Equal(SurveyView.Mode.Work, view.ViewMode);
				Assert.Equal(1, project.Count);

				var attic = new Zone { Name = "Attic" };
				attic.Add(Snapshot(6));
				project.Add(attic);
				var menu = Get<ContextMenuStrip>(view, "ZoneListMenuStrip");
				// Menu items follow zone order, so item 1 selects the added attic and item 0 the
				// ground floor again.
				Call(view, "ZoneListMenuStrip_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[1]));
				Assert.Same(attic[0], view.ProjectManagement.CurrentSnapshot);
				Assert.Same(attic[0], work.SurveyData);
				Assert.True(view.HasSurvey);
				Call(view, "ZoneListMenuStrip_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[0]));
				Assert.Same(ground, view.ProjectManagement.CurrentSnapshot);
			}
		}

		[Fact]
		public void SurveyViewOpensAProjectAndTheLowDownloadMapComparesMbpsWithMbps()
		{
			var visualization = Properties.Settings.Default.Visualization;
			var path = Path.GetTempFileName();
			try
			{
				ProjectManagement.SaveProject(NewProject(Snapshot()), path);
				using (var form = new Form())
				{
					var view = ShowView(form);
					view.LoadSurveyFromFile(path);
					// Loading runs in the background, so the message loop must be pumped until the
					// survey is shown.
					PumpUntil(() => view.HasSurvey);
					Assert.Equal(path, view.ProjectManagement.CurrentProject.FilePath);
					var work = view.SurveyWorkView;
					// Rendering is finished once an image exists and the rendering flag is down.
					Func<bool> rendered = () => Get<Image>(work, "m_VisualizationImage") != null && !Get<bool>(work, "m_IsHeatmapRendering");
					PumpUntil(() => work.Mode == SurveyWorkView.ViewMode.Visualization && rendered());

					// Every point measures 68-74 Mbps: good against 20/50 Mbps thresholds kept in bit/s.
					Properties.Settings.Default.VisualDownloadCritical = 20000000;
					Properties.Settings.Default.VisualDownloadAcceptable = 50000000;
					Properties.Settings.Default.Visualization = (int)VisualizationType.LowHttpsDownload;
					work.UpdateHeatmap();
					PumpUntil(rendered);
					// A mostly green pixel means the speeds were rated good against the
					// thresholds, with no red.
					var pixel = ((Bitmap)Get<Image>(work, "m_VisualizationImage")).GetPixel(160, 85);
					Assert.True(pixel.G > 200 && pixel.R < 50, pixel.ToString());
				}
			}
			finally
			{
				Properties.Settings.Default.Visualization = visualization;
				File.Delete(path);
			}
		}

		[Fact]
		public void SurveyViewShowsASampleProjectOnItsFullSizeMapWithAnyVisualizationHoverAndZoom()
		{
			var visualization = Properties.Settings.Default.Visualization;
			try
			{
				using (var form = new Form())
				{
					var view = ShowView(form);
					var work = view.SurveyWorkView;
					view.LoadSurveyFromData(SampleProject.SingleFamilyHouse);
					Func<bool> rendered = () => Get<Image>(work, "m_VisualizationImage") != null && !Get<bool>(work, "m_IsHeatmapRendering");
					PumpUntil(() => view.HasSurvey && work.Mode == SurveyWorkView.ViewMode.Visualization && rendered());
					// The sample map is larger than 4 megapixels, testing rendering at full size.
					Assert.True(work.SurveyData.MapSize.Width * work.SurveyData.MapSize.Height > 4000000);

					// Sample projects lift the visualization gate.
					var menu = Get<ContextMenuStrip>(view, "m_VisualizationType_ContextMenuStrip");
					// The menu item is found by its Tag, the visualization type it selects.
					var lowSignal = menu.Items.Cast<ToolStripItem>().Single(o => VisualizationType.LowSignal.Equals(o.Tag));
					Call(view, "VisualizationType_ContextMenuStrip_ItemClicked", menu, new ToolStripItemClickedEventArgs(lowSignal));
					Assert.Equal((int)VisualizationType.LowSignal, Properties.Settings.Default.Visualization);
					PumpUntil(rendered);

					// Hovering the map fills the list with the values there.
					var networks = Get<TreeView>(view, "NetworksTreeView").Nodes.Cast<TreeNode>().SelectMany(o => o.Nodes.Cast<TreeNode>())
						.Select(o => o.Tag).OfType<WlanNetwork>().ToList();
					// The list is captured once; the same WlanNetwork objects are updated in
					// place, so after the mouse leaves, none has a signal above the field's
					// minimum.
					Call(work, "OnMouseLeave", EventArgs.Empty);
					Assert.DoesNotContain(networks, o => o.Rssi > WlanNetwork.GetMinValueForField(WlanNetwork.FieldType.RSSI));
					// Hovering the middle of the map gives at least one network a real signal
					// again.
					Call(work, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, work.Width / 2, work.Height / 2, 0));
					Assert.Contains(networks, o => o.Rssi > WlanNetwork.GetMinValueForField(WlanNetwork.FieldType.RSSI));

					// Six zoom steps, then an overlay in Scan mode must still be produced.
					for (int i = 0; i < 6; i++)
						work.ZoomIn();
					work.Mode = SurveyWorkView.ViewMode.Scan;
					work.UpdateOverlayImages().Wait();
					Assert.NotNull(Get<Image>(work, "m_OverlayImage"));
				}
			}
			finally
			{
				Properties.Settings.Default.Visualization = visualization;
			}
		}

		[Fact]
		public void RemovingAScanPointFromItsMenuRefreshesTheNetworkListAndUndo()
		{
			using (var form = new Form())
			{
				var view = ShowView(form);
				var snapshot = Snapshot(1);
				Call(view, "SetProject", NewProject(snapshot));
				var tree = Get<TreeView>(view, "NetworksTreeView");
				var undo = Get<Control>(view, "m_Undo_Button");
				Assert.NotEmpty(tree.Nodes);
				Assert.True(undo.Enabled);
				// The context control takes the scan point to remove from its Tag.
				var menu = new ScanPointContextControl { Tag = snapshot.AllScanPoints.Single() };
				// Removing the only point must also empty the network list and disable Undo, since
				// nothing is left to take back.
				Call(view.SurveyWorkView, "ScanPointContextControl_RemoveRequested", menu, EventArgs.Empty);
				Assert.Equal(0, snapshot.ScanPointCount);
				Assert.Empty(tree.Nodes);
				Assert.False(undo.Enabled);
			}
		}

		[Fact]
		public void TheNetworkListShowsTheLastScanWhateverTheGrouping()
		{
			using (var form = new Form())
			{
				var view = ShowView(form);
				var snapshot = Snapshot();
				Call(view, "SetProject", NewProject(snapshot));
				// Grouping by channel still lists networks one level below the group nodes.
				view.NetworksGroupingType = SurveyView.GroupingType.Channel;
				var scan = ScanAt(new Point(380, 280));
				// Feeds a scan taken at (380,280) as the latest data for the snapshot.
				Call(view, "UpdateListWithData", snapshot, scan);
				var networks = Get<TreeView>(view, "NetworksTreeView").Nodes.Cast<TreeNode>().SelectMany(o => o.Nodes.Cast<TreeNode>())
					.Select(o => (WlanNetwork)o.Tag).ToList();
				Assert.Equal(2, networks.Count);
				// Each listed network must carry the signal from this last scan, not an older one.
				foreach (var network in networks)
					Assert.Equal(scan.GetNetworkByBssid(network.BSSID).Rssi, network.Rssi);
			}
		}

		[Fact]
		public void AutosaveBacksUpAChangedProjectOncePerIntervalAndNeverWhenOff()
		{
			var saved = Properties.Settings.Default.SurveyAutosaveTimeSpan;
			var autosave = new AutoSaveSystem();
			try
			{
				var project = NewProject(Snapshot(3));
				// Setting the interval writes it to the settings, which is why the saved value is
				// restored in finally.
				autosave.ExpirationInterval = TimeSpan.Zero;
				Assert.Equal(TimeSpan.Zero, Properties.Settings.Default.SurveyAutosaveTimeSpan);
				autosave.ObservableProject = project;
				// With a zero interval an attached project is not reported as expired.
				Assert.False(autosave.IsBackupExpired);

				autosave.ExpirationInterval = TimeSpan.FromMilliseconds(100);
				// With no changes, the backup does not expire even after the 100 ms interval has
				// passed.
				project.HasChanges = false;
				Thread.Sleep(150);
				Assert.False(autosave.IsBackupExpired);
				// The first change after the interval expires the backup at once.
				project.Description = "changed";
				Assert.True(autosave.IsBackupExpired);
				// Writing the backup resets expiry but does not count as a save, so the project
				// keeps its changes.
				autosave.UpdateBackup();
				Assert.False(autosave.IsBackupExpired);
				Assert.True(project.HasChanges);
				Assert.Equal("changed", ProjectManagement.OpenProject(autosave.FilePath).Description);

				// Detaching the project deletes the backup file.
				autosave.ObservableProject = null;
				Assert.False(File.Exists(autosave.FilePath));
			}
			finally
			{
				// Removes any backup left behind and restores the interval saved at the start.
				autosave.EraseFile();
				autosave.ExpirationInterval = saved;
			}
		}
	}
}
