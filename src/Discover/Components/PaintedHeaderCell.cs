namespace NetSpot.Discover.Components {
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Header counterpart of PaintedCell with the same order of painting steps; the two Paint
    /// bodies match line for line but for PaintedCell's Displayed and Visible check, so a change
    /// to one likely belongs in the other.
    /// </summary>
    internal abstract class PaintedHeaderCell : DataGridViewColumnHeaderCell {
        protected abstract void PaintContent(Graphics gs, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts);

        #region Overrides
        protected sealed override void Paint(Graphics gs, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
            using (SolidBrush fillBrush = new SolidBrush(Color.Empty)) {
                // Header cells are painted whatever Mono passes in Displayed and Visible: it sets neither for them.
                if (cellState.HasFlag(DataGridViewElementStates.Selected) && paintParts.HasFlag(DataGridViewPaintParts.SelectionBackground)) {
                    fillBrush.Color = cellStyle.SelectionBackColor;
                } else {
                    if (paintParts.HasFlag(DataGridViewPaintParts.Background)) {
                        fillBrush.Color = cellStyle.BackColor;
                    }
                }
                // The brush is still Color.Empty when no background part is requested, so the
                // fill then has no visible effect.
                gs.FillRectangle(fillBrush, cellBounds);

                if (paintParts.HasFlag(DataGridViewPaintParts.Border)) {
                    this.PaintBorder(gs, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                }
                // PaintContent runs only when some content part is requested, and after the
                // border.
                if (paintParts.HasFlag(DataGridViewPaintParts.ContentBackground) || paintParts.HasFlag(DataGridViewPaintParts.ContentForeground))
                    PaintContent(gs, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            }
        }
        #endregion
    }
}
