/*
 * A Panel that paints one-pixel lines in the system's dark control colour on the sides set in
 * Borders, and repaints when Borders changes or the panel is resized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.CustomControls
{
    /// <summary>
    /// A Panel that draws a one-pixel line on the chosen sides.
    /// </summary>
    public class BorderedPanel : Panel
    {
        /// <summary>
        /// Flag values combine, e.g. Top | Left is 5; All sets all four bits.
        /// </summary>
        [Flags]
        public enum Side
        {
            None = 0,
            Top = 1,
            Bottom = 2,
            Left = 4,
            Right = 8,
            All = Top | Bottom | Left | Right
        }

        public Side Borders
        {
            get
            {
                return m_Borders;
            }

            set
            {
                m_Borders = value;
                Invalidate();
            }
        }

        public BorderedPanel()
        {
            // ResizeRedraw repaints the whole panel on resize, so lines drawn at the old right and
            // bottom edges are not left behind.
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var pen = SystemPens.ControlDark;
            // Lines lie on the last pixel column and row: a 100 by 50 panel draws its right line
            // at x 99 and its bottom line at y 49.
            int right = Width - 1, bottom = Height - 1;
            if (m_Borders.HasFlag(Side.Top)) e.Graphics.DrawLine(pen, 0, 0, right, 0);
            if (m_Borders.HasFlag(Side.Bottom)) e.Graphics.DrawLine(pen, 0, bottom, right, bottom);
            if (m_Borders.HasFlag(Side.Left)) e.Graphics.DrawLine(pen, 0, 0, 0, bottom);
            if (m_Borders.HasFlag(Side.Right)) e.Graphics.DrawLine(pen, right, 0, right, bottom);
        }

        private Side m_Borders;
    }
}
