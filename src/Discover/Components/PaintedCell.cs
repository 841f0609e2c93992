/*
 * Base for grid cells that paint their own content. The sealed Paint fills the requested
 * background and border, then hands the same arguments to the subclass's PaintContent for the
 * content.
 */
namespace NetSpot.Discover.Components {
    using System.Drawing;
    using System.Windows.Forms;

    internal abstract class PaintedCell : DataGridViewCell {
        protected abstract void PaintContent(Graphics gs, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts);

        #region Overrides
        protected sealed override void Paint(Graphics gs, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts) {
            using (SolidBrush fillBrush = new SolidBrush(Color.Empty)) {
                // HasFlag with the combined flags is true only when the cell is both Displayed and
                // Visible; otherwise nothing is painted.
                if (cellState.HasFlag(DataGridViewElementStates.Displayed | DataGridViewElementStates.Visible)) {
                    // A selected cell gets the selection color only when that part is requested;
                    // otherwise it falls back to the normal background. With neither part
                    // requested, the brush keeps Color.Empty, which is fully transparent, so the
                    // fill leaves the cell unchanged.
                    if (cellState.HasFlag(DataGridViewElementStates.Selected) && paintParts.HasFlag(DataGridViewPaintParts.SelectionBackground)) {
                        fillBrush.Color = cellStyle.SelectionBackColor;
                    } else {
                        if (paintParts.HasFlag(DataGridViewPaintParts.Background)) {
                            fillBrush.Color = cellStyle.BackColor;
                        }
                    }
                    gs.FillRectangle(fillBrush, cellBounds);

                    if (paintParts.HasFlag(DataGridViewPaintParts.Border)) {
                        PaintBorder(gs, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
                    }
                    if (paintParts.HasFlag(DataGridViewPaintParts.ContentBackground) || paintParts.HasFlag(DataGridViewPaintParts.ContentForeground))
                        PaintContent(gs, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                }
            }
        }
        #endregion
    }
}
