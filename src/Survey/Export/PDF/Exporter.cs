/*
 * Produces a PDF report, a PNG heat map or one CSV file per snapshot from the project captured
 * when the exporter was made. Run copies Parameters, and on a worker thread Export picks the mode.
 * The report path first collects every page as a title plus a deferred drawing action, so the
 * contents pages can number them, and only then draws and saves. Compose renders each map by
 * layering the map image, a heat map from the shared painter and the painter's overlay. Step
 * tracks progress as finished steps in m_Done out of m_Total, takes fractions from painter
 * progress events during rendering and posts changes to the caller's synchronization context;
 * Cancel sets a flag that is checked between steps and passed on to the painter.
 */
namespace NetSpot.Survey.Export.PDF {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using NetSpot.Core.Survey;
    using NetSpot.Localization;
    using NetSpot.Properties;
    using PdfSharp.Drawing;
    using PdfSharp.Drawing.Layout;
    using PdfSharp.Fonts;
    using PdfSharp.Pdf;

    /// <summary>
    /// Writes the survey output of the project that is current when it is made: a PDF report
    /// (quick: default options to one file; advanced: the chosen options into a folder), the heat
    /// map of the current snapshot as a PNG, or the scan data as CSV files. Run works on a worker
    /// thread and raises TotalProgressChanged on the thread that called Run.
    /// </summary>
    public class Exporter {
        /// <summary>
        /// Largest side, in pixels, of a map drawn into the PDF report.
        /// </summary>
        private const int ReportImageSide = 1600;
        /// <summary>
        /// Number of rows on one table page. The contents pages and the access point list (a header
        /// plus 39 networks) break at this count, and the general information page stops at it.
        /// </summary>
        private const int RowsPerPage = 40;
        /// <summary>
        /// Label and value column widths, in points, for the title page and general information
        /// tables.
        /// </summary>
        private static readonly double[] InformationColumns = { 170, 345 };

        private readonly ProjectManagement m_ProjectManagement;
        /// <summary>
        /// Set once in the constructor.
        /// </summary>
        private readonly Project m_Project;
        /// <summary>
        /// Volatile because Cancel is called from a thread other than the worker that polls it.
        /// </summary>
        private volatile bool m_IsCancelled;
        /// <summary>
        /// The context that was current when Run was called. It is null when that thread has none,
        /// and progress is then raised on the worker.
        /// </summary>
        private SynchronizationContext m_Context;
        /// <summary>
        /// Whole steps finished, and steps in the current run. Each mode sets the total before its
        /// first step.
        /// </summary>
        private int m_Done;
        private int m_Total;

        private static readonly XFont TextFont, BoldFont, HeadingFont, TitleFont;

        /// <summary>
        /// A resolver installed elsewhere is kept. This one is set before the fonts are made, so
        /// the fonts below are created with a resolver in place.
        /// </summary>
        static Exporter() {
            if (GlobalFontSettings.FontResolver == null) {
                GlobalFontSettings.FontResolver = new ReportFontResolver();
            }
            TextFont = new XFont("DejaVu Sans", 9);
            BoldFont = new XFont("DejaVu Sans", 9, XFontStyleEx.Bold);
            HeadingFont = new XFont("DejaVu Sans", 14, XFontStyleEx.Bold);
            TitleFont = new XFont("DejaVu Sans", 24, XFontStyleEx.Bold);
        }

        public Exporter(ProjectManagement projectManagement) {
            if (projectManagement == null) {
                throw new ArgumentNullException(nameof(projectManagement), "The value of the parameter is null.");
            }
            this.m_ProjectManagement = projectManagement;
            // DefaultParameters and GetSnapshots read this captured project. Only the heat map
            // mode asks the manager again, for its current snapshot.
            this.m_Project = projectManagement.CurrentProject;
            // Parameters starts out as the defaults, so Run works even if the caller sets nothing.
            this.Parameters = this.DefaultParameters;
        }

        public Project Project => this.m_Project;

        public ExportParameters Parameters { get; set; }

        /// <summary>
        /// Built on each read, so they hold the project's zones and snapshots as they are then.
        /// </summary>
        public ExportParameters DefaultParameters => CreateDefaultParameters(this.m_Project);

        /// <summary>
        /// The whole percentage from 0 to 100 that was last reported. Run sets it to -1 so that the
        /// first Step always reports.
        /// </summary>
        public int TotalProgress { get; private set; }

        public event EventHandler TotalProgressChanged;

        /// <summary>
        /// Stops a running export; Run then ends without an error and leaves no partial file.
        /// </summary>
        public void Cancel() {
            this.m_IsCancelled = true;
        }

