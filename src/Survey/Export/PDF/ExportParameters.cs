namespace NetSpot.Survey.Export.PDF {
    using System.Drawing;

    /// <summary>
    /// Everything one run of the Exporter reads; Mode picks which of the mode parameters apply.
    /// </summary>
    public class ExportParameters {
        public ExportMode Mode { get; set; }

        public CommonExportParameters CommonExportParameters { get; set; }

        public QuickExportParameters QuickExportParameters { get; set; }

        public OnlyHeatmapExportParameters OnlyHeatmapExportParameters { get; set; }

        public CsvExportParameters CsvExportParameters { get; set; }

        public AdvancedExportParameters AdvancedExportParameters { get; set; }
    }

    /// <summary>
    /// Options of the main page that hold for every mode.
    /// </summary>
    public struct CommonExportParameters {
        public bool IsMapPartRequested { get; set; }

        public bool IsOpenReportRequested { get; set; }
    }

    public struct AdvancedExportParameters {
        public string DirPath { get; set; }

        public ReportInformation ReportInformation { get; set; }

        public ReportOptions ReportOptions { get; set; }
    }

    /// <summary>
    /// The report header: title page data and the company logo.
    /// </summary>
    public class ReportInformation {
        public string Name { get; set; }

        public string Description { get; set; }

        public string Date { get; set; }

        public string Location { get; set; }

        public string Company { get; set; }

        public string Customer { get; set; }

        public string Surveyor { get; set; }

        public Image Logo { get; set; }
    }
}
