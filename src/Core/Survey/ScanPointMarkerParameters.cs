/*
 * Describes one scan point marker: its map location, the ScanPointMarkerStyle to draw it with, and
 * its text, all fixed at construction.
 */
using System.Drawing;

namespace NetSpot.Core.Survey
{
    /// <summary>
    ///     One scan point marker: where, how and with which text it is drawn.
    /// </summary>
    internal class ScanPointMarkerParameters
    {
        private readonly Point m_Location;
        private readonly ScanPointMarkerStyle m_MarkerStyle;
        private readonly string m_Text;

        public Point Location
        {
            get { return m_Location; }
        }

        public ScanPointMarkerStyle MarkerStyle
        {
            get { return m_MarkerStyle; }
        }

        public string Text
        {
            get { return m_Text; }
        }

        /// <summary>
        /// Values are stored without checks; the style None is accepted like any other style.
        /// </summary>
        public ScanPointMarkerParameters(Point location, ScanPointMarkerStyle style, string text)
        {
            m_Location = location;
            m_MarkerStyle = style;
            m_Text = text;
        }
    }
}