        /// <summary>
        /// Exports with the current Parameters. A file or folder that cannot be written faults the
        /// task with an AggregateException around an IOException, as the presenter expects.
        /// </summary>
        public Task Run() {
            // Parameters is read once here, so replacing it during a run does not affect that run.
            ExportParameters ps = this.Parameters;
            this.m_IsCancelled = false;
            this.m_Context = SynchronizationContext.Current;
            this.m_Done = 0;
            this.m_Total = 1;
            // -1 differs from every real percentage, so Step(0, 1) reports 0% on every run.
            this.TotalProgress = -1;
            this.Step(0, 1);
            return Task.Run(() => {
                // The painter is shared, so this handler is attached only for this run and removed
                // in finally, even on failure or cancel.
                Program.Base.Painter.RenderProgressChanged += this.Painter_RenderProgressChanged;
                try {
                    string result = this.Export(ps);
                    // Skipped on cancel. For CSV, the path passed here is the folder.
                    if (!this.m_IsCancelled && ps.CommonExportParameters.IsOpenReportRequested) {
                        Browser.Browse(result);
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException) {
                    // An access error becomes an IOException with the original as its inner
                    // exception, so callers handle one exception type for targets that cannot be
                    // written.
                    throw new AggregateException(ex as IOException ?? new IOException(ex.Message, ex));
                }
                finally {
                    Program.Base.Painter.RenderProgressChanged -= this.Painter_RenderProgressChanged;
                }
            });
        }

        #region Modes

        private string Export(ExportParameters ps) {
            // One flag serves every mode. When set, the report maps and the heat map are cut to
            // the surveyed part; CSV ignores it.
            bool crop = ps.CommonExportParameters.IsMapPartRequested;
            switch (ps.Mode) {
                case ExportMode.QuickExport:
                    // Quick export takes only the header from the advanced parameters. Its report
                    // options are freshly built defaults: every zone and snapshot, with the Signal
                    // and SIR visualizations.
                    this.WriteReport(ps.QuickExportParameters.FilePath, ps.AdvancedExportParameters.ReportInformation,
                        this.DefaultParameters.AdvancedExportParameters.ReportOptions, crop);
                    return ps.QuickExportParameters.FilePath;

                case ExportMode.AdvancedExport:
                    AdvancedExportParameters advanced = ps.AdvancedExportParameters;
                    // The file name is the project name with invalid characters replaced; for
                    // example, "Floor 1/2" gives "Floor 1_2.pdf" in the chosen folder.
                    string path = Path.Combine(advanced.DirPath, ToFileName(this.m_Project.Name) + ".pdf");
                    this.WriteReport(path, advanced.ReportInformation, advanced.ReportOptions, crop);
                    return path;

                case ExportMode.OnlyHeatmapExport:
                    this.WriteHeatmap(ps.OnlyHeatmapExportParameters, crop);
                    return ps.OnlyHeatmapExportParameters.FilePath;

                // Every mode other than the three above writes CSV.
                default:
                    this.WriteCsv(ps.CsvExportParameters.DirPath);
                    return ps.CsvExportParameters.DirPath;
            }
        }

        /// <summary>
        /// The heat map of the current snapshot as the survey view shows it, with the legend as a
        /// strip below the map when asked.
        /// </summary>
        private void WriteHeatmap(OnlyHeatmapExportParameters ps, bool crop) {
            var settings = Settings.Default;
            // Falls back to the project's first snapshot. With no snapshots at all, First throws
            // InvalidOperationException.
            SurveyData snapshot = this.m_ProjectManagement.CurrentSnapshot ?? this.GetSnapshots(null).First().Item2;
            var type = (VisualizationType)settings.Visualization;
            // The whole export is a single step: the render reports fractions of it, and Step(1,
            // 1) below ends it.
            this.m_Total = 1;
            // Scale 1 renders at the map's own size. Markers, marker style and the path follow the
            // survey view's saved settings, and names are always drawn.
            Bitmap image = this.Compose(snapshot, type, snapshot.SelectedBssids, 1, crop, settings.IsAccessPointMarkersVisible,
                true, (ScanPointMarkerStyle)settings.ScanPointMarkerType, settings.IsPathVisible);
            if (image == null) {
                // If the render was cancelled or produced no heat map, nothing is written and
                // progress stays below 100.
                return;
            }
            if (ps.IsLegendIncluded) {
                // The legend strip's height grows with the width, with a floor of 24: 2000 px wide
                // gives 50, and 800 px gives 24.
                int height = Math.Max(24, image.Width / 40);
                var result = new Bitmap(image.Width, image.Height + height);
                using (Graphics g = Graphics.FromImage(result)) {
                    g.Clear(Color.White);
                    g.DrawImage(image, 0, 0, image.Width, image.Height);
                    g.DrawImage(Program.Base.Painter.GetLegendImage(new Size(image.Width, height), type), 0, image.Height, image.Width, height);
                }
                image = result;
            }
            // Through a stream, so that a path that cannot be written fails as an IOException.
            using (var stream = File.Create(ps.FilePath)) {
                image.Save(stream, ImageFormat.Png);
            }
            this.Step(1, 1);
        }

        /// <summary>
        /// One file per snapshot, named zone-snapshot.csv, with a row for each network heard at
        /// each scan point (a point where none was heard gets one row of its own).
        /// </summary>
        private void WriteCsv(string dirPath) {
            // With no options, every snapshot of every zone gets a file.
            var snapshots = this.GetSnapshots(null).ToList();
            this.m_Total = snapshots.Count;
            foreach (var item in snapshots) {
                // Cancellation is checked between files, so each written file is complete.
                if (this.m_IsCancelled) {
                    return;
                }
                SurveyData snapshot = item.Item2;
                // The header has 15 columns: the 4 point fields plus the 11 network fields
                // formatted below.
                var builder = new StringBuilder("Point, X (m), Y (m), Date, SSID, BSSID, Channel, Band, Signal (dBm), SIR (dB), Security, PHY Mode, Download (Mbps), Upload (Mbps), Transmit rate (Mbps)\n");
                int number = 0;
                foreach (var vertex in snapshot.AllScanPoints) {
                    number++;
                    var result = vertex.Weight as WlanScanResult;
                    // Pixel coordinates become meters through PixelsPerMeter; for example, X = 250
                    // at 50 pixels per meter gives 5. A point with no scan result gets "-" as its
                    // date.
                    string point = string.Format("{0}, {1:0.##}, {2:0.##}, {3}", number, vertex.X / snapshot.PixelsPerMeter,
                        vertex.Y / snapshot.PixelsPerMeter, result == null ? "-" : result.Time.ToString(@"yyyy-MM-dd HH:mm:ss zzzz"));
                    if (result == null || result.NetworkList.Count == 0) {
                        builder.Append(point).Append('\n');
                    }
                    else {
                        foreach (WlanNetwork n in result.NetworkList) {
                            // Only the SSID is quoted, with inner quotes doubled as CSV requires,
                            // because it may hold commas. The other fields are written unquoted.
                            builder.AppendFormat("{0}, \"{1}\", {2}, {3}, {4}, {5:0.#}, {6:0.#}, {7}, {8}, {9:0.##}, {10:0.##}, {11:0.##}\n", point,
                                n.SSID.Replace("\"", "\"\""), n.BSSID, n.Channel, BandName(n.Band), n.Rssi, n.Sir,
                                WlanNetwork.SecurityModeString(n.Security), n.PHYModesString,
                                n.GetValueForField(WlanNetwork.FieldType.HttpDownloadSpeed),
                                n.GetValueForField(WlanNetwork.FieldType.HttpUploadSpeed),
                                n.GetValueForField(WlanNetwork.FieldType.TransmitRate));
                        }
                    }
                }
                // The file name comes from the zone and snapshot names with invalid characters
                // replaced. If two pairs map to the same name, the later one replaces the earlier
                // file.
                File.WriteAllText(Path.Combine(dirPath, ToFileName(item.Item1.Name + "-" + snapshot.Name) + ".csv"), builder.ToString());
                this.Step(this.m_Done + 1, this.m_Total);
            }
        }

        #endregion

        #region PDF report

        /// <summary>
        /// Title page, contents and general information first, then for each chosen snapshot a
        /// page per chosen visualization and variant, and the access point list. Each section is
        /// a page; the contents page lists them with their page numbers.
        /// </summary>
        private void WriteReport(string path, ReportInformation info, ReportOptions options, bool crop) {
            // Each section is a page title plus a drawing action run later, so all pages are known
            // before the contents are drawn.
            var sections = new List<Tuple<string, Action<XGraphics>>>();
            var snapshots = this.GetSnapshots(options).ToList();
            if (options.IsGeneralInfoIncluded) {
                sections.Add(Tuple.Create<string, Action<XGraphics>>(Lang.SRV_EXP_CB_INCLUDE_GENERAL_INFO_PAGE,
                    g => DrawGeneralInformation(g, info, snapshots)));
            }
            foreach (var item in snapshots) {
                SurveyData snapshot = item.Item2;
                string prefix = item.Item1.Name + " / " + snapshot.Name;
                var networks = snapshot.GetNetworksKeyedByBssid();
                foreach (VisualizationOption visualization in options.Visualizations.Where(o => o.IsIncluded)) {
                    // The first variant is every selected network, with no title suffix. For
                    // example, 3 selected BSSIDs (two on 2.4 GHz, one on 5 GHz) with both options
                    // on give 1 + 3 + 2 = 6 pages for this visualization.
                    var variants = new List<Tuple<string, List<string>>> { Tuple.Create(string.Empty, snapshot.SelectedBssids.ToList()) };
                    if (visualization.IsIncludedPerAccessPoints) {
                        // Selected BSSIDs that are missing from the snapshot's networks get no
                        // page of their own.
                        variants.AddRange(snapshot.SelectedBssids.Where(networks.ContainsKey).Select(o =>
                            Tuple.Create(string.Format(" - {0} ({1})", networks[o].SSID, o), new List<string> { o })));
                    }
                    if (visualization.IsIncludedPerFrequencyBand) {
                        foreach (var band in new[] { WlanNetwork.FrequencyBand.Band24GHz, WlanNetwork.FrequencyBand.Band5Ghz }) {
                            // A band with no selected network gets no page.
                            var keys = snapshot.SelectedBssids.Where(o => networks.ContainsKey(o) && networks[o].Band == band).ToList();
                            if (keys.Count != 0) {
                                variants.Add(Tuple.Create(" - " + BandName(band), keys));
                            }
                        }
                    }
                    foreach (var variant in variants) {
                        // Copied into a local on each iteration, so each deferred action draws its
                        // own visualization.
                        VisualizationType type = visualization.Type;
                        sections.Add(Tuple.Create<string, Action<XGraphics>>(prefix + ": " + visualization.Name + variant.Item1, g => {
                            // Maps are shrunk so their longer side is at most 1600 pixels, and are
                            // never enlarged: 4000 by 3000 gives 0.4, so 1600 by 1200.
                            double scale = Math.Min(1, (double)ReportImageSide / Math.Max(snapshot.MapSize.Width, snapshot.MapSize.Height));
                            // Runs only when its page is drawn, so maps are rendered, and can be
                            // cancelled, one page at a time. With sampling points on, a saved
                            // marker setting below 1 is raised to 1.
                            Bitmap image = this.Compose(snapshot, type, variant.Item2, scale, crop, options.IsAccessPointIndicatorsIncluded,
                                options.IsAccessPointNamesIncluded, options.IsSamplingPointsIncluded ? (ScanPointMarkerStyle)Math.Max(1, Settings.Default.ScanPointMarkerType) : ScanPointMarkerStyle.None,
                                options.IsSurveyPathIncluded);
                            // A null image means the render was cancelled or failed; the page then
                            // keeps only its heading and number.
                            if (image != null) {
                                DrawMap(g, image, Program.Base.Painter.GetLegendImage(new Size(800, 32), type));
                            }
                        }));
                    }
                }
                if (options.IsAccessPointListIncluded) {
                    var rows = networks.Values.OrderBy(o => o.SSID).ThenBy(o => o.BSSID).Select(n => new[] {
                        n.SSID, n.BSSID, n.Channel.ToString(), BandName(n.Band), WlanNetwork.SecurityModeString(n.Security), n.PHYModesString, n.Rssi.ToString("0")
                    }).ToList();
                    // The i == 0 test gives one header-only page when there are no networks. Each
                    // page holds 39 networks, so 80 networks make pages starting at 0, 39 and 78,
                    // holding 39, 39 and 2.
                    for (int i = 0; i == 0 || i < rows.Count; i += RowsPerPage - 1) {
                        var part = rows.Skip(i).Take(RowsPerPage - 1).ToList();
                        part.Insert(0, new[] { "SSID", "BSSID", "Channel", "Band", "Security", "PHY Mode", "Signal (dBm)" });
                        sections.Add(Tuple.Create<string, Action<XGraphics>>(prefix + ": " + Lang.SRV_EXP_CB_INCLUDE_ACCESS_POINT_LIST,
                            g => DrawTable(g, part, new double[] { 100, 95, 50, 50, 75, 70, 75 }, 80, true, false)));
                    }
                }
            }

            // The number of contents pages is sections / 40, rounded up: 85 sections need (85 +
            // 39) / 40 = 3 pages, and zero sections need none.
            int contentsPages = options.IsContentsIncluded ? (sections.Count + RowsPerPage - 1) / RowsPerPage : 0;
            // Page number of the first section: with a title page and 3 contents pages it is 5,
            // and section j is numbered firstPage + j.
            int firstPage = (options.IsTitlePageIncluded ? 1 : 0) + contentsPages + 1;
            // One step per section plus one for saving, so the bar reaches 100 only after the file
            // is written.
            this.m_Total = sections.Count + 1;
            using (var document = new PdfDocument()) {
                document.Info.Title = info.Name ?? string.Empty;
                if (options.IsTitlePageIncluded) {
                    using (XGraphics g = XGraphics.FromPdfPage(document.AddPage())) {
                        DrawTitlePage(g, info);
                    }
                }
                for (int i = 0; i < contentsPages; i++) {
                    using (XGraphics g = XGraphics.FromPdfPage(document.AddPage())) {
                        DrawHeading(g, Lang.SRV_EXP_CB_INCLUDE_CONTENTS_PAGE);
                        // Each contents page lists the next 40 section titles with their page
                        // numbers, counted from firstPage.
                        DrawTable(g, sections.Skip(i * RowsPerPage).Take(RowsPerPage).Select((o, j) =>
                            new[] { o.Item1, (firstPage + i * RowsPerPage + j).ToString() }).ToList(), new double[] { 475, 40 }, 80, false, false);
                    }
                }
                foreach (var section in sections) {
                    // Cancelling leaves the using block, so the document is disposed unsaved and
                    // no file appears.
                    if (this.m_IsCancelled) {
                        return;
                    }
                    using (XGraphics g = XGraphics.FromPdfPage(document.AddPage())) {
                        DrawHeading(g, section.Item1);
                        section.Item2(g);
                        // Right after AddPage, PageCount is this page's number, which matches the
                        // numbering on the contents pages.
                        g.DrawString(document.PageCount.ToString(), TextFont, XBrushes.Gray, new XRect(0, g.PageSize.Height - 40, g.PageSize.Width, 20), XStringFormats.Center);
                    }
                    this.Step(this.m_Done + 1, this.m_Total);
                }
                if (this.m_IsCancelled) {
                    return;
                }
                document.Save(path);
            }
            // Marks the save step as done, which brings progress to 100.
            this.Step(this.m_Total, this.m_Total);
        }

        private static void DrawTitlePage(XGraphics g, ReportInformation info) {
            double y = 80;
            if (info.Logo != null) {
                // Fits the logo within 200 by 100 points without enlarging it: 400 by 100 gives k
                // = 0.5, so 200 by 50.
                double k = Math.Min(1, Math.Min(200.0 / info.Logo.Width, 100.0 / info.Logo.Height));
                g.DrawImage(ToXImage(info.Logo), 50, y, k * info.Logo.Width, k * info.Logo.Height);
                // The text starts 140 points lower whenever there is a logo, whatever the logo's
                // height.
                y += 140;
            }
            var formatter = new XTextFormatter(g);
            formatter.DrawString(info.Name ?? string.Empty, TitleFont, XBrushes.Black, new XRect(50, y, g.PageSize.Width - 100, 90));
            formatter.DrawString(info.Description ?? string.Empty, TextFont, XBrushes.Black, new XRect(50, y + 100, g.PageSize.Width - 100, 150));
            // Null header fields print as empty cells, because DrawTable replaces null with an
            // empty string.
            DrawTable(g, new List<string[]> {
                new[] { Lang.SRV_EXP_DATE, info.Date }, new[] { Lang.SRV_EXP_LOCATION, info.Location },
                new[] { Lang.SRV_EXP_COMPANY_NAME, info.Company }, new[] { Lang.SRV_EXP_CUSTOMER_NAME, info.Customer },
                new[] { Lang.SRV_EXP_SURVEYOR_NAME, info.Surveyor }
            }, InformationColumns, y + 270, false, true);
        }

        private static void DrawGeneralInformation(XGraphics g, ReportInformation info, List<Tuple<Zone, SurveyData>> snapshots) {
            var rows = new List<string[]> {
                new[] { Lang.SRV_EXP_PROJECT_NAME, info.Name }, new[] { Lang.SRV_EXP_LOCATION, info.Location },
                new[] { Lang.SRV_EXP_CUSTOMER_NAME, info.Customer }, new[] { Lang.SRV_EXP_SURVEYOR_NAME, info.Surveyor },
                new[] { Lang.SRV_EXP_DATE, info.Date }, new[] { string.Empty, string.Empty }, new[] { Lang.SRV_EXP_ZONES_AND_SNAPSHOTS, string.Empty }
            };
            // One row per snapshot, with its counts and time span; a start of MaxValue or an end
            // of MinValue prints as a dash. The casts to object give both branches one type for
            // the {2:g} and {3:g} formats.
            rows.AddRange(snapshots.Select(o => new[] {
                o.Item1.Name + " / " + o.Item2.Name,
                string.Format("{0} scan points, {1} networks, {2:g} - {3:g}", o.Item2.ScanPointCount, o.Item2.GetFullNetworkList().Count,
                    o.Item2.StartTime == DateTime.MaxValue ? (object)"-" : o.Item2.StartTime, o.Item2.EndTime == DateTime.MinValue ? (object)"-" : o.Item2.EndTime)
            }));
            // Only the first 40 rows are drawn, so after the 7 fixed rows this single page has
            // room for 33 snapshots.
            DrawTable(g, rows.Take(RowsPerPage).ToList(), InformationColumns, 80, false, true);
        }

        private static void DrawHeading(XGraphics g, string text) {
            // The heading is shortened to fit the width between the 40-point margins.
            g.DrawString(Fit(g, text, HeadingFont, g.PageSize.Width - 80), HeadingFont, XBrushes.Black, new XRect(40, 40, g.PageSize.Width - 80, 24), XStringFormats.TopLeft);
        }

        /// <summary>
        /// Rows of text in columns of the given widths, with a bold header row or label column.
        /// </summary>
        private static void DrawTable(XGraphics g, List<string[]> rows, double[] widths, double top, bool headerRow, bool labelColumn) {
            // Each row is 17 points tall, starting at top. A row must not have more cells than
            // widths has entries.
            for (int i = 0; i < rows.Count; i++) {
                double x = 40;
                for (int j = 0; j < rows[i].Length; j++) {
                    XFont font = (headerRow && i == 0) || (labelColumn && j == 0) ? BoldFont : TextFont;
                    // Text gets 6 points less than its column width, so neighbouring cells keep a
                    // gap.
                    g.DrawString(Fit(g, rows[i][j] ?? string.Empty, font, widths[j] - 6), font, XBrushes.Black,
                        new XRect(x, top + 17 * i, widths[j], 17), XStringFormats.TopLeft);
                    x += widths[j];
                }
            }
        }

        private static void DrawMap(XGraphics g, Bitmap image, Image legend) {
            // The map fits the page inside 40-point side margins, starting 80 points from the top
            // and leaving 110 below for the legend and page number.
            double width = g.PageSize.Width - 80, height = g.PageSize.Height - 190;
            // One factor keeps the aspect ratio: a 1600 by 1200 image in a 515 by 652 area gets k
            // = min(0.32, 0.54), about 515 by 386.
            double k = Math.Min(width / image.Width, height / image.Height);
            g.DrawImage(ToXImage(image), 40, 80, k * image.Width, k * image.Height);
            // The legend spans the full width, 10 points below the map, with its height scaled by
            // its own aspect ratio.
            g.DrawImage(ToXImage(legend), 40, 90 + k * image.Height, width, width * legend.Height / legend.Width);
        }

        private static string Fit(XGraphics g, string text, XFont font, double width) {
            // Each pass drops two characters and appends an ellipsis, so the text gets one
            // character shorter per pass. It stops when the text fits or is one character long,
            // which may still be too wide.
            while (text.Length > 1 && g.MeasureString(text, font).Width > width) {
                text = text.Substring(0, text.Length - 2) + "…";
            }
            return text;
        }

        private static XImage ToXImage(Image image) {
            var stream = new MemoryStream();
            image.Save(stream, ImageFormat.Png);
            // Rewound so XImage reads the PNG from its start.
            stream.Position = 0;
            return XImage.FromStream(stream);
        }

        #endregion

        #region Images

        /// <summary>
        /// The map with the heat map of one visualization over the given networks and its overlay,
        /// at scale times the map size, or only the surveyed part of it; null once cancelled.
        /// </summary>
        private Bitmap Compose(SurveyData snapshot, VisualizationType type, List<string> keys, double scale, bool crop,
            bool markers, bool names, ScanPointMarkerStyle style, bool joined) {
            var painter = Program.Base.Painter;
            // The output size is the map size times scale, truncated to whole pixels.
            var size = new Size((int)(scale * snapshot.MapSize.Width), (int)(scale * snapshot.MapSize.Height));
            // libgdiplus keeps a curved region as a 1-bit mask of at most 256 KB (about 2 M
            // pixels) and fails or crashes beyond it. The painter's regions span the scan points
            // with their guess areas and the triangulations, so the heat map is rendered small
            // enough for that span and stretched onto the map.
            var points = snapshot.AllScanPoints.Concat(snapshot.Triangulations.Where(o => o != null).SelectMany(o => o.Vertices)).ToList();
            double d = snapshot.GuessAreaDiameter;
            // The bounding box of the points, widened by the guess diameter on each axis. With no
            // points the area is 1, so renderScale becomes scale.
            double area = points.Count == 0 ? 1 : (points.Max(o => o.X) - points.Min(o => o.X) + d) * (points.Max(o => o.Y) - points.Min(o => o.Y) + d);
            // Keeps the rendered area at about 1.9 million pixels or less: a 3000 by 2000 span
            // with a zero guess diameter gives sqrt(1.9M / 6M), about 0.56, below a scale of 1.
            double renderScale = Math.Min(scale, Math.Sqrt(1900000 / area));
            Image heatmap = painter.RenderHeatmapImage(snapshot.MapSize, snapshot, GetVisualizationParameters(type, keys), renderScale);
            // Rendering can stop early through the progress handler, which passes on Cancel.
            if (heatmap == null || this.m_IsCancelled) {
                return null;
            }
            // Markers and names are drawn larger on a shrunken map, so they keep their size.
            Image overlay = painter.GetVisualizationOverlayImage(size, snapshot, markers ? keys : null, keys, null,
                (double)Settings.Default.AccessPointMarkersRssiMin, names, style, keys, painter.GetFieldType(type), joined, scale,
                (float)Math.Max(1, 1 / scale));
            var image = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(image)) {
                var bounds = new Rectangle(Point.Empty, size);
                g.DrawImage(snapshot.MapImage, bounds);
                // The smaller heat map is stretched over the full bounds, so it lines up with the
                // map image.
                g.DrawImage(heatmap, bounds);
                g.DrawImage(overlay, bounds);
                if (crop) {
                    // The surveyed region is in render-scale pixels. k = scale / renderScale
                    // converts it to output pixels (for example, 0.4 / 0.2 doubles it), and it is
                    // then clipped to the image.
                    RectangleF region = painter.GetSurveyedRegion(snapshot, renderScale).GetBounds(g);
                    double k = scale / renderScale;
                    Rectangle part = Rectangle.Round(new RectangleF((float)(k * region.X), (float)(k * region.Y), (float)(k * region.Width), (float)(k * region.Height)));
                    part.Intersect(bounds);
                    // An empty intersection falls back to the whole image.
                    if (!part.IsEmpty) {
                        return image.Clone(part, image.PixelFormat);
                    }
                }
            }
            return image;
        }

