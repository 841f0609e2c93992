/*
 * Tests for the survey screens: the zone creation page, the survey view's settings flow, the
 * import form, the merge selection form and the sample projects. Each test drives a screen by
 * setting its private controls and calling its private event handlers through reflection, with no
 * form shown. It then checks the project model those handlers produce. The `Field` and `Call`
 * helpers do all the private access, so a renamed control or handler makes them throw instead of
 * passing quietly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NetSpot.Survey;
using NetSpot.Survey.Import;
using NetSpot.Survey.Specialized;
using Xunit;
using ListControl = NetSpot.Survey.Specialized.ListControl;

namespace NetSpot.Tests
{
	public class SurveyScreensTests
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so the null check makes only the first test
		/// start the program and write its log under the temp folder; later tests reuse that state.
		/// </summary>
		public SurveyScreensTests()
		{
			if (Program.Base == null)
				Program.Start(new string[0], Path.Combine(Path.GetTempPath(), "screens-tests-log"));
		}

		/// <summary>
		/// Looks only on the runtime type and not on its base types, because GetField with
		/// NonPublic does not return private fields inherited from them. An unknown name gives a
		/// null FieldInfo, which throws; a wrong T throws InvalidCastException.
		/// </summary>
		static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>
		/// The params array takes the handler's arguments in order, so `Call(view, "x", null,
		/// EventArgs.Empty)` passes a null sender. Any exception the handler throws comes back
		/// wrapped in a TargetInvocationException.
		/// </summary>
		static void Call(object owner, string name, params object[] args)
		{
			owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
		}

		[Fact]
		public void CreationPageRefusesAnEmptyProjectNameAndABlueprintSideUnderOneMetre()
		{
			var page = new ZoneCreationPageControl();
			var name = Field<TextBox>(page, "m_ProjectName_TextBox");
			name.Text = "Office";
			name.Text = "  ";
			// The handler is called directly because no focus change happens here; the whitespace
			// name must give way to the last good one.
			Call(page, "ProjectName_TextBox_Validating", name, new CancelEventArgs());
			Assert.Equal("Office", page.ProjectName);
			Assert.Equal("Office", name.Text);
			// Shows that the project model accepts the name the page hands out.
			new Project().Name = page.ProjectName;

			// In feet the least side still makes a whole metre; typing less is not taken.
			Field<ComboBox>(page, "m_Units_ComboBox").SelectedIndex = (int)MapUnits.Feet;
			Assert.Equal(MapUnits.Feet, page.CurrentMapUnits);
			var width = Field<NumericUpDown>(page, "m_Width_NumericUpDown");
			// NumericUpDown throws when Value is set below Minimum; 3 ft is under a metre (1 m is
			// about 3.28 ft), so the feet minimum must be higher.
			Assert.Throws<ArgumentOutOfRangeException>(() => width.Value = 3);
			width.Value = width.Minimum;
			// The cast truncates, so the minimum must convert to at least 1.0 m, not just round to
			// it.
			Assert.True((int)MapUnitsConverter.Convert(page.MapWidth, MapUnits.Feet, MapUnits.Meters) >= 1);
		}

		[Fact]
		public void CreationPageMapSourceGivesTheMap()
		{
			var view = new SurveyView();
			var page = Field<ZoneCreationPageControl>(view, "ZoneCreationPage");
			// The settings handlers work on the project made here.
			view.CreateProject();
			var pm = view.ProjectManagement;

			// Sample map: calibration comes next.
			Field<RadioButton>(page, "m_Sample_RadioButton").Checked = true;
			Call(view, "buttonSurveySettingsContinue_Click", null, EventArgs.Empty);
			Assert.Equal(SurveyView.Mode.Calibration, view.ViewMode);
			Assert.Equal(new Size(3468, 2400), pm.CurrentSnapshot.MapSize);
			Call(view, "buttonSurveySettingsBack_Click", null, EventArgs.Empty);
			// Going back must take the zone made by Continue out of the project again.
			Assert.Equal(0, pm.CurrentProject.Count);

			// Image file.
			var path = Path.GetTempFileName();
			try {
				// The file is read inside the try, before it is deleted.
				new Bitmap(640, 480).Save(path, ImageFormat.Png);
				Call(page, "LoadMapFile", path);
			} finally {
				File.Delete(path);
			}
			Assert.Equal(MapSourceType.LocalFile, page.CurrentMapSourceType);
			Call(view, "buttonSurveySettingsContinue_Click", null, EventArgs.Empty);
			Assert.Equal(new Size(640, 480), pm.CurrentSnapshot.MapSize);
			Call(view, "buttonSurveySettingsBack_Click", null, EventArgs.Empty);

			// Blank blueprint 40 x 20 m: fitted into 5000 px, scale known, calibration skipped.
			Field<RadioButton>(page, "m_Blueprint_RadioButton").Checked = true;
			Field<ComboBox>(page, "m_Units_ComboBox").SelectedIndex = (int)MapUnits.Meters;
			Field<NumericUpDown>(page, "m_Width_NumericUpDown").Value = 40;
			Field<NumericUpDown>(page, "m_Height_NumericUpDown").Value = 20;
			page.ZoneName = "Plan";
			Call(view, "buttonSurveySettingsContinue_Click", null, EventArgs.Empty);
			Assert.Equal(SurveyView.Mode.Work, view.ViewMode);
			// 5000 / 40 m gives 125 px per metre, and 20 m × 125 gives 2500 px, so the longer side
			// fills 5000.
			Assert.Equal(new Size(5000, 2500), pm.CurrentSnapshot.MapSize);
			Assert.Equal(125f, pm.CurrentSnapshot.PixelsPerMeter);
			Assert.Equal("Plan", pm.CurrentZone.Name);
			Assert.Equal(page.ProjectName, pm.CurrentProject.Name);
		}

		[Fact]
		public void AnEmptiedZoneNameGivesBackTheLastOneAndTheZoneIsMade()
		{
			var view = new SurveyView();
			var page = Field<ZoneCreationPageControl>(view, "ZoneCreationPage");
			view.CreateProject();
			Field<RadioButton>(page, "m_Sample_RadioButton").Checked = true;
			var name = Field<TextBox>(page, "m_ZoneName_TextBox");
			name.Text = "Hall";
			name.Text = "";
			Call(view, "buttonSurveySettingsContinue_Click", null, EventArgs.Empty);
			Assert.Equal("Hall", view.ProjectManagement.CurrentZone.Name);
			// Validation also runs after Continue and restores "Hall" in the box, matching the
			// zone's name.
			Call(page, "ZoneName_TextBox_Validating", name, new CancelEventArgs());
			Assert.Equal("Hall", name.Text);
		}

		[Fact]
		public void AMapTurnedAtZoneCreationGivesTheWorkViewItsTurnedSize()
		{
			var view = new SurveyView();
			var page = Field<ZoneCreationPageControl>(view, "ZoneCreationPage");
			view.CreateProject();
			var path = Path.GetTempFileName();
			try {
				new Bitmap(300, 600).Save(path, ImageFormat.Png);
				Call(page, "LoadMapFile", path);
			} finally {
				File.Delete(path);
			}
			// The rotation question is modal: it is answered (turn clockwise) from within its own message loop.
			using (var timer = new Timer { Interval = 50 }) {
				timer.Tick += (sender, e) => {
					// ToList copies the open forms, because setting DialogResult can close a form
					// while the loop is still going through them.
					foreach (var question in Application.OpenForms.OfType<RotateQuestionForm>().ToList())
						question.DialogResult = DialogResult.Yes;
				};
				timer.Start();
				Call(view, "buttonSurveySettingsContinue_Click", null, EventArgs.Empty);
			}
			// Turning 300 × 600 clockwise swaps the sides to 600 × 300, and the work view's canvas
			// must follow.
			Assert.Equal(new Size(600, 300), view.ProjectManagement.CurrentSnapshot.MapSize);
			Assert.Equal(new Size(600, 300), Field<Size>(view.SurveyWorkView, "m_CanvasSize"));
		}

		[Fact]
		public void ImportTakesOnlyZonesWithCheckedSnapshots()
		{
			var pm = new ProjectManagement();
			pm.CurrentProject = new Project { Name = "Current" };
			var own = new Zone { Name = "Own" };
			own.Add(SurveyTests.Snapshot(3));
			pm.CurrentProject.Add(own);

			var other = new Project { Name = "Other" };
			foreach (var zoneName in new[] { "Hall", "Yard" }) {
				var zone = new Zone { Name = zoneName };
				foreach (var snapshotName in new[] { "Morning", "Evening" }) {
					var snapshot = SurveyTests.Snapshot(3);
					snapshot.Name = snapshotName;
					zone.Add(snapshot);
				}
				other.Add(zone);
			}
			var stream = new MemoryStream();
			ProjectManagement.SaveProject(other, stream);
			var opened = ProjectManagement.OpenProject(new MemoryStream(stream.ToArray()));

			var form = new ImportMasterForm(pm);
			var tree = Field<TreeView>(form, "ProjectTreeView");
			// The tree as Browse builds it: everything checked.
			var projectNode = new TreeNode(opened.Name) { Tag = opened, Checked = true };
			foreach (Zone zone in opened) {
				var zoneNode = new TreeNode(zone.Name) { Tag = zone, Checked = true };
				foreach (SurveyData snapshot in zone)
					zoneNode.Nodes.Add(new TreeNode(snapshot.Name) { Tag = snapshot, Checked = true });
				projectNode.Nodes.Add(zoneNode);
			}
			tree.Nodes.Add(projectNode);
			// Sets by hand the project that the import reads, to match the tree built above.
			form.GetType().GetField("m_Project", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, opened);

			// The user unticks the whole yard and the hall's evening snapshot.
			var yard = projectNode.Nodes[1];
			yard.Checked = false;
			// The handler gets a ByMouse action, as for a real user change: unticking a zone must
			// untick its snapshots and the project node.
			Call(form, "ProjectTreeView_AfterCheck", tree, new TreeViewEventArgs(yard, TreeViewAction.ByMouse));
			Assert.False(projectNode.Checked);
			Assert.True(yard.Nodes.Cast<TreeNode>().All(o => !o.Checked));
			var evening = projectNode.Nodes[0].Nodes[1];
			evening.Checked = false;
			Call(form, "ProjectTreeView_AfterCheck", tree, new TreeViewEventArgs(evening, TreeViewAction.ByMouse));
			// A zone with some snapshots unticked shows unchecked, yet Hall is still imported with
			// its ticked snapshot, so Import stays enabled.
			Assert.False(projectNode.Nodes[0].Checked);
			Assert.True(Field<Control>(form, "ImportBtn").Enabled);

			Call(form, "ImportBtn_Click", null, EventArgs.Empty);
			// Imported zones go after the existing ones, and Yard, with nothing ticked, is left
			// out.
			Assert.Equal(new[] { "Own", "Hall" }, pm.CurrentProject.Cast<Zone>().Select(o => o.Name));
			Assert.Equal("Hall", pm.CurrentZone.Name);
			Assert.Equal(1, pm.CurrentZone.Count);
			Assert.Same(pm.CurrentZone[0], pm.CurrentSnapshot);
			Assert.Equal("Morning", pm.CurrentSnapshot.Name);
		}

		[Fact]
		public void MergeSelectionTakesTwoCalculableSnapshotsAndMergesThem()
		{
			var form = new SnapshotSelectionForm();
			var list = Field<ListControl>(form, "m_SnapshotsList_ListControl");
			var accept = Field<Control>(form, "m_Accept_Button");
			var snapshots = new[] { SurveyTests.Snapshot(8), SurveyTests.Snapshot(2), SurveyTests.Snapshot(7) };
			foreach (var snapshot in snapshots) {
				// The second argument is the state each snapshot is expected to reach: not
				// calculable for the two-point one, so its item is disabled.
				SurveyTests.WaitCalculable(snapshot, snapshot.ScanPointCount > 2);
				form.SnapshotDescriptors.Add(new ListControl.Item(snapshot.Name, snapshot) { IsEnabled = snapshot.IsCalculable });
			}
			list.Size = new Size(300, 200);
			// Rows are taken as font height plus 10 px; each click hits the middle of its row, so
			// row 2 is clicked at y = 2 × row + row / 2.
			int row = list.Font.Height + 10;
			Action<int> click = index => Call(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 20, index * row + row / 2, 0));

			click(0);
			// The disabled two-point row must not take a check.
			click(1);
			Assert.False(form.SnapshotDescriptors[1].IsChecked);
			Assert.False(accept.Enabled);
			// Accept is off with one snapshot checked and on with two; the second click on row 2
			// unticks it and the third ticks it again.
			click(2);
			Assert.True(accept.Enabled);
			click(2);
			Assert.False(accept.Enabled);
			click(2);

			var merged = new SurveyData(form.SnapshotDescriptors.Where(o => o.IsChecked).Select(o => (SurveyData)o.Tag).ToList());
			Assert.True(merged.IsReadOnly);
			// Merging the checked 8- and 7-point snapshots gives 8 + 7 = 15 points, and the result
			// is read-only.
			Assert.Equal(15, merged.ScanPointCount);
		}

		[Fact]
		public void SampleProjectsOpenWithACalibratedZoneOfScanPoints()
		{
			// Goes through every sample project value, so a new sample is tested too.
			foreach (SampleProject sample in Enum.GetValues(typeof(SampleProject))) {
				var project = ProjectManagement.OpenSampleProject(sample);
				Assert.True(project.IsSampleProject);
				var snapshot = project[0][0];
				Assert.True(snapshot.ScanPointCount >= 24);
				// A fresh 10 × 10 snapshot holds the uncalibrated default, so a different value
				// shows the sample's zone is calibrated.
				Assert.NotEqual(new SurveyData(new Bitmap(10, 10)).PixelsPerMeter, snapshot.PixelsPerMeter);
				SurveyTests.WaitCalculable(snapshot);
				// The sample must hold networks on at least three distinct channels.
				Assert.True(snapshot.GetFullNetworkList().Select(o => o.Channel).Distinct().Count() >= 3);
			}
		}
	}
}
