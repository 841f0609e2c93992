/*
 * Numbers the export pages: advanced pages share the tens range, and the progress page sits at
 * 100.
 */
namespace NetSpot.Survey.Export.PDF {
    public enum Page {
        Main = 0,
        AdvancedExport = 10,
        AdvancedExportOptions = 11,
        Progess = 100
    }
}