        /// <summary>
        /// The same parameter choice the survey work view makes for its heat map.
        /// </summary>
        internal static VisualizationParameters GetVisualizationParameters(VisualizationType type, IEnumerable<string> keys) {
            var s = Settings.Default;
            bool grayed = s.IsBgGrayedOut;
            const double M = 1000000;
            switch (type) {
                case VisualizationType.Signal:
                    return new RangeVisualizationParameters(type, keys, grayed, s.VisualRssiMin, s.VisualRssiMax, 1);
                case VisualizationType.SignalToInterferenceRatio:
                    return new RangeVisualizationParameters(type, keys, grayed, s.VisualSirMin, s.VisualSirMax, 1);
                case VisualizationType.HttpsDownload:
                    // The speed bounds are divided by M, and the last argument is one hundredth of
                    // the span in the same units: settings of 0 and 100000000 give a range of 0 to
                    // 100 and a value of 1.
                    return new RangeVisualizationParameters(type, keys, grayed, s.VisualDownloadMin / M, s.VisualDownloadMax / M, (s.VisualDownloadMax - s.VisualDownloadMin) / (100 * M));
                case VisualizationType.HttpsUpload:
                    return new RangeVisualizationParameters(type, keys, grayed, s.VisualUploadMin / M, s.VisualUploadMax / M, (s.VisualUploadMax - s.VisualUploadMin) / (100 * M));
                case VisualizationType.WirelessTransmitRate:
                    return new RangeVisualizationParameters(type, keys, grayed, s.VisualTransmitRateMin / M, s.VisualTransmitRateMax / M, (s.VisualTransmitRateMax - s.VisualTransmitRateMin) / (100 * M));
                case VisualizationType.AccessPointCoverage:
                    return new CoverageVisualizationParameters(type, keys, grayed, s.AccessPointCoverageRssi);
                case VisualizationType.BandCoverage:
                    return new CoverageVisualizationParameters(type, keys, grayed, s.BandCoverageRssi);
                case VisualizationType.PhyModeCoverage:
                    return new CoverageVisualizationParameters(type, keys, grayed, s.PhyModeCoverageRssi);
                case VisualizationType.LowSignal:
                    return new TroubleshootingVisualizationParameters(type, keys, grayed, s.VisualRssiCritical, s.VisualRssiAcceptable);
                case VisualizationType.OverlappingChannels:
                    return new TroubleshootingVisualizationParameters(type, keys, grayed, s.VisualSirCritical, s.VisualSirAcceptable);
                case VisualizationType.LowHttpsDownload:
                    return new TroubleshootingVisualizationParameters(type, keys, grayed, s.VisualDownloadCritical / M, s.VisualDownloadAcceptable / M);
                case VisualizationType.LowHttpsUpload:
                    return new TroubleshootingVisualizationParameters(type, keys, grayed, s.VisualUploadCritical / M, s.VisualUploadAcceptable / M);
                default:
                    // Any type without a case here, meaning anything outside these twelve, throws.
                    throw new ArgumentOutOfRangeException(nameof(type), type, @"The parameter value is out of range.");
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// All 12 visualizations in the order of the options page (Signal and SIR chosen), every
        /// zone and snapshot of the project, and the header taken from the project.
        /// </summary>
        private static ExportParameters CreateDefaultParameters(Project project) {
            // names and types are parallel arrays: names[i] labels types[i], so both must change
            // together.
            string[] names = {
                Lang.SRV_CMB_RSSI, Lang.SRV_CMB_SIR, Lang.SRV_CMB_ACCESS_POINTS_QUANTITY, Lang.SRV_CMB_BAND_COVERAGE,
                Lang.SRV_CMB_PHY_MODE_COVERAGE, Lang.SRV_CMB_DOWNLOAD_SPEED, Lang.SRV_CMB_UPLOAD_SPEED,
                Lang.SRV_CMB_WIRELESS_TRANSMIT_RATE, Lang.SRV_CMB_LOW_RSSI, Lang.SRV_CMB_OVERLAPPING_CHANNELS,
                Lang.SRV_CMB_LOW_DOWNLOAD_SPEED, Lang.SRV_CMB_LOW_UPLOAD_SPEED
            };
            VisualizationType[] types = {
                VisualizationType.Signal, VisualizationType.SignalToInterferenceRatio, VisualizationType.AccessPointCoverage,
                VisualizationType.BandCoverage, VisualizationType.PhyModeCoverage, VisualizationType.HttpsDownload,
                VisualizationType.HttpsUpload, VisualizationType.WirelessTransmitRate, VisualizationType.LowSignal,
                VisualizationType.OverlappingChannels, VisualizationType.LowHttpsDownload, VisualizationType.LowHttpsUpload
            };
            var zones = new List<ZoneOption>();
            // Every zone and snapshot starts included. Each Tag holds the object itself, which
            // GetSnapshots reads back.
            foreach (Zone zone in project) {
                var snapshots = new List<SnapshotOption>();
                foreach (SurveyData snapshot in zone) {
                    snapshots.Add(new SnapshotOption { IsIncluded = true, Name = snapshot.Name, Tag = snapshot });
                }
                zones.Add(new ZoneOption { IsIncluded = true, Name = zone.Name, Tag = zone, Snapshots = snapshots });
            }
            string name = ToFileName(project.Name);
            // The file paths are bare names built from the project name, with no folder. The date
            // is today's long date in the current culture. Only the first two visualizations,
            // Signal and SIR, start included.
            return new ExportParameters {
                QuickExportParameters = new QuickExportParameters { FilePath = name + ".pdf" },
                OnlyHeatmapExportParameters = new OnlyHeatmapExportParameters { FilePath = name + ".png", IsLegendIncluded = true },
                AdvancedExportParameters = new AdvancedExportParameters {
                    ReportInformation = new ReportInformation {
                        Name = project.Name, Description = project.Description, Date = DateTime.Now.ToString("D"),
                        Location = project.Location, Company = project.OwnerCompanyName, Customer = project.CustomerName,
                        Surveyor = project.OwnerName, Logo = project.OwnerCompanyLogo
                    },
                    ReportOptions = new ReportOptions {
                        Zones = zones,
                        Visualizations = types.Select((o, i) => new VisualizationOption { Type = o, Name = names[i], IsIncluded = i < 2 }).ToList(),
                        IsSamplingPointsIncluded = true, IsAccessPointListIncluded = true, IsAccessPointIndicatorsIncluded = true,
                        IsAccessPointNamesIncluded = true, IsTitlePageIncluded = true, IsContentsIncluded = true,
                        IsGeneralInfoIncluded = true, IsSurveyPathIncluded = false
                    }
                }
            };
        }

        /// <summary>
        /// The chosen (or, with no options, all) zones and snapshots that have scan data.
        /// </summary>
        private IEnumerable<Tuple<Zone, SurveyData>> GetSnapshots(ReportOptions? options) {
            // Null means every snapshot of every zone in the project, in project order.
            if (options == null) {
                return this.m_Project.Cast<Zone>().SelectMany(zone => zone.Cast<SurveyData>().Select(s => Tuple.Create(zone, s)));
            }
            // Options whose Tag is not a Zone or a SurveyData are skipped, and only included
            // snapshots remain.
            return options.Value.Zones.Where(o => o.Tag is Zone).SelectMany(zone => zone.Snapshots
                .Where(o => o.IsIncluded && o.Tag is SurveyData).Select(o => Tuple.Create((Zone)zone.Tag, (SurveyData)o.Tag)));
        }

        private static string BandName(WlanNetwork.FrequencyBand band) {
            // Only the 5 GHz band is labelled 5; every other band is labelled 2.4.
            return string.Format(Lang.SRV_LEGEND_BAND_FORMAT, band == WlanNetwork.FrequencyBand.Band5Ghz ? 5 : 2.4, Lang.GLOB_GHZ);
        }

        private static string ToFileName(string name) {
            // Replaces each character the platform forbids in file names with '_'; for example,
            // "a:b" becomes "a_b" on Windows.
            foreach (char c in Path.GetInvalidFileNameChars()) {
                name = name.Replace(c, '_');
            }
            return name;
        }

        private void Painter_RenderProgressChanged(object sender, ProgressChangedCancelEventArgs args) {
            // Passes a cancel on to the painter. |= keeps a cancel that another handler has
            // already set.
            args.IsCancelled |= this.m_IsCancelled;
            // Adds the render's progress to the finished steps, capped at 0.99 so a render never
            // completes a step: with 3 of 10 done and 0.5 it reports 35%. m_Done itself is left
            // unchanged.
            this.Step(this.m_Done + Math.Min(0.99, args.ProgressPercentage), this.m_Total, false);
        }

        /// <summary>
        /// Records done of total steps and raises TotalProgressChanged on the caller's thread when
        /// the whole percentage changes.
        /// </summary>
        private void Step(double done, int total, bool isStepEnd = true) {
            if (isStepEnd) {
                // Only step ends move m_Done, so fractional render progress never counts as a
                // finished step.
                this.m_Done = (int)done;
            }
            // Truncated to a whole percentage. Events fire only when it changes, so many small
            // render updates raise few events.
            int percent = (int)(100 * done / total);
            if (percent != this.TotalProgress) {
                this.TotalProgress = percent;
                if (this.m_Context != null) {
                    // Post queues the event on the caller's context, such as the UI thread,
                    // without waiting for it to run.
                    this.m_Context.Post(state => this.TotalProgressChanged?.Invoke(this, EventArgs.Empty), null);
                }
                else {
                    // Without a context, the event runs on the calling thread, which during an
                    // export is the worker.
                    this.TotalProgressChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        #endregion
    }
}
