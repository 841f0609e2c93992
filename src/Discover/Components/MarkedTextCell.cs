/*
 * Draws a grid cell's text with chosen character ranges set on two-tone boxes behind them. A
 * Params value carries the text and its own copy of the ranges. GetPreferredSize measures the text
 * to size the cell. PaintContent runs after the base Paint has drawn background and border; it
 * measures each range, fills a box under it, then draws the text on top. Selected cells switch to
 * a darker palette and the selection text color.
 */
namespace NetSpot.Discover.Components {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    internal sealed class MarkedTextCell : PaintedCell {
        private const int PADDING = 2;
        private const int ADDITIONAL_WIDTH = 10;
        /// <summary>
        /// Paired by index with both color arrays: 0 to 0.49 takes the first pair and 0.5 to 1 the
        /// second, so each box has a flat upper half and a flat lower half with a sharp edge at the
        /// middle.
        /// </summary>
        private float[] m_GradientPositions;
        private Color[] m_GradientColors;
        private Color[] m_HighlightedGradientColors;
        private Color m_BorderColor;
        private Color m_HighlightedBorderColor;

        public MarkedTextCell() :
            base() {
            m_GradientPositions = new float[] {0, 0.49f, 0.5f, 1};
            m_GradientColors = new Color[] {Color.FromArgb(255, 190, 210, 240), Color.FromArgb(255, 190, 210, 240), Color.FromArgb(255, 160, 180, 220), Color.FromArgb(255, 160, 180, 220)};
            m_HighlightedGradientColors = new Color[] {Color.FromArgb(255, 60, 70, 180), Color.FromArgb(255, 60, 70, 180), Color.FromArgb(255, 20, 30, 180), Color.FromArgb(255, 20, 30, 180)};
            m_BorderColor = Color.FromArgb(255, 160, 180, 220);
            m_HighlightedBorderColor = Color.FromArgb(255, 20, 30, 180);
            // The grid uses this as the cell's value type; GetPreferredSize and PaintContent both
            // cast the value to Params.
            this.ValueType = typeof(Params);
        }

        protected override Size GetPreferredSize(Graphics gs, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize) {
            PointF dpi = new PointF(gs.DpiX / 96, gs.DpiY / 96);
            SizeF ts;
            Params prms = (Params) this.GetValue(rowIndex);

            using (Font f = new Font(cellStyle.Font, FontStyle.Regular)) {
                ts = gs.MeasureString(prms.Text, f);
            }

            // Width is the rounded-up text width plus ten pixels scaled by DPI: text 80.3 wide at
            // 144 DPI gives 81 + 15 = 96.
            return new Size((int) (Math.Ceiling(ts.Width) + dpi.X * ADDITIONAL_WIDTH), (int) Math.Ceiling(ts.Height));
        }

        protected override void PaintContent(Graphics gs, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
            // The transform moves drawing into cell-local coordinates; restoring the saved state
            // at the end keeps the grid's later painting from being shifted.
            GraphicsState gsState = gs.Save();
            gs.TranslateTransform(cellBounds.Left, cellBounds.Top);
            PointF dpi = new PointF(gs.DpiX / 96, gs.DpiY / 96);
            PointF translate = new PointF(1, 0);
            RectangleF dstRect = new RectangleF(translate, cellBounds.Size);

            using (LinearGradientBrush gradientBrush = new LinearGradientBrush(dstRect, Color.Empty, Color.Empty, LinearGradientMode.Vertical))
            using (SolidBrush foreBrush = new SolidBrush(Color.Empty))
            using (Pen borderPen = new Pen(Color.Empty))
            using (StringFormat textFormatter = new StringFormat())
            using (Font font = new Font(cellStyle.Font, FontStyle.Regular)) {
                ColorBlend gradientColors = new ColorBlend();
                gradientColors.Positions = m_GradientPositions;
                // Selected cells take the darker fill, the darker border and the style's selection
                // fore color; other cells take the lighter set and the normal fore color.
                if (cellState.HasFlag(DataGridViewElementStates.Selected)) {
                    gradientColors.Colors = m_HighlightedGradientColors;
                    borderPen.Color = m_HighlightedBorderColor;
                    foreBrush.Color = cellStyle.SelectionForeColor;
                } else {
                    gradientColors.Colors = m_GradientColors;
                    borderPen.Color = m_BorderColor;
                    foreBrush.Color = cellStyle.ForeColor;
                }
                gradientBrush.InterpolationColors = gradientColors;

                textFormatter.Alignment = StringAlignment.Near;
                textFormatter.LineAlignment = StringAlignment.Center;
                textFormatter.Trimming = StringTrimming.EllipsisCharacter;
                textFormatter.FormatFlags = StringFormatFlags.NoWrap;

                var parameters = (Params) value;
                // Each marker becomes a measurable range, so MeasureCharacterRanges below returns
                // one region per marker; GDI+ accepts at most 32 ranges.
                textFormatter.SetMeasurableCharacterRanges(parameters.Markers);

                // Marker background
                foreach (Region region in gs.MeasureCharacterRanges(parameters.Text, cellStyle.Font, dstRect, textFormatter)) {
                    RectangleF regionBounds = region.GetBounds(gs);
                    // The box takes the marker's measured width and the full cell height less
                    // DPI-scaled padding at top and bottom: a 20-pixel-tall cell at 96 DPI gives a
                    // box from y 2 with height 16.
                    RectangleF markerBounds = new RectangleF(regionBounds.X, dstRect.Y + dpi.Y * PADDING, regionBounds.Width, dstRect.Height - 2 * (dpi.Y * PADDING));
                    gs.FillRectangle(gradientBrush, markerBounds);
                    // Width and height shrink by one so the one-pixel outline lies on the filled
                    // area's last column and row.
                    gs.DrawRectangle(borderPen, markerBounds.X, markerBounds.Y, markerBounds.Width - 1, markerBounds.Height - 1);
                }

                // Text content
                gs.DrawString(parameters.Text, font, foreBrush, dstRect, textFormatter);
            }

            gs.Restore(gsState);
        }

        internal struct Params {
            private string m_Text;
            private CharacterRange[] m_Markers;

            public string Text {
                get { return m_Text; }
            }

            public CharacterRange[] Markers {
                get { return m_Markers; }
            }

            public Params(string text, IList<CharacterRange> markers) {
                if (text == null)
                    throw new ArgumentNullException("text", "The value of the parameter is null.");
                if (markers == null)
                    throw new ArgumentNullException("markers", "The value of the parameter is null.");
                m_Text = text;
                // Copies the markers into a new array, so later edits to the caller's list leave
                // the cell unchanged.
                m_Markers = new CharacterRange[markers.Count];
                markers.CopyTo(m_Markers, 0);
            }
        }
    }
}
