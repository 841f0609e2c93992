using System.Collections.Generic;

namespace NetSpot.Core.Survey
{
    /// <summary>
    ///     The markers of one part of a snapshot, optionally joined into a walking path.
    /// </summary>
    internal class ScanPointGroupParameters
    {
        private readonly List<ScanPointMarkerParameters> m_Markers;
        private readonly bool m_IsMarkersJoined;

        public IEnumerable<ScanPointMarkerParameters> Markers
        {
            get { return m_Markers; }
        }

        public bool IsMarkersJoined
        {
            get { return m_IsMarkersJoined; }
        }

        public ScanPointGroupParameters(IEnumerable<ScanPointMarkerParameters> markers, bool joined)
        {
            m_Markers = new List<ScanPointMarkerParameters>(markers);
            m_IsMarkersJoined = joined;
        }
    }
}
