namespace NetSpot.Core.Survey
{
    /// <summary>
    ///     The classes of a troubleshooting visualization.
    /// </summary>
    internal enum TroubleshootingColorType
    {
        Good,
        Acceptable,
        Critical
    }
}
