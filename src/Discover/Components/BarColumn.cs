/*
 * Draws a horizontal bar in each grid cell from a value holding a fraction and a colour. BarColumn
 * installs a BarCell as its template. In PaintContent the cell reads its Params value and draws a
 * grey track centred in the cell. When the fraction yields a nonzero width, it adds a striped
 * gradient fill with a darker border and a shaded lower half. The graphics state is saved first
 * and restored at the end, so the translation to the cell origin does not carry into later
 * painting.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NetSpot.Discover.Components
{
	internal sealed class BarColumn : DataGridViewColumn
	{
		public BarColumn()
		{
			this.CellTemplate = new BarCell();
		}
	}

	internal sealed class BarCell : PaintedCell
	{
		private const int STRIPE_HEIGHT = 6;

		private float[] m_GradientPositions = new float[] { 0, 0.49f, 0.5f, 1 };
		private Color m_BackgroundColor = Color.FromArgb(255, 235, 235, 235);
		private Color m_BorderColor = Color.FromArgb(255, 220, 220, 220);
		private Color m_HighlightedBackgroundColor = Color.FromArgb(20, 0, 0, 0);
		private Color m_HighlightedBorderColor = Color.FromArgb(20, 0, 0, 0);
		private Color m_ForegroundOverlayColor = Color.FromArgb(50, 0, 0, 0);

		public BarCell()
		{
			this.ValueType = typeof(Params);
		}

		protected override void PaintContent(Graphics gs, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
			DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
			DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
			DataGridViewPaintParts paintParts)
		{
			var graphicsState = gs.Save();

			gs.TranslateTransform(cellBounds.Left, cellBounds.Top);

			var dpi = new PointF(gs.DpiX / 96.0f, gs.DpiY / 96.0f);
			int height = (int)(dpi.Y * STRIPE_HEIGHT);
			// The same inset sets the left, right and top margins, which centres the bar
			// vertically. For example, a 22-pixel-high, 100-wide cell at 96 DPI gives barSpace 8
			// and a bar of 83 by 6 at (8, 8).
			int barSpace = (int)Math.Floor((cellBounds.Height - height) / 2.0f);
			var bar = new Rectangle(barSpace, barSpace, cellBounds.Width - 1 - 2 * barSpace, height);
			var barColor = ((Params)value).ForegroundColor;
			// Each channel moves one third of the way toward white, so a channel of 0 becomes 85;
			// the end colour halves each channel and is used for the border of the filled part.
			var gradientStartColor = Color.FromArgb(barColor.R + (255 - barColor.R) / 3, barColor.G + (255 - barColor.G) / 3,
				barColor.B + (255 - barColor.B) / 3);
			var gradientEndColor = Color.FromArgb(barColor.R / 2, barColor.G / 2, barColor.B / 2);
			// The filled interior leaves one pixel for the border on each side; on the 83-wide
			// bar, 0.5 gives ceil(40.5) = 41.
			var barWidth = (int)Math.Ceiling(((Params)value).Percentage * (bar.Width - 2));

			// The gradient runs along the diagonal of a height-by-height square and tiles by
			// default. Because its blend steps sharply at 0.5, the fill becomes repeating diagonal
			// stripes.
			using (var fillBrush = new LinearGradientBrush(PointF.Empty, new PointF(height, height), Color.Empty, Color.Empty))
			using (var backgroundFillBrush = new SolidBrush(Color.Empty))
			using (var borderPen = new Pen(Color.Empty))
			{
				var colorBlend = new ColorBlend();

				colorBlend.Positions = m_GradientPositions;
				colorBlend.Colors = new Color[] { gradientStartColor, gradientStartColor, ((Params)value).ForegroundColor, ((Params)value).ForegroundColor };

				if (cellState.HasFlag(DataGridViewElementStates.Selected))
				{
					backgroundFillBrush.Color = m_HighlightedBackgroundColor;
					borderPen.Color = m_HighlightedBorderColor;
				}
				else
				{
					backgroundFillBrush.Color = m_BackgroundColor;
					borderPen.Color = m_BorderColor;
				}

				gs.FillRectangle(backgroundFillBrush, bar);
				gs.DrawRectangle(borderPen, bar.Left, bar.Top, bar.Width - 1, bar.Height - 1);

				// A zero width leaves only the empty track. The border is barWidth + 1 wide, so it
				// encloses the fill, which starts one pixel in.
				if (barWidth != 0)
				{
					borderPen.Color = gradientEndColor;
					gs.DrawRectangle(borderPen, bar.Left, bar.Top, barWidth + 1, bar.Height - 1);

					fillBrush.InterpolationColors = colorBlend;
					gs.FillRectangle(fillBrush, bar.Left + 1, bar.Top + 1, barWidth, bar.Height - 2);

					backgroundFillBrush.Color = m_ForegroundOverlayColor;
					gs.FillRectangle(backgroundFillBrush, bar.Left + 1, bar.Bottom - 1 - (bar.Height - 2) / 2, barWidth, (bar.Height - 2) / 2);
				}
			}

			gs.Restore(graphicsState);
		}

		internal struct Params
		{
			private double m_Percentage;
			private Color m_ForegroundColor;

			public double Percentage
			{
				get
				{
					return m_Percentage;
				}
			}

			public Color ForegroundColor
			{
				get
				{
					return m_ForegroundColor;
				}
			}

			public Params(double percentage, Color foreground)
			{
				if (percentage < 0 && 1 < percentage)
				{
					throw new ArgumentOutOfRangeException("percentage", percentage, "The value of the parameter is out of range");
				}

				m_Percentage = percentage;
				m_ForegroundColor = foreground;
			}
		}
	}
}
