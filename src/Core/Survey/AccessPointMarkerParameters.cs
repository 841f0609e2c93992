/*
 * Holds the data for drawing one access point marker: its location, its label text, whether the
 * icon and the text are shown, and the ignored and highlighted flags. Every value is set once in
 * the constructor and only read afterwards.
 */
using System.Drawing;

namespace NetSpot.Core.Survey
{
    /// <summary>
    ///     One access point marker: its icon, its label and how they are drawn.
    /// </summary>
    internal class AccessPointMarkerParameters
    {
        private readonly Point m_Location;
        private readonly string m_Text;
        /// <summary>
        /// The icon and text switches are independent, so a marker may show either one, both or
        /// neither.
        /// </summary>
        private readonly bool m_UseMarkerIcon;
        private readonly bool m_UseMarkerText;
        private readonly bool m_IsMarkerIgnored;
        private readonly bool m_IsMarkerHighlighted;

        public Point Location
        {
            get { return m_Location; }
        }

        public string Text
        {
            get { return m_Text; }
        }

        public bool UseMarkerIcon
        {
            get { return m_UseMarkerIcon; }
        }

        public bool UseMarkerText
        {
            get { return m_UseMarkerText; }
        }

        /// <summary>
        ///     An ignored marker is drawn translucent.
        /// </summary>
        public bool IsMarkerIgnored
        {
            get { return m_IsMarkerIgnored; }
        }

        /// <summary>
        /// Independent of IsMarkerIgnored; the constructor accepts both flags set at once.
        /// </summary>
        public bool IsMarkerHighlighted
        {
            get { return m_IsMarkerHighlighted; }
        }

        /// <summary>
        /// Each argument is stored as given, with no checks, so the text may be null or empty.
        /// </summary>
        public AccessPointMarkerParameters(Point location, string text, bool useMarkerIcon, bool useMarkerText,
                                           bool isMarkerIgnored, bool isMarkerHighlighted)
        {
            m_Location = location;
            m_Text = text;
            m_UseMarkerIcon = useMarkerIcon;
            m_UseMarkerText = useMarkerText;
            m_IsMarkerIgnored = isMarkerIgnored;
            m_IsMarkerHighlighted = isMarkerHighlighted;
        }
    }
}
