/*
 * Extends the grid with double buffering, a centred message when it has no rows, and its own
 * drag-to-resize for column header dividers. OnMouseMove finds a divider under the pointer and
 * stores its column and x in ColumnIndex and LinePosition. OnMouseDown then starts a drag,
 * captures the mouse and records the start point in MouseCoords. During the drag, OnMouseMove
 * clamps a guide line that OnPaint draws, and OnMouseUp adds the horizontal distance moved to the
 * column's width.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NetSpot.Localization;

namespace NetSpot.Discover.Details
{
    public class DoubleBuferedDataGridView : DataGridView
    {
        private const int COLUMN_DIVIDER_WIDTH = 7;
        private const int RESIZE_LINE_WIDTH = 5;
        private const int COLUMN_MINIMUM_WIDTH = 100;
        private int ColumnDividerWidth = COLUMN_DIVIDER_WIDTH;
        private int ResizeLineWidth = RESIZE_LINE_WIDTH;
        private int ColumnIndex = -1;
        private bool IsColumnResizing;
        private bool CanResize;
        private int LinePosition;
        private Point MouseCoords = Point.Empty;

        public DoubleBuferedDataGridView()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Matches a header point within ColumnDividerWidth pixels of a column edge and returns the
        /// column left of that edge, plus the edge's x. With width 7 and a column at x 200 of width
        /// 150, x 204 gives the previous column and 200, while x 345 gives this column and 350. The
        /// first column's left edge and the last column's right edge never match.
        /// </summary>
        private bool IsOnDivider(Point o, out int index, out int pos)
        {
            var hit = HitTest(o.X, o.Y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader)
            {
                DataGridViewColumn column = Columns[hit.ColumnIndex];
                if (column.Index != 0 && o.X - hit.ColumnX < ColumnDividerWidth)
                {
                    index = column.Index - 1;
                    pos = hit.ColumnX;
                    return true;
                }
                if (column.Index != ColumnCount - 1 && hit.ColumnX + column.Width - o.X < ColumnDividerWidth)
                {
                    index = column.Index;
                    pos = hit.ColumnX + column.Width;
                    return true;
                }
            }
            index = -1;
            pos = 0;
            return false;
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // The casts truncate, so at factor 1.5 the divider zone becomes 10 pixels and each
            // column's minimum width becomes 150.
            ColumnDividerWidth = (int)(factor.Width * COLUMN_DIVIDER_WIDTH);
            ResizeLineWidth = (int)(factor.Width * RESIZE_LINE_WIDTH);
            foreach (DataGridViewColumn column in Columns)
            {
                column.MinimumWidth = (int)(factor.Width * COLUMN_MINIMUM_WIDTH);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            if (this.RowCount == 0)
                using (Brush b = new SolidBrush(Color.LightGray))
                using (Font f = new Font("Segoe UI", 16, FontStyle.Bold))
                using (StringFormat format = new StringFormat {Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center})
                    e.Graphics.DrawString(Lang.DSCV_DTS_NO_ENTRIES, f, b, ClientRectangle, format);
            if (IsColumnResizing)
                using (Brush b = new HatchBrush(HatchStyle.Percent50, Color.DarkGray, Color.Transparent))
                    e.Graphics.FillRectangle(b, new Rectangle(LinePosition - 2, DisplayRectangle.Y, ResizeLineWidth, DisplayRectangle.Height));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (IsColumnResizing)
            {
                DataGridViewColumn column = Columns[ColumnIndex];
                // The line can move left until the column reaches its minimum width, and right by
                // the combined spare width of every column to its right. For example, with a start
                // of 350, width 150, minimum 100 and one right column of 200 with minimum 100, the
                // line stays within 300 to 450.
                int lowerBound = MouseCoords.X - (column.Width - column.MinimumWidth);
                int upperBound = MouseCoords.X;
                for (int i = ColumnIndex + 1; i < ColumnCount; i++)
                    upperBound += Columns[i].Width - Columns[i].MinimumWidth;
                LinePosition = Math.Max(lowerBound, Math.Min(e.X, upperBound));
                Invalidate();
            }
            else if (IsOnDivider(e.Location, out int index, out int position))
            {
                CanResize = true;
                ColumnIndex = index;
                LinePosition = position;
                Cursor = Cursors.SizeWE;
            }
            else
            {
                CanResize = false;
                Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // CanResize and LinePosition come from the last mouse move, so a drag starts only when
            // the pointer was last seen over a divider.
            if (e.Button == MouseButtons.Left && !IsColumnResizing && CanResize)
            {
                IsColumnResizing = true;
                this.Capture = true;
                this.Cursor = Cursors.SizeWE;
                // The start point is the divider's x rather than the click's x, and the cursor is
                // moved onto it, so the change measured on release starts from the edge itself.
                MouseCoords = new Point(LinePosition, e.Y);
                Cursor.Position = PointToScreen(MouseCoords);
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && IsColumnResizing)
            {
                IsColumnResizing = false;
                this.Capture = false;
                this.Cursor = Cursors.Default;
                DataGridViewColumn column = Columns[ColumnIndex];
                // The new width adds the release x minus the start x and is floored at the
                // column's minimum width.
                column.Width = Math.Max(column.MinimumWidth, column.Width + (e.X - MouseCoords.X));
                Invalidate();
            }
            base.OnMouseUp(e);
        }
    }
}
