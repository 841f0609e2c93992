/*
 * Supplies a DataGridView column whose cells paint a Params value as a filled rounded badge with
 * bold white text. The column uses BadgeCell as its cell template. BadgeCell overrides
 * PaintContent from PaintedCell: it sizes the badge from the measured text and the screen DPI,
 * centres it, fills the shape, and then draws the text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NetSpot.Discover.Components
{
	internal sealed class BadgeColumn : DataGridViewColumn
	{
		public BadgeColumn()
		{
			this.CellTemplate = new BadgeCell();
		}
	}

	/// <summary>
	/// A coloured rounded badge with a short white text (the PHY mode letter), centred in the cell.
	/// </summary>
	internal sealed class BadgeCell : PaintedCell
	{
		private const int BADGE_HEIGHT = 14;
		private const int BADGE_PADDING = 3;

		public BadgeCell()
		{
			this.ValueType = typeof(Params);
		}

		protected override void PaintContent(Graphics gs, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
			DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
			DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
			DataGridViewPaintParts paintParts)
		{
			// A value that is not a Params, such as null, leaves the cell without a badge.
			if (!(value is Params))
				return;
			var badge = (Params)value;
			// Restored at the end, so the smoothing mode and the translation do not carry over to
			// later painting on this Graphics.
			var graphicsState = gs.Save();

			gs.SmoothingMode = SmoothingMode.HighQuality;
			gs.TranslateTransform(cellBounds.Left, cellBounds.Top);

			// Scale factors relative to 96 DPI; at 144 DPI both are 1.5, so the badge is 21 pixels
			// high.
			var dpi = new PointF(gs.DpiX / 96.0f, gs.DpiY / 96.0f);
			using (var font = new Font(cellStyle.Font.FontFamily, cellStyle.Font.Size, FontStyle.Bold))
			using (var path = new GraphicsPath())
			using (var fillBrush = new SolidBrush(badge.Color))
			using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			{
				var textSize = gs.MeasureString(badge.Text, font);
				int height = (int)(dpi.Y * BADGE_HEIGHT);
				// Width is the text width plus padding on each side, but never less than the
				// height: at 96 DPI a text 6 pixels wide gives 12, which is raised to 14.
				int width = Math.Max(height, (int)(textSize.Width + 2 * dpi.X * BADGE_PADDING));
				var rect = new Rectangle((cellBounds.Width - width) / 2, (cellBounds.Height - height) / 2, width, height);
				// Half-height corners make a pill; a single letter gives a circle.
				int diameter = height;
				// Right half from the top (270°) through 180°, then left half from the bottom; the
				// path joins them with the bottom edge, and CloseFigure adds the top edge.
				path.AddArc(rect.Right - diameter, rect.Top, diameter, diameter, 270, 180);
				path.AddArc(rect.Left, rect.Top, diameter, diameter, 90, 180);
				path.CloseFigure();
				gs.FillPath(fillBrush, path);

				fillBrush.Color = Color.White;
				rect.Offset((int)(dpi.X * badge.Offset.X), (int)(dpi.Y * badge.Offset.Y));
				gs.DrawString(badge.Text, font, fillBrush, rect, format);
			}

			gs.Restore(graphicsState);
		}

		internal struct Params
		{
			public string Text { get; }
			public Color Color { get; }
			/// <summary>Nudges the text, in 96-DPI pixels, for letters that sit off centre.</summary>
			public Point Offset { get; }

			public Params(string text, Color color) : this(text, color, Point.Empty)
			{
			}

			public Params(string text, Color color, Point offset)
			{
				Text = text;
				Color = color;
				Offset = offset;
			}
		}
	}
}
