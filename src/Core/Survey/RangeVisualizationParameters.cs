/*
 * Adds a numeric range and the spacing of drawn levels to the common visualization parameters. The
 * base constructor copies the keys and throws for a null key list before these three values are
 * stored.
 */
using System.Collections.Generic;

namespace NetSpot.Core.Survey
{
    /// <summary>
    ///     Visualization parameters for the spectrum types: Signal, SignalToInterferenceRatio,
    ///     HttpsDownload, HttpsUpload and WirelessTransmitRate.
    /// </summary>
    internal class RangeVisualizationParameters : VisualizationParameters
    {
        private readonly double m_Min;
        private readonly double m_Max;
        private readonly double m_Step;

        #region Properties

        public double Min
        {
            get { return m_Min; }
        }

        public double Max
        {
            get { return m_Max; }
        }

        /// <summary>
        ///     Distance between two drawn levels.
        /// </summary>
        public double Step
        {
            get { return m_Step; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Min, Max and Step are stored as given: nothing checks that Min is below Max or that Step
        /// is positive.
        /// </summary>
        public RangeVisualizationParameters(VisualizationType type, IEnumerable<string> keys, bool isBackgroundGrayedOut,
                                            double min, double max, double step)
            : base(type, keys, isBackgroundGrayedOut)
        {
            m_Min = min;
            m_Max = max;
            m_Step = step;
        }

        #endregion
    }
}
