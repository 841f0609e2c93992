using System.Collections.Generic;

namespace NetSpot.Core.Survey
{
    /// <summary>
    ///     Visualization parameters for AccessPointCoverage, BandCoverage and PhyModeCoverage.
    /// </summary>
    internal class CoverageVisualizationParameters : VisualizationParameters
    {
        private readonly double m_Min;

        #region Properties

        /// <summary>
        ///     The weakest signal that still counts as coverage.
        /// </summary>
        public double Min
        {
            get { return m_Min; }
        }

        #endregion

        #region Constructors

        public CoverageVisualizationParameters(VisualizationType type, IEnumerable<string> keys, bool isBackgroundGrayedOut,
                                               double min)
            : base(type, keys, isBackgroundGrayedOut)
        {
            m_Min = min;
        }

        #endregion
    }
}
