namespace NetSpot.Core.Survey
{
    /// <summary>
    ///     How scan points are marked on the map; the value is Settings.ScanPointMarkerType.
    /// </summary>
    public enum ScanPointMarkerStyle
    {
        None = 0,
        Simple = 1,
        Detailed = 2
    }
}
