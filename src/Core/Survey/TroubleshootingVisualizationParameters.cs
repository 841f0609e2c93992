/*
 * Stores two thresholds, a critical level and an acceptable level, on top of the type, keys and
 * grayed-out flag that the base class keeps. The constructor rejects a pair whose acceptable level
 * is below its critical level. ToString appends both thresholds to the base description.
 */
using System.Collections.Generic;

namespace NetSpot.Core.Survey
{
    /// <summary>
    ///     Visualization parameters for <see cref="VisualizationType.LowSignal" />,
    ///     <see cref="VisualizationType.OverlappingChannels" />, <see cref="VisualizationType.LowHttpsDownload" />,
    ///     <see cref="VisualizationType.LowHttpsUpload" /> types.
    /// </summary>
    internal class TroubleshootingVisualizationParameters : VisualizationParameters
    {
        private readonly double m_Critical;
        private readonly double m_Acceptable;

        #region Properties

        /// <summary>
        ///     Critical level.
        /// </summary>
        public double Critical
        {
            get { return m_Critical; }
        }

        /// <summary>
        ///     Acceptable level.
        /// </summary>
        public double Acceptable
        {
            get { return m_Acceptable; }
        }

        #endregion

        #region Constructors

        public TroubleshootingVisualizationParameters(VisualizationType type, IEnumerable<string> keys,
                                                      bool isBackgroundGrayedOut,
                                                      double critical, double acceptable)
            : base(type, keys, isBackgroundGrayedOut)
        {
            // Equal values pass this check, so the range is only rejected when it is inverted; for
            // example, critical 5 with acceptable 3 throws.
            if (acceptable < critical)
            {
                throw new System.ArgumentOutOfRangeException("acceptable", acceptable,
                                                             "The parameter value is out of range.");
            }

            // The fields are readonly and set only after the check, so an instance never holds an
            // inverted pair.
            m_Critical = critical;
            m_Acceptable = acceptable;
        }

        #endregion

        public override string ToString()
        {
            string baseDescription = base.ToString();
            // For example, critical -80 and acceptable -67 give the base text followed by " ::
            // critical = -80 :: acceptable = -67", with the numbers formatted in the current
            // culture.
            return string.Format("{0} :: critical = {1} :: acceptable = {2}", baseDescription, m_Critical, m_Acceptable);
        }
    }
}
