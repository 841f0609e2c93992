/*
 * Runs the survey report Exporter over a sample project opened in the constructor and checks the
 * quick PDF, advanced PDF, heatmap PNG and CSV outputs, cancelling, and the wizard presenter that
 * wraps the exporter. Each test gets its own temporary folder, which Dispose deletes. The
 * constructor installs a Windows Forms synchronization context, so Run's progress is posted back
 * to the test thread and Wait must pump messages until the task ends. Expected PDF page counts are
 * worked out from the snapshots' network lists, and the wizard tests call the presenter's private
 * methods through reflection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NetSpot.Core.Survey;
using NetSpot.Localization;
using NetSpot.Properties;
using NetSpot.Survey;
using NetSpot.Survey.Export.PDF;
using PdfSharp.Pdf.IO;
using Xunit;

namespace NetSpot.Tests
{
	/// <summary>
	/// The survey report Exporter on a sample project: each mode's output, cancel, errors, and
	/// the wizard presenter around it.
	/// </summary>
	public class ExportTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test writes into its own unique
		/// folder.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), "export-tests-" + Guid.NewGuid().ToString("N"));
		readonly ProjectManagement pm = new ProjectManagement();

		public ExportTests()
		{
			Directory.CreateDirectory(dir);
			// Run is called on the wizard's UI thread.
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			// Program.Base is static, so the program is started once per process; the wizard tests
			// use it through Program.Base.GetSurveyExporter.
			if (Program.Base == null)
				Program.Start(new string[0], Path.Combine(Path.GetTempPath(), "export-tests-log"));
			// Settings.Default is shared by all tests, so the visualization is set to signal
			// before the sample project opens.
			Settings.Default.Visualization = (int)VisualizationType.Signal;
			pm.CurrentProject = ProjectManagement.OpenSampleProject(SampleProject.HomeOfficeAndFamilySpace);
			pm.CurrentZone = pm.CurrentProject[0];
			// Every snapshot of every zone, not just the current one, is brought to a calculable
			// state before anything is exported.
			foreach (var s in Snapshots())
				SurveyTests.WaitCalculable(s);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Flattens the project's zones into their snapshots, in zone order.
		/// </summary>
		SurveyData[] Snapshots()
		{
			return pm.CurrentProject.Cast<Zone>().SelectMany(z => z.Cast<SurveyData>()).ToArray();
		}

		// Progress is posted to this (UI) thread, so the test pumps messages while it waits.
		static void Wait(Task task)
		{
			// DoEvents runs the progress callbacks queued on this thread, and the sleep keeps the
			// loop from spinning.
			while (!task.IsCompleted)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			// One more pump runs callbacks posted just before completion, so TotalProgress and
			// event counts are final before the asserts.
			Application.DoEvents();
			// GetResult rethrows a faulted task's own exception rather than an AggregateException.
			task.GetAwaiter().GetResult();
		}

		static int ApListPages(SurveyData s)
		{
			// Ceiling division at 39 networks per page, with at least one page: 0 networks gives 1
			// page, 39 gives 1, and 40 gives (40 + 38) / 39 = 2.
			return Math.Max(1, (s.GetFullNetworkList().Count + 38) / 39);
		}

		/// <summary>
		/// Quick-export parameters that carry over the exporter's default advanced parameters.
		/// </summary>
		ExportParameters Quick(Exporter exporter, string file)
		{
			return new ExportParameters
			{
				Mode = ExportMode.QuickExport,
				QuickExportParameters = new QuickExportParameters { FilePath = file },
				AdvancedExportParameters = exporter.DefaultParameters.AdvancedExportParameters
			};
		}

		[Fact]
		public void QuickExportWritesTheDefaultReportWithProgressOnTheCallingThread()
		{
			var exporter = new Exporter(pm);
			var file = Path.Combine(dir, "quick.pdf");
			exporter.Parameters = Quick(exporter, file);
			var thread = Thread.CurrentThread;
			int events = 0;
			// Each handler call must run on the test thread, which shows progress is marshalled
			// through the synchronization context.
			exporter.TotalProgressChanged += (sender, e) => { Assert.Same(thread, Thread.CurrentThread); events++; };

			Wait(exporter.Run());

			// Title, contents, general info, then per snapshot signal and SIR maps and the AP list.
			int sections = 1 + Snapshots().Sum(s => 2 + ApListPages(s));
			// Title page, then contents at 40 sections per page, then the sections: two snapshots
			// with 50 networks each give sections = 1 + (2 + 2) * 2 = 9, so 1 + 1 + 9 = 11 pages.
			Assert.Equal(1 + (sections + 39) / 40 + sections, PdfReader.Open(file, PdfDocumentOpenMode.Import).PageCount);
			Assert.Equal(100, exporter.TotalProgress);
			// At least three progress notifications, not only a start and an end.
			Assert.True(events > 2);
		}

		[Fact]
		public void AdvancedExportLaysOutTheChosenSnapshotsVisualizationsAndParts()
		{
			var exporter = new Exporter(pm);
			var advanced = exporter.DefaultParameters.AdvancedExportParameters;
			var options = advanced.ReportOptions;
			// Only the first snapshot, only signal level with its per-AP and per-band variants, no
			// title, contents, general info or AP list.
			options.Zones = options.Zones.Select((z, i) => { z.IsIncluded = i == 0; z.Snapshots = z.Snapshots.Select((s, j) => { s.IsIncluded = i == 0 && j == 0; return s; }).ToList(); return z; }).ToList();
			// Only the first visualization stays, with its per-AP and per-band pages switched on.
			options.Visualizations = options.Visualizations.Select((v, i) => { v.IsIncluded = i == 0; v.IsIncludedPerAccessPoints = v.IsIncludedPerFrequencyBand = true; return v; }).ToList();
			options.IsTitlePageIncluded = options.IsContentsIncluded = options.IsGeneralInfoIncluded = options.IsAccessPointListIncluded = false;
			// The edited options are written back into the advanced parameters, which were read
			// into locals above.
			advanced.ReportOptions = options;
			// The advanced report is written into this folder under the project's name.
			advanced.DirPath = dir;
			advanced.ReportInformation = new ReportInformation { Name = "Report", Customer = "ACME", Description = "", Location = "", Company = "", Surveyor = "" };
			exporter.Parameters = new ExportParameters { Mode = ExportMode.AdvancedExport, AdvancedExportParameters = advanced };

			Wait(exporter.Run());

			var snapshot = pm.CurrentProject[0][0];
			var networks = snapshot.GetNetworksKeyedByBssid();
			int bands = snapshot.SelectedBssids.Select(o => networks[o].Band).Distinct().Count();
			var file = Path.Combine(dir, pm.CurrentProject.Name + ".pdf");
			// One page for the map, one per selected BSSID and one per distinct band: 3 BSSIDs on
			// 2 bands give 1 + 3 + 2 = 6 pages.
			Assert.Equal(1 + snapshot.SelectedBssids.Count + bands, PdfReader.Open(file, PdfDocumentOpenMode.Import).PageCount);
		}

		[Fact]
		public void HeatmapPngHasTheMapSizeOrTheSurveyedPartPlusTheLegend()
		{
			var exporter = new Exporter(pm);
			var snapshot = pm.CurrentSnapshot;
			var file = Path.Combine(dir, "map.png");
			// Without a map-part request, the PNG has exactly the snapshot's map size.
			exporter.Parameters = new ExportParameters { Mode = ExportMode.OnlyHeatmapExport, OnlyHeatmapExportParameters = new OnlyHeatmapExportParameters { FilePath = file } };
			Wait(exporter.Run());
			using (var image = Image.FromFile(file))
				Assert.Equal(snapshot.MapSize, image.Size);

			exporter.Parameters = new ExportParameters
			{
				Mode = ExportMode.OnlyHeatmapExport,
				CommonExportParameters = new CommonExportParameters { IsMapPartRequested = true },
				OnlyHeatmapExportParameters = new OnlyHeatmapExportParameters { FilePath = file, IsLegendIncluded = true }
			};
			// The sample's guess areas cover its whole map: with a smaller one the surveyed part is
			// the span of the scan points plus its radius.
			snapshot.GuessAreaDiameter = 200;
			Wait(exporter.Run());
			var xs = snapshot.AllScanPoints.Select(o => o.X).ToArray();
			var ys = snapshot.AllScanPoints.Select(o => o.Y).ToArray();
			using (var image = Image.FromFile(file))
			{
				// Span of the scan points plus the 200 diameter, with 6 pixels of tolerance either
				// way.
				int width = (int)(xs.Max() - xs.Min() + 200), height = (int)(ys.Max() - ys.Min() + 200);
				Assert.InRange(image.Width, width - 6, width + 6);
				// The legend band, max(24, width / 40) high, is taken off before the height is
				// compared: a width of 800 gives 24, and 1600 gives 40.
				Assert.InRange(image.Height - Math.Max(24, image.Width / 40), height - 6, height + 6);
			}
		}

		[Fact]
		public void CsvExportWritesARowPerNetworkAtEachScanPoint()
		{
			var exporter = new Exporter(pm);
			// One CSV file per snapshot is written into the folder and named zone-snapshot.
			exporter.Parameters = new ExportParameters { Mode = ExportMode.CsvExport, CsvExportParameters = new CsvExportParameters { DirPath = dir } };
			Wait(exporter.Run());

			var zone = pm.CurrentProject[0];
			var snapshot = zone[0];
			// Skip(1) drops the header row.
			var lines = File.ReadAllLines(Path.Combine(dir, zone.Name + "-" + snapshot.Name + ".csv")).Skip(1).ToArray();
			var points = snapshot.AllScanPoints.Select(o => o.Weight as WlanScanResult).ToArray();
			// A scan point gives one row per network, or a single row if it saw none: points with
			// 3, 0 and 2 networks give 6 rows.
			Assert.Equal(points.Sum(o => Math.Max(1, o.NetworkList.Count)), lines.Length);
			// Column 0 identifies the scan point, so its distinct values match the point count.
			Assert.Equal(snapshot.ScanPointCount, lines.Select(o => o.Split(',')[0]).Distinct().Count());
			// Column 5 holds the BSSID, and rows start with the first network of the first point.
			Assert.Equal(points[0].NetworkList[0].BSSID, lines[0].Split(',')[5].Trim());
			Assert.Equal(Snapshots().Length, Directory.GetFiles(dir, "*.csv").Length);
		}

		[Fact]
		public void CancelEndsTheExportQuietlyAndLeavesNoFile()
		{
			var exporter = new Exporter(pm);
			var file = Path.Combine(dir, "cancelled.pdf");
			exporter.Parameters = Quick(exporter, file);
			// Cancels at the first progress above zero, so the export stops midway.
			exporter.TotalProgressChanged += (sender, e) => { if (exporter.TotalProgress > 0) exporter.Cancel(); };
			// Wait would rethrow a fault, so reaching the asserts shows that cancelling ends the
			// task without an exception.
			Wait(exporter.Run());
			Assert.False(File.Exists(file));
			Assert.True(exporter.TotalProgress < 100);
		}

		// Runs a CSV export into the folder through the wizard's presenter, as its CSV button does
		// after the folder dialog, and pumps messages until the wizard closes.
		static ExportForm RunWizard(Exporter exporter, string folder)
		{
			// GetParameters and RunExport are private to the presenter.
			var flags = BindingFlags.Instance | BindingFlags.NonPublic;
			var form = new ExportForm();
			var presenter = new ExportPresenter(form, exporter);
			form.Show();
			// Sets the folder the CSV folder dialog would return.
			form.MainPageView.CsvReportDirDialog.SelectedPath = folder;
			var ps = (ExportParameters)typeof(ExportPresenter).GetMethod("GetParameters", flags).Invoke(presenter, null);
			ps.Mode = ExportMode.CsvExport;
			// The progress page is shown before the run starts, as in the wizard.
			form.CurrentPage = Page.Progess;
			typeof(ExportPresenter).GetMethod("RunExport", flags).Invoke(presenter, new object[] { ps });
			// Waits at most 3000 × 10 ms, about 30 s, for the wizard to hide after the export ends
			// or fails.
			for (int i = 0; i < 3000 && form.Visible; i++)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.False(form.Visible);
			return form;
		}

		[Fact]
		public void WizardKeepsTheParametersOfASuccessfulExportForTheNextOpening()
		{
			// Taken from Program.Base, which keeps this project's parameters from one wizard
			// opening to the next.
			var exporter = Program.Base.GetSurveyExporter(pm);
			exporter.Parameters.AdvancedExportParameters.ReportInformation.Customer = "ACME";
			using (var form = RunWizard(exporter, dir))
				Assert.Equal(100, form.ProgressPageView.ProgressPercentage);
			Assert.Single(Directory.GetFiles(dir, "*.csv"));
			// A zone added after that opening is in the next one's options tree and quick export.
			var zone = ProjectManagement.OpenSampleProject(SampleProject.SingleFamilyHouse)[0];
			// The zone is added only after the first export, and its snapshots are made calculable
			// before use.
			pm.CurrentProject.Add(zone);
			foreach (SurveyData s in zone)
				SurveyTests.WaitCalculable(s);
			using (var form = new ExportForm())
			{
				// Building the presenter fills the unshown form from the exporter's current
				// parameters.
				new ExportPresenter(form, Program.Base.GetSurveyExporter(pm));
				Assert.Equal(dir, form.MainPageView.CsvReportDirDialog.SelectedPath);
				Assert.Equal("ACME", form.AdvancedExportPageView.ReportInformation.Customer);
				Assert.Contains(zone, form.AdvancedExportOptionsPageView.ReportOptions.Zones.Select(o => o.Tag));
			}
			var file = Path.Combine(dir, "quick.pdf");
			// The earlier exporter now sees the added zone, and Snapshots() counts its snapshots
			// in the page total too.
			exporter.Parameters = Quick(exporter, file);
			Wait(exporter.Run());
			int sections = 1 + Snapshots().Sum(s => 2 + ApListPages(s));
			Assert.Equal(1 + (sections + 39) / 40 + sections, PdfReader.Open(file, PdfDocumentOpenMode.Import).PageCount);
			// Another project opens with its own defaults.
			pm.CurrentProject = ProjectManagement.OpenSampleProject(SampleProject.SingleFamilyHouse);
			// Kept parameters belong to the project: a newly opened one has no CSV folder.
			Assert.Null(Program.Base.GetSurveyExporter(pm).Parameters.CsvExportParameters.DirPath);
		}

		[Fact]
		public void WizardShowsTheNoAccessMessageForAnUnwritableFolder()
		{
			string caption = null;
			// A Windows Forms timer ticks on this thread during RunWizard's pumping loop, so it
			// can find and close the modal box.
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (sender, e) =>
			{
				var box = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Modal);
				if (box != null)
				{
					caption = box.Text;
					box.Close();
				}
			};
			timer.Start();
			// The "missing" folder is never created, so the export fails and the box appears
			// before the wizard closes.
			RunWizard(new Exporter(pm), Path.Combine(dir, "missing")).Dispose();
			timer.Dispose();
			Assert.Equal(Lang.SRV_EXP_MB_CAPT_NO_ACCESS_TO_FILE, caption);
		}
	}
}
