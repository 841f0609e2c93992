using NetSpot.Activation;
using NetSpot.Core.Activation;
using NetSpot.Core.Diagnostics;
using NetSpot.Localization;
using NetSpot.Properties;
using NetSpot.Survey;
using NetSpot.Survey.Export.PDF;
using NetSpot.Visual.Dialogs;

using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Painter = NetSpot.Core.Survey.Painter;
using View = NetSpot.Reporter.View;

namespace NetSpot
{
	/// <summary>
	/// The application object: the log, the licence activator, the heat-map painter and the
	/// dialogs the main form opens through <see cref="Base"/>.
	/// </summary>
	internal sealed class Program
	{
		internal static Program Base { get; private set; }

		internal static Debugger Debugger { get; private set; }

		internal KeyActivator Activator { get; private set; }

		internal Painter Painter { get; private set; }

		internal bool IsPreviousInstanceCrashed { get; set; }

		internal NetSpotMainForm MainForm { get; private set; }

		private Exporter m_SurveyExporter;

		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			Application.Run(Start(args));

			// The main form changes some settings (window state, units) without saving them.
			Settings.Default.Save();
			Base.Activator.Dispose();
			Debugger.CloseRepository(true);
		}

		/// <summary>
		/// Creates the log, the application object and the main form. The log goes to
		/// <paramref name="logFolder"/>, or to the user's application-data folder when null.
		/// </summary>
		internal static NetSpotMainForm Start(string[] args, string logFolder = null)
		{
			// The log comes first: the activator and the main form log from the start.
			Debugger = new Debugger(logFolder);

			Base = new Program();
			Base.Activator = new KeyActivator(Debugger);
			Base.Painter = new Painter();
			Base.IsPreviousInstanceCrashed = Debugger.IsPreviousSessionCrashed;

			Base.Activator.FeatureBlocked += Base.Activator_FeatureBlocked;
			Base.Activator.ActivateLicense();

			// Mono adds handlers up instead of replacing them: the tests start the program more than once.
			Application.ThreadException -= Application_ThreadException;
			Application.ThreadException += Application_ThreadException;

			var form = Base.MainForm = new NetSpotMainForm();
			if (args.Length > 0)
			{
				form.Shown += (sender, e) => form.OpenFile(args[0]);
			} // if

			return form;
		}

