using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace NetSpot.Core.Survey
{
    /// <summary>
    ///     Common visualization parameters: the type, the networks to draw and the background mode.
    /// </summary>
    internal class VisualizationParameters
    {
        private readonly VisualizationType m_Type;
        private readonly ReadOnlyCollection<string> m_Keys;
        private readonly bool m_IsBackgroundGrayedOut;

        #region Properties

        public VisualizationType Type
        {
            get { return m_Type; }
        }

        /// <summary>
        ///     The BSSIDs to draw.
        /// </summary>
        public ReadOnlyCollection<string> Keys
        {
            get { return m_Keys; }
        }

        public bool IsBackgroundGrayedOut
        {
            get { return m_IsBackgroundGrayedOut; }
        }

        #endregion

        #region Constructors

        public VisualizationParameters(VisualizationType type, IEnumerable<string> keys, bool isBackgroundGrayedOut)
        {
            if (keys == null)
            {
                throw new System.ArgumentNullException("keys", "The value of the parameter is null.");
            }

            m_Type = type;
            // The keys are copied: callers pass the live selection list of a snapshot, which the
            // user may change while a render runs in the background.
            m_Keys = new List<string>(keys).AsReadOnly();
            m_IsBackgroundGrayedOut = isBackgroundGrayedOut;
        }

        #endregion

        public override string ToString()
        {
            return string.Format("{0} :: keys = {1} :: grayed out = {2}", m_Type, m_Keys.Count, m_IsBackgroundGrayedOut);
        }
    }
}
