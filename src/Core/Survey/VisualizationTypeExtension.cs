/*
 * Sorts VisualizationType values into three groups: range-based color, coverage and
 * troubleshooting. Each method first rejects values that are not defined members of the
 * enumeration, then switches over its own list. Any defined member outside that list yields false.
 * The troubleshooting group holds the same four types that TroubleshootingVisualizationParameters
 * documents, so a caller can use it to decide whether a type needs critical and acceptable
 * thresholds.
 */
namespace NetSpot.Core.Survey
{
    /// <summary>
    ///     Visualization extension methods.
    /// </summary>
    internal static class VisualizationTypeExtension
    {
        /// <summary>
        ///     Returns true if the type is range based color, otherwise - false.
        /// </summary>
        public static bool IsRangeVisualization(this VisualizationType type)
        {
            // An integer cast to the enum that matches no member, such as (VisualizationType)999,
            // throws here instead of falling through to the default branch and returning false.
            if (!System.Enum.IsDefined(typeof (VisualizationType), type))
            {
                throw new System.ArgumentOutOfRangeException("type", type,
                                                             "The parameter value isn't defined by the enumeration.");
            }

            switch (type)
            {
                case VisualizationType.Signal:
                case VisualizationType.SignalToInterferenceRatio:
                case VisualizationType.HttpsDownload:
                case VisualizationType.HttpsUpload:
                case VisualizationType.WirelessTransmitRate:
                    return true;
                // Every other defined member returns false, including the coverage and
                // troubleshooting types, so a defined type can also belong to none of the three
                // groups.
                default:
                    return false;
            }
        }

        /// <summary>
        ///     Returns true if the type is coverage visualization, otherwise - false.
        /// </summary>
        public static bool IsCoverageVisualization(this VisualizationType type)
        {
            // The same guard as in IsRangeVisualization, so an undefined value throws rather than
            // reading as "not coverage".
            if (!System.Enum.IsDefined(typeof (VisualizationType), type))
            {
                throw new System.ArgumentOutOfRangeException("type", type,
                                                             "The parameter value isn't defined by the enumeration.");
            }

            switch (type)
            {
                case VisualizationType.AccessPointCoverage:
                case VisualizationType.BandCoverage:
                case VisualizationType.PhyModeCoverage:
                    return true;
                // Defined members outside the three coverage types, such as Signal or LowSignal,
                // return false.
                default:
                    return false;
            }
        }

        /// <summary>
        ///     Returns true if the type is troubleshooting visualization, otherwise - false.
        /// </summary>
        public static bool IsTroubleshootingVisualization(this VisualizationType type)
        {
            // The same guard applies here, so only defined members reach the switch.
            if (!System.Enum.IsDefined(typeof (VisualizationType), type))
            {
                throw new System.ArgumentOutOfRangeException("type", type,
                                                             "The parameter value isn't defined by the enumeration.");
            }

            switch (type)
            {
                case VisualizationType.LowSignal:
                case VisualizationType.OverlappingChannels:
                case VisualizationType.LowHttpsDownload:
                case VisualizationType.LowHttpsUpload:
                    return true;
                // Range and coverage types land here and return false, because the cases above
                // list only the four troubleshooting types.
                default:
                    return false;
            }
        }
    }
}
