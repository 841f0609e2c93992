/*
 * Starts the full main form through Program.Start in Discover mode and drives it by clicking its
 * mode buttons, changing the survey work mode and calling gated features. It checks captions,
 * button visibility, the saved StartMode and which demo reminder forms open. Messages are pumped
 * with DoEvents on the test thread, and a timer closes any reminder it finds. Each test closes and
 * disposes the form in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using NetSpot.Core.Activation;
using NetSpot.Localization;
using NetSpot.Properties;
using NetSpot.Visual.Dialogs;
using Xunit;

namespace NetSpot.Tests
{
	/// <summary>
	/// The main form as Main builds it (Program.Start), under Xvfb.
	/// </summary>
	public class MainFormTests
	{
		private static NetSpotMainForm StartMainForm()
		{
			Settings.Default.StartMode = (int)NetSpotMainForm.Mode.Discover;
			// A backup left by another run would stop the start at the restore question.
			new NetSpot.Survey.AutoSaveSystem().EraseFile();
			// Each start logs into a fresh folder.
			var logFolder = Path.Combine(Path.GetTempPath(), "h9-tests-" + Guid.NewGuid().ToString("N"));
			var form = Program.Start(new string[0], logFolder);
			form.Show();
			Application.DoEvents();
			return form;
		}

		private static T Find<T>(Form form, string name) where T : Control
		{
			// Searches child controls recursively; [0] throws if no control has the name.
			return (T)form.Controls.Find(name, true)[0];
		}

		private static void PumpUntil(Func<bool> condition)
		{
			var watch = Stopwatch.StartNew();
			// Gives up after 20 s, and then the final assert fails.
			while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(20))
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.True(condition());
		}

		[Fact]
		public void MainFormOpensInDiscoverAndSwitchesToSurveyAndBack()
		{
			var form = StartMainForm();
			try
			{
				Assert.Equal(NetSpotMainForm.Mode.Discover, form.CurrentMode);
				Assert.Equal(string.Format(Lang.APP_CAPT_NORMAL, Lang.GLOB_PRODUCT_NAME, Lang.GLOB_DISCOVER), form.Text);
				Assert.True(Find<Control>(form, "ExportBtn").Visible);

				Find<NetSpot.Controls.RadioButton>(form, "SurveyBtn").PerformClick();
				// Lets the click's handlers finish before the mode is checked.
				Application.DoEvents();
				Assert.Equal(NetSpotMainForm.Mode.Survey, form.CurrentMode);
				Assert.Equal(string.Format(Lang.APP_CAPT_NORMAL, Lang.GLOB_PRODUCT_NAME, Lang.GLOB_SURVEY), form.Text);
				Assert.True(form.SurveyView.Visible);
				// Switching mode also saves the start mode.
				Assert.Equal((int)NetSpotMainForm.Mode.Survey, Settings.Default.StartMode);

				Find<NetSpot.Controls.RadioButton>(form, "DiscoverBtn").PerformClick();
				Application.DoEvents();
				Assert.Equal(NetSpotMainForm.Mode.Discover, form.CurrentMode);
				Assert.False(form.SurveyView.Visible);
				Assert.True(Find<Control>(form, "ExportBtn").Enabled);
			}
			finally
			{
				form.Close();
				form.Dispose();
			}
		}

		[Fact]
		public void SurveyWorkModeChangesLeaveDiscoverToolbarAlone()
		{
			var form = StartMainForm();
			try
			{
				// As when a project is loaded into the hidden survey view (autosave restore).
				form.SurveyView.SurveyWorkView.Mode = SurveyWorkView.ViewMode.Calibration;
				Application.DoEvents();

				Assert.Equal(NetSpotMainForm.Mode.Discover, form.CurrentMode);
				Assert.True(Find<Control>(form, "ExportBtn").Visible);
				Assert.True(Find<Control>(form, "ExportBtn").Enabled);
				Assert.False(Find<Control>(form, "ActiveScanBtn").Visible);
			}
			finally
			{
				form.Close();
				form.Dispose();
			}
		}

		/// <summary>
		/// Closes every demo reminder that opens, noting its type.
		/// </summary>
		private static System.Windows.Forms.Timer CloseReminders(List<Type> shown)
		{
			// Ticks run on this thread while the test pumps messages.
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				var reminders = new List<Form>();
				// Reminders are collected first and closed afterwards, because closing a form
				// changes Application.OpenForms during the loop.
				foreach (Form open in Application.OpenForms)
				{
					if (open is DemoremiderProjectsForm || open is DemoremiderFeaturesForm)
						reminders.Add(open);
				}
				foreach (var reminder in reminders)
				{
					shown.Add(reminder.GetType());
					reminder.Close();
				}
			};
			timer.Start();
			return timer;
		}

		[Fact]
		public void RefusedFeatureShowsTheMatchingDemoReminder()
		{
			var form = StartMainForm();
			var shown = new List<Type>();
			var timer = CloseReminders(shown);
			try
			{
				Assert.False(Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectCreationPossibility));
				PumpUntil(() => shown.Count == 1);
				Assert.False(Program.Base.Activator.UsingFeature(AppFeature.DiscoverExportPossibility));
				PumpUntil(() => shown.Count == 2);

				Assert.Equal(new[] { typeof(DemoremiderProjectsForm), typeof(DemoremiderFeaturesForm) }, shown);
			}
			finally
			{
				timer.Dispose();
				form.Close();
				form.Dispose();
			}
		}
	
		[Fact]
		public void OpeningASampleProjectInFreeShowsNoDemoReminder()
		{
			var form = StartMainForm();
			var shown = new List<Type>();
			var timer = CloseReminders(shown);
			try
			{
				Find<NetSpot.Controls.RadioButton>(form, "SurveyBtn").PerformClick();
				form.SurveyView.LoadSurveyFromData(NetSpot.Survey.SampleProject.HomeOfficeAndFamilySpace);
				PumpUntil(() => form.SurveyView.SurveyWorkView.Mode == SurveyWorkView.ViewMode.Visualization);
				var watch = Stopwatch.StartNew();
				// Keeps pumping for 500 ms after the view reaches Visualization, so a late
				// reminder would still be seen.
				while (watch.ElapsedMilliseconds < 500)
					Application.DoEvents();

				Assert.Empty(shown);
			}
			finally
			{
				timer.Dispose();
				form.Close();
				form.Dispose();
			}
		}
	}
}
