/*
 * Lists the export modes: heatmap only, quick, advanced and CSV.
 */
namespace NetSpot.Survey.Export.PDF {
    public enum ExportMode {
        OnlyHeatmapExport,
        QuickExport,
        AdvancedExport,
        CsvExport
    }
}
