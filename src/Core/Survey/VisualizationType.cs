namespace NetSpot.Core.Survey
{
    /// <summary>
    ///     Heat map visualizations. The value is kept as an int in Settings.Visualization, so the
    ///     order must not change.
    /// </summary>
    public enum VisualizationType
    {
        Signal = 0,
        SignalToInterferenceRatio,
        AccessPointCoverage,
        BandCoverage,
        PhyModeCoverage,
        HttpsDownload,
        HttpsUpload,
        WirelessTransmitRate,
        LowSignal,
        OverlappingChannels,
        LowHttpsDownload,
        LowHttpsUpload
    }
}
