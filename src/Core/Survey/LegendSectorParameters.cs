/*
 * Pairs a colour with a label for one legend sector; both are fixed at construction.
 */
using System.Drawing;

namespace NetSpot.Core.Survey
{
    /// <summary>
    ///     One coloured, labelled sector of a legend strip.
    /// </summary>
    internal class LegendSectorParameters
    {
        private readonly Color m_Color;
        private readonly string m_Text;

        public Color Color
        {
            get { return m_Color; }
        }

        public string Text
        {
            get { return m_Text; }
        }

        /// <summary>
        /// The text is stored without checks, so null passes through.
        /// </summary>
        public LegendSectorParameters(Color color, string text)
        {
            m_Color = color;
            m_Text = text;
        }
    }
}