		/// <summary>
		/// An exception that no UI event handler caught is logged and offered as a crash report.
		/// </summary>
		private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			Debugger.Log(ImportanceType.Error, e.Exception);
			View.Instance.CrashException = e.Exception;
			View.Instance.ShowDialog(View.Mode.Report, Base.MainForm);
		}

		/// <summary>
		/// Raised on a pool thread; the reminder is shown on the main form's thread.
		/// </summary>
		private void Activator_FeatureBlocked(object sender, FeatureBlockedEventArgs e)
		{
			MainForm?.BeginInvoke(new Action(() => ShowDemoReminder(e.License, e.Feature)));
		}

		private void ShowDemoReminder(LicenseType license, AppFeature feature)
		{
			if (feature == AppFeature.SurveyProjectCreationPossibility)
			{
				// Instead of a new project the reminder offers the sample projects.
				using (var form = new DemoremiderProjectsForm(license, feature))
				{
					form.ActivateRequested += (sender, e) => ShowActivationForm();
					form.UpgradeRequested += (sender, e) => Browser.Browse(GetUpgradeUri(license));
					form.SampleProjectRequested += (sender, e) => OpenSampleProject(e.SampleProject);
					form.ShowDialog(MainForm);
				}
			}
			else
			{
				using (var form = new DemoremiderFeaturesForm(license, feature))
				{
					form.ActivateRequested += (sender, e) => ShowActivationForm();
					form.UpgradeRequested += (sender, e) => Browser.Browse(GetUpgradeUri(license));
					form.ShowDialog(MainForm);
				}
			} // if
		}

		private void OpenSampleProject(SampleProject project)
		{
			var view = MainForm.SurveyView;
			if (view.HasSurvey == false || view.CloseProject())
			{
				view.LoadSurveyFromData(project);
			} // if
		}

		private static string GetUpgradeUri(LicenseType license)
		{
			switch (license)
			{
				case LicenseType.Home:
					return UriList.PR_UPGRADE_FROM_HOME;

				case LicenseType.Pro:
				case LicenseType.ProTechnician:
					return UriList.PR_UPGRADE_FROM_PRO;

				default:
					return UriList.PR_UPGRADE_FROM_FREE;
			} // switch
		}

		internal void ShowAboutForm()
		{
			var license = Activator.License;
			using (var form = new AboutForm(Assembly.GetExecutingAssembly().GetName().Version, license.Type, license.DaysLimit))
			{
				form.UpgradeRequested += (sender, e) => Browser.Browse(GetUpgradeUri(license.Type));
				form.ShowDialog(MainForm);
			}
		}

		internal void ShowActivationForm()
		{
			using (var form = new ActivationForm())
			{
				form.RecoverRequested += (sender, e) => Browser.Browse(UriList.UT_KEY_RECOVERY);
				form.UpgradeRequested += (sender, e) => Browser.Browse(GetUpgradeUri(Activator.License.Type));
				// The form enables Activate only for a well-formed key.
				form.ActivateRequested += (sender, e) => ActivateByKey(new KeyCode(form.Key));
				form.ShowDialog(MainForm);
			}
		}

		/// <summary>
		/// A key the licence server does not accept online leads to the offline path: the request
		/// is saved to a file and the response file is loaded back.
		/// </summary>
		private void ActivateByKey(KeyCode key)
		{
			if (Activator.ActivateLicenseByKey(key).Result == ErrorCode.Success)
				return;

			using (var form = new OfflineRequestMessageForm())
			{
				form.VisitSiteRequested += (sender, e) => Browser.Browse(UriList.UT_ACTIVATION_OFFLINE);
				form.SaveRequested += (sender, e) => SaveActivationRequest(key);
				form.LoadRequested += (sender, e) => e.Cancel = !LoadActivationResponse();
				form.ShowDialog(MainForm);
			}
		}

		private void SaveActivationRequest(KeyCode key)
		{
			var request = Activator.GetRequestForKey(key).Result;
			if (request == null)
			{
				Debugger.Log(ImportanceType.Warning, "No activation request was produced.");
				return;
			} // if

			using (var dialog = new SaveFileDialog())
			{
				dialog.Filter = Lang.GLOB_ALL_FILES_FILTER + "|*.*";
				if (dialog.ShowDialog(MainForm) == DialogResult.OK)
				{
					File.WriteAllText(dialog.FileName, request);
				} // if
			}
		}

		/// <summary>
		/// Returns true when the loaded response activated the licence.
		/// </summary>
		private bool LoadActivationResponse()
		{
			using (var dialog = new OpenFileDialog())
			{
				dialog.Filter = Lang.GLOB_ALL_FILES_FILTER + "|*.*";
				if (dialog.ShowDialog(MainForm) != DialogResult.OK)
					return false;

				return Activator.ActivateLicenseByResponse(File.ReadAllBytes(dialog.FileName)).Result == ErrorCode.Success;
			}
		}

		internal void ShowSurveyExportForm(ProjectManagement projectManagement)
		{
			using (var form = new ExportForm())
			{
				new ExportPresenter(form, GetSurveyExporter(projectManagement));
				form.ShowDialog(MainForm);
			}
		}

		/// <summary>
		/// One exporter for the open project: the wizard keeps its last parameters on it for the next opening;
		/// the zones and snapshots it reports are the project's as they are at each opening.
		/// </summary>
		internal Exporter GetSurveyExporter(ProjectManagement projectManagement)
		{
			if (m_SurveyExporter?.Project != projectManagement.CurrentProject)
			{
				m_SurveyExporter = new Exporter(projectManagement);
			} // if

			return m_SurveyExporter;
		}
	}
}
