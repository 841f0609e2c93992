/*
 * Tests the program's log repository, the update checker and the report sender. The last two talk
 * over HTTP to a local stub script that ServiceStub starts for each test. Each test instance gets
 * its own temporary folder, removed in Dispose, and the constructor installs a log in that folder
 * when Program.Debugger is still null. Modal windows are answered by WinForms timers while Pump
 * runs the message loop until a condition holds or twenty seconds pass. The update and report
 * addresses in Settings are pointed at the stub before the code under test runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NetSpot.Core.Diagnostics;
using NetSpot.Localization;
using NetSpot.Properties;
using NetSpot.Update;
using Xunit;
using Debugger = NetSpot.Core.Diagnostics.Debugger;

namespace NetSpot.Tests
{
	/// <summary>
	/// The log, the update check and the feedback report, the last two against stubs/service_stub.py.
	/// </summary>
	public class DiagnosticsTests : IDisposable
	{
		/// <summary>
		/// The folder name is unique to each test instance, so tests never share files.
		/// </summary>
		private readonly string m_Temp = Path.Combine(Path.GetTempPath(), "diag-tests-" + Guid.NewGuid().ToString("N"));

		public DiagnosticsTests()
		{
			Directory.CreateDirectory(m_Temp);
			// Main creates the program's log; the tests give it one in a temporary folder.
			if (Program.Debugger == null)
				typeof(Program).GetProperty("Debugger", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
					.SetValue(null, new Debugger(Path.Combine(m_Temp, "log")));
		}

		public void Dispose()
		{
			// An IOException while deleting is ignored, so cleanup does not fail the test.
			try { Directory.Delete(m_Temp, true); } catch (IOException) { }
		}

		[Fact]
		public void DebuggerWritesReadsBackAndKeepsThePreviousSession()
		{
			var folder = Path.Combine(m_Temp, "repo");
			var debugger = new Debugger(folder);
			string raised = null;
			debugger.Logged += (s, e) => raised = e.FormattedRecord;

			// Both the format argument and the exception message must reach Content, and Logged
			// hands its listeners the same text that Content then holds.
			debugger.Log(ImportanceType.Warning, new InvalidOperationException("boom"), "ssid: {0}", "Home");
			Assert.Contains("ssid: Home", debugger.Content);
			Assert.Contains("boom", debugger.Content);
			Assert.Equal(raised, debugger.Content);
			// Closing with true ends the session normally. The next Debugger on the same folder
			// starts with empty Content but still keeps the old session's text in its summary.
			debugger.CloseRepository(true);

			var next = new Debugger(folder);
			Assert.False(next.IsPreviousSessionCrashed);
			Assert.DoesNotContain("ssid: Home", next.Content);
			Assert.Contains("ssid: Home", next.CreateRepositorySummary());
			// Closing with false leaves the session not ended normally, so the third instance
			// reports a crashed previous session.
			next.CloseRepository(false);

			var third = new Debugger(folder);
			Assert.True(third.IsPreviousSessionCrashed);
			third.CloseRepository(true);
		}

		[Fact]
		public void UpdateCheckPromptsOnlyForANewerPublishedVersion()
		{
			using (var server = new ServiceStub(m_Temp))
			{
				Settings.Default.UpdateVersionUri = server.Address + "version";
				Settings.Default.OverlookedVersion = String.Empty;
				var current = typeof(Checker).Assembly.GetName().Version;

				// Publishing the running assembly's own version must bring only the no-updates
				// window, which is recorded by its caption.
				server.Publish(current);
				Assert.Equal(new[] { Lang.DPL_MB_CAPT_NO_UPDATES }, RunUpdateCheck());

				// A higher major version brings the prompt, and answering Ignore stores that
				// version as OverlookedVersion.
				var newer = new Version(current.Major + 1, 0, 0, 0);
				server.Publish(newer);
				Assert.Equal(new[] { "prompt" }, RunUpdateCheck());
				Assert.Equal(newer.ToString(), Settings.Default.OverlookedVersion);
			}
		}

		[Fact]
		public void FeedbackReportArrivesAtTheServer()
		{
			using (var server = new ServiceStub(m_Temp))
			{
				Settings.Default.ReportUri = server.Address + "report";
				var view = Reporter.View.Instance;
				// Field reads the view's members by name, so renaming them in the view breaks
				// these tests.
				var send = (Control)Field(view, "SendBtn");
				view.Show(Reporter.View.Mode.Feedback);
				// The test waits until Send is enabled before using the window.
				Pump(() => send.Enabled);
				// The events tree's menu opens with no event selected.
				var events = (ContextMenuStrip)Field(view, "Ev_ContextMenu");
				events.Show(view.Tab_Events_TreeView, System.Drawing.Point.Empty);
				// With no event selected, Copy in that menu must be disabled.
				Assert.False(((ToolStripItem)Field(view, "Ev_Copy_MenuItem")).Enabled);
				events.Close();
				((Control)Field(view, "TextBox")).Text = "The heat map looks wrong";

				// SendBtn_Click is called directly. The report counts as delivered once the stub
				// has written a file into its reports folder.
				typeof(Reporter.View).GetMethod("SendBtn_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { send, EventArgs.Empty });
				Pump(() => Directory.GetFiles(server.Reports).Length > 0);

				var report = File.ReadAllText(Directory.GetFiles(server.Reports).Single());
				Assert.Contains("The heat map looks wrong", report);
				Assert.Contains("Feedback", report);
			}
		}

		[Fact]
		public void ExceptionOnTheUiThreadIsSentAsACrashReport()
		{
			using (var server = new ServiceStub(m_Temp))
			{
				Settings.Default.ReportUri = server.Address + "report";
				// A fixed start mode and an erased autosave file give Program.Start the same
				// starting state on every run.
				Settings.Default.StartMode = (int)NetSpotMainForm.Mode.Discover;
				new NetSpot.Survey.AutoSaveSystem().EraseFile();
				var form = Program.Start(new string[0], Path.Combine(m_Temp, "log"));
				form.Show();
				var view = Reporter.View.Instance;
				var send = (Control)Field(view, "SendBtn");
				string caption = null;
				Exception offered = null;
				// The crash-report window is modal: it is answered from within its own message loop.
				using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
				{
					timer.Tick += (sender, e) =>
					{
						// Mono leaves Send disabled when the feedback test's Show kept the window open; the wait cursor ends with the pass.
						if (view.Visible && !view.UseWaitCursor && caption == null)
						{
							caption = view.Text;
							offered = view.CrashException;
							typeof(Reporter.View).GetMethod("SendBtn_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { send, EventArgs.Empty });
						}
					};
					timer.Start();
					// A paint handler that throws once, called from the form's window procedure.
					PaintEventHandler crash = null;
					// The handler removes itself before throwing, so repaints made while the crash
					// window is open do not throw again.
					crash = (sender, e) =>
					{
						form.Paint -= crash;
						throw new InvalidOperationException("crash on the UI thread");
					};
					form.Paint += crash;
					form.Invalidate();
					// The timer sends the report from inside the modal loop, and the wait ends
					// once the stub has stored it.
					Pump(() => Directory.GetFiles(server.Reports).Length > 0);
				}
				form.Close();
				form.Dispose();

				// The window must have shown the crash caption and offered the exception that was
				// thrown, and the log must hold that exception at Error level.
				Assert.Equal(Lang.RPT_CAPT_CRASH, caption);
				Assert.Equal("crash on the UI thread", offered.Message);
				var report = File.ReadAllText(Directory.GetFiles(server.Reports).Single());
				// The patterns accept the field names with or without quotes around them.
				Assert.Matches(@"name=""?Type""?\s+Report\s", report);
				Assert.Matches(@"name=""?Exception""?\s+System.InvalidOperationException: crash on the UI thread", report);
				Assert.Contains("[Error] System.InvalidOperationException", Program.Debugger.Content);
			}
		}

		private static object Field(object o, string name)
		{
			// This covers instance fields, public or not. A wrong name gives a null FieldInfo, so
			// the GetValue call throws.
			return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		/// <summary>
		/// Runs a manual check and answers each window it opens: Ignore for the prompt, Cancel for others.
		/// Returns "prompt" or the caption of each window.
		/// </summary>
		private static List<string> RunUpdateCheck()
		{
			var shown = new List<string>();
			var seen = new List<Form>();
			var context = SynchronizationContext.Current;
			// The check runs under a WindowsFormsSynchronizationContext on this thread, and the
			// previous context is put back afterwards.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
				{
					timer.Tick += (s, e) =>
					{
						// seen keeps each modal form from being recorded and answered again on
						// later ticks while it closes.
						foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !seen.Contains(f)).ToList())
						{
							seen.Add(form);
							shown.Add(form is PromptForm ? "prompt" : form.Text);
							form.DialogResult = form is PromptForm ? DialogResult.Ignore : DialogResult.Cancel;
						}
					};
					timer.Start();
					new Checker().CheckForUpdates(false, TimeSpan.Zero);
					// Pumping stops once at least one window has been answered and no modal form
					// is still open.
					Pump(() => shown.Count > 0 && !Application.OpenForms.Cast<Form>().Any(f => f.Modal));
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(context);
			}
			return shown;
		}

		private static void Pump(Func<bool> done)
		{
			var watch = Stopwatch.StartNew();
			while (!done())
			{
				// The test fails after 20 seconds, and the 20 ms sleep keeps the loop from
				// spinning.
				Assert.True(watch.Elapsed < TimeSpan.FromSeconds(20), "timed out");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// stubs/service_stub.py on a free port of 127.0.0.1.
		/// </summary>
		private sealed class ServiceStub : IDisposable
		{
			private readonly Process m_Process;
			private readonly string m_VersionFile;

			public string Address { get; }
			public string Reports { get; }

			public ServiceStub(string folder)
			{
				// The search walks up from the test assembly's folder to the first folder that
				// holds stubs/service_stub.py.
				var root = Path.GetDirectoryName(typeof(ServiceStub).Assembly.Location);
				while (!File.Exists(Path.Combine(root, "stubs", "service_stub.py")))
					root = Path.GetDirectoryName(root);

				// Port 0 lets the system choose a free port, which is read and then released so
				// the stub can bind to it.
				var listener = new TcpListener(IPAddress.Loopback, 0);
				listener.Start();
				var port = ((IPEndPoint)listener.LocalEndpoint).Port;
				listener.Stop();

				m_VersionFile = Path.Combine(folder, "version.txt");
				// The version file stays empty until Publish writes a version into it.
				File.WriteAllText(m_VersionFile, String.Empty);
				Reports = Path.Combine(folder, "reports");
				Directory.CreateDirectory(Reports);
				Address = String.Format("http://127.0.0.1:{0}/", port);

				m_Process = Process.Start(new ProcessStartInfo("python3", String.Format("\"{0}\" --port {1} --version-file \"{2}\" --reports \"{3}\"",
					Path.Combine(root, "stubs", "service_stub.py"), port, m_VersionFile, Reports)) { UseShellExecute = false, RedirectStandardOutput = true });
				// This blocks until the stub writes its first line of output, which is taken as
				// the sign that it is listening.
				m_Process.StandardOutput.ReadLine();
			}

			public void Publish(Version version)
			{
				File.WriteAllText(m_VersionFile, version.ToString());
			}

			public void Dispose()
			{
				// WaitForExit after Kill lets the process finish before the test folder is
				// deleted.
				m_Process.Kill();
				m_Process.WaitForExit();
				m_Process.Dispose();
			}
		}
	}
}
