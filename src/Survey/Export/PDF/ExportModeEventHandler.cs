/*
 * Delegate signature for events that carry ExportModeEventArgs data.
 */
namespace NetSpot.Survey.Export.PDF {
    public delegate void ExportModeEventHandler(object sender, ExportModeEventArgs e);
}
