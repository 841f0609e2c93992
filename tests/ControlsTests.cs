/*
 * Exercises the custom toggle and radio buttons, the message box button mapping, a form that
 * restores its stored bounds, a preferences slider and the tree view's check helper. Watch records
 * each changing and changed event together with the Toggled value seen at that moment, so an
 * expected log shows both the order of the events and the value before and after each change.
 * UserClick goes through the protected OnClick the way a real click would, and the tests expect
 * this path to behave differently from PerformClick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using NetSpot.Controls;
using NetSpot.Forms;
using Xunit;

namespace NetSpot.Tests
{
	/// <summary>
	/// The custom controls' rules the main form and the survey view rest on.
	/// </summary>
	public class ControlsTests
	{
		/// <summary>
		/// Each entry holds the name, the event and the button's Toggled value at that moment. When
		/// cancel is set, every ToggledChanging is refused, so the log shows that a change was
		/// vetoed before it took effect.
		/// </summary>
		private static void Watch(ToggleButton button, string name, List<string> log, bool cancel = false)
		{
			button.ToggledChanging += (s, e) => { log.Add(name + " changing " + button.Toggled); e.Cancel = cancel; };
			button.ToggledChanged += (s, e) => log.Add(name + " changed " + button.Toggled);
		}

		/// <summary>
		/// OnClick is protected, so it is reached through reflection.
		/// </summary>
		private static void UserClick(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void RadioButtonPerformClickTogglesItAndUntogglesSiblingsEvenBeforeShown()
		{
			var panel = new Panel();
			var a = new NetSpot.Controls.RadioButton();
			var b = new NetSpot.Controls.RadioButton();
			panel.Controls.Add(a);
			panel.Controls.Add(b);
			var log = new List<string>();
			Watch(a, "a", log);
			Watch(b, "b", log);

			// The panel is never shown, yet the group must still work. Clicking b untoggles a. The
			// second click on the already toggled b raises no events, which is why the log has
			// only four entries.
			a.PerformClick();
			b.PerformClick();
			b.PerformClick();

			Assert.False(a.Toggled);
			Assert.True(b.Toggled);
			Assert.Equal(new[] { "a changing False", "a changed True", "b changing False", "b changed True" }, log);
		}

		[Fact]
		public void RadioButtonChangingCancelledKeepsTheGroupAsItWas()
		{
			var panel = new Panel();
			var a = new NetSpot.Controls.RadioButton();
			var b = new NetSpot.Controls.RadioButton();
			panel.Controls.Add(a);
			panel.Controls.Add(b);
			// a is toggled before b is watched, so the log holds only b's events.
			a.PerformClick();
			var log = new List<string>();
			Watch(b, "b", log, cancel: true);

			// The vetoed changing event must stop both b's toggle and a's untoggle, and no changed
			// event follows it.
			b.PerformClick();

			Assert.True(a.Toggled);
			Assert.False(b.Toggled);
			Assert.Equal(new[] { "b changing False" }, log);
		}

		[Fact]
		public void UserClickOnToggledRadioButtonOpensItsMenuButPerformClickDoesNot()
		{
			using (var form = new Form())
			{
				var menu = new ContextMenuStrip();
				var opened = 0;
				// Each opening is counted and then cancelled, so no menu actually appears during
				// the test.
				menu.Opening += (s, e) => { opened++; e.Cancel = true; };
				var button = new NetSpot.Controls.RadioButton { Menu = menu };
				form.Controls.Add(button);
				form.Show();

				// The first user click only toggles the button. The menu belongs to a button that
				// is already toggled.
				UserClick(button);
				Assert.True(button.Toggled);
				Assert.Equal(0, opened);

				button.PerformClick();
				Assert.Equal(0, opened);

				// A user click on the toggled button opens its menu once and leaves it toggled.
				// The PerformClick above opened nothing.
				UserClick(button);
				Assert.Equal(1, opened);
				Assert.True(button.Toggled);
			}
		}

		[Fact]
		public void ToggleButtonSetFromCodeRaisesChangingWithOldValueThenChanged()
		{
			var button = new ToggleButton();
			var log = new List<string>();
			Watch(button, "t", log);

			// Setting the same value twice raises events only once. The user click then flips the
			// value back, giving the changing False, changed True, changing True, changed False
			// sequence.
			button.Toggled = true;
			button.Toggled = true;
			UserClick(button);

			Assert.False(button.Toggled);
			Assert.Equal(new[] { "t changing False", "t changed True", "t changing True", "t changed False" }, log);

			var refusing = new ToggleButton();
			Watch(refusing, "r", log, cancel: true);
			// A change from code that a handler refuses leaves the button untoggled.
			refusing.Toggled = true;
			Assert.False(refusing.Toggled);
		}

		[Fact]
		public void MsgBoxButtonsMapToTheirResults()
		{
			Assert.Equal(new[] { DialogResult.OK }, MsgBox.GetResults(MsgBox.Buttons.Ok));
			Assert.Equal(new[] { DialogResult.Retry, DialogResult.Cancel }, MsgBox.GetResults(MsgBox.Buttons.RetryCancel));
			Assert.Equal(new[] { DialogResult.Yes, DialogResult.No }, MsgBox.GetResults(MsgBox.Buttons.YesNo));
			Assert.Equal(new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel }, MsgBox.GetResults(MsgBox.Buttons.YesNoCancel));

			// Escape on a retry prompt must not retry.
			using (var form = MsgBox.CreateForm(MsgBox.IconType.Warning, "c", "t", MsgBox.Buttons.RetryCancel, "E: r", "http://127.0.0.1/"))
			{
				Assert.Equal(DialogResult.Retry, form.AcceptButton.DialogResult);
				Assert.Equal(DialogResult.Cancel, ((IButtonControl)form.CancelButton).DialogResult);
			}
		}

		[Fact]
		public void RestorableFormRestoresStoredBoundsAndStoresNewOnes()
		{
			using (var form = new RestorableForm { StartPosition = FormStartPosition.Manual, Location = new Point(80, 80), Size = new Size(400, 300) })
			{
				// The state string gives left, top, width, height and window state. Show must
				// apply it over the Manual location and size set above.
				form.FormState = "100,120,700,500,Normal";
				var changed = 0;
				form.FormStateChanged += (s, e) => changed++;
				form.Show();
				Application.DoEvents();
				Assert.Equal(new Rectangle(100, 120, 700, 500), form.Bounds);

				// Resizing writes the new size back into FormState and raises FormStateChanged.
				// DoEvents lets the form handle the resize first.
				form.Size = new Size(720, 510);
				Application.DoEvents();
				Assert.True(changed > 0);
				Assert.Equal("100,120,720,510,Normal", form.FormState);
			}

			using (var form = new RestorableForm { StartPosition = FormStartPosition.Manual, Location = new Point(80, 80), Size = new Size(400, 300) })
			{
				// Bounds this far off the screens are not applied, so the form keeps its own 80,80
				// location and its 400 by 300 size.
				form.FormState = "-30000,-30000,700,500,Normal";
				form.Show();
				Application.DoEvents();
				Assert.Equal(new Rectangle(80, 80, 400, 300), form.Bounds);
			}
		}

		[Fact]
		public void PreferencesSliderTurnedWithTheWheelIsSaved()
		{
			// The original value is saved again in finally, so the stored setting survives even if
			// an assert fails.
			var count = Properties.Settings.Default.SurveyScanCount;
			try
			{
				using (var tab = new Preferences.SurveyTabControl())
				{
					var bar = (Controls.TrackBar)tab.Controls.Find("m_ScanCount_TrackBar", true)[0];
					// The wheel turns down when the bar is above its minimum and up when it is at
					// the minimum, so the value can move either way. The setting must then hold
					// the new value with no further action.
					typeof(Control).GetMethod("OnMouseWheel", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(bar, new object[] { new MouseEventArgs(MouseButtons.None, 0, 5, 5, bar.Value > bar.Minimum ? -120 : 120) });

					Assert.NotEqual(count, bar.Value);
					Assert.Equal(bar.Value, Properties.Settings.Default.SurveyScanCount);
				}
			}
			finally
			{
				Properties.Settings.Default.SurveyScanCount = count;
				Properties.Settings.Default.Save();
			}
		}

		[Fact]
		public void TreeViewPerformCheckReportsAUserActionOnlyForThatNode()
		{
			var tree = new NetSpotTreeView { CheckBoxes = true };
			var group = tree.Nodes.Add("group");
			group.Nodes.Add("network");
			var actions = new List<string>();
			tree.AfterCheck += (s, e) =>
			{
				actions.Add(e.Node.Text + " " + e.Action);
				foreach (TreeNode child in e.Node.Nodes)
					child.Checked = e.Node.Checked;
			};

			// PerformCheck must report ByMouse only for the node it checks. The handler's own
			// cascade to the child is logged as Unknown.
			tree.PerformCheck(group);

			Assert.Equal(new[] { "group ByMouse", "network Unknown" }, actions);
		}
	}
}
