/*
 * Paints custom checkboxes in a grid column: a rounded box with a white tick in each row, and a
 * tri-state box in the header. CheckBoxColumn sets CheckBoxHeaderCell as its header and
 * CheckBoxCell as its row template. Row cells draw from their Params value, which holds a checked
 * flag and the colour used when checked. The header draws from its own CheckBoxState and
 * IsGrayedOut properties. Both scale the same 96-DPI geometry by the device DPI, build the rounded
 * path the same way and wrap all drawing in a Save and Restore of the graphics state.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NetSpot.Discover.Components
{
	internal sealed class CheckBoxColumn : DataGridViewColumn
	{
		public CheckBoxColumn()
		{
			this.HeaderCell = new CheckBoxHeaderCell();
			this.CellTemplate = new CheckBoxCell();
		}
	}

	internal sealed class CheckBoxCell : PaintedCell
	{
		private const int PADDING = 4;
		private const int SIZE = 14;
		/// <summary>
		/// Sizes are in 96-DPI pixels. FACE * RADIUS is the fraction of the box used as each corner
		/// arc's bounding size: 0.3 of 14 gives 4.2 pixels.
		/// </summary>
		private const float FACE = 2.0f;
		private const float RADIUS = 0.15f;

		private Color[] m_BackgroundGradientColors = new Color[]
		{
			Color.FromArgb(255, 240, 240, 240),
			Color.FromArgb(255, 255, 255, 255)
		};
		private Color[] m_ForegroundOverlayGradientColors = new Color[]
		{
			Color.FromArgb(20, 255, 255, 255),
			Color.FromArgb(20, 150, 150, 150)
		};
		private Color m_BorderShadowColor = Color.FromArgb(60, 0, 0, 0);
		private Color m_BorderColor = Color.FromArgb(255, 180, 180, 180);
		private Color m_HighlightedBorderColor = Color.FromArgb(255, 60, 60, 60);
		private Color m_TickShadowColor = Color.FromArgb(20, 0, 0, 0);
		private Color m_TickColor = Color.FromArgb(255, 255, 255, 255);

		public CheckBoxCell()
		{
			this.ValueType = typeof(Params);
		}

		protected override Size GetPreferredSize(Graphics gs, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize)
		{
			var dpi = new PointF(gs.DpiX / 96.0f, gs.DpiY / 96.0f);
			// This gives 22 pixels at 96 DPI: the 14-pixel box plus 4 pixels of padding on each
			// side, with the style's padding added on top.
			int margin = 2 * PADDING + SIZE;

			return new Size(cellStyle.Padding.Horizontal + (int)(dpi.X * margin), cellStyle.Padding.Vertical + (int)(dpi.Y * margin));
		}

		protected override void PaintContent(Graphics gs, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
			DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
			DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
			DataGridViewPaintParts paintParts)
		{
			var graphicsState = gs.Save();

			gs.SmoothingMode = SmoothingMode.HighQuality;
			gs.TranslateTransform(cellBounds.Left, cellBounds.Top);

			var dpi = new PointF(gs.DpiX / 96.0f, gs.DpiY / 96.0f);
			int offset_x = (int)(dpi.X * PADDING);
			int offset_y = (int)(dpi.Y * PADDING);
			var rect = new Rectangle(offset_x, offset_y, (int)(dpi.X * SIZE), (int)(dpi.Y * SIZE));
			var graphicsPath = new GraphicsPath(FillMode.Winding);
			// The value is passed to AddArc as the width and height of each corner's bounding
			// square, so the visible corner radius is half of it.
			var radius = FACE * RADIUS * Math.Min(rect.Width, rect.Height);

			// Corners are added clockwise from the top-right. GraphicsPath joins consecutive arcs
			// with straight edges, and CloseFigure links the last arc back to the first.
			graphicsPath.AddArc(rect.Right - radius, rect.Top, radius, radius, 270, 90);
			graphicsPath.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
			graphicsPath.AddArc(rect.Left, rect.Bottom - radius, radius, radius, 90, 90);
			graphicsPath.AddArc(rect.Left, rect.Top, radius, radius, 180, 90);
			graphicsPath.CloseFigure();

			// The tick is given as fractions of the box: a short stroke down to (0.4, 0.7), then a
			// longer one up to the right.
			var points = new PointF[]
			{
				new PointF(rect.X + 0.25f * rect.Width, rect.Y + 0.55f * rect.Height),
				new PointF(rect.X + 0.4f * rect.Width, rect.Y + 0.7f * rect.Height),
				new PointF(rect.X + 0.75f * rect.Width, rect.Y + 0.35f * rect.Height)
			};

			using (var fillBrush = new LinearGradientBrush(graphicsPath.GetBounds(), Color.Empty, Color.Empty, LinearGradientMode.Vertical))
			using (var backgroundBrush = new SolidBrush(Color.Empty))
			using (var borderPen = new Pen(Color.Empty))
			{
				if (((Params)value).IsChecked)
				{
					// The wide translucent border is drawn before the fill, so the fill covers its
					// inner half and leaves a soft outer ring on selected rows.
					if (cellState.HasFlag(DataGridViewElementStates.Selected))
					{
						borderPen.Color = m_BorderShadowColor;
						borderPen.Width = 3;

						gs.DrawPath(borderPen, graphicsPath);
					}

					// A checked box takes its colour from the row's Params, then gets a faint
					// top-to-bottom sheen from the overlay gradient.
					backgroundBrush.Color = ((Params)value).ForegroundColor;
					gs.FillPath(backgroundBrush, graphicsPath);

					fillBrush.LinearColors = m_ForegroundOverlayGradientColors;
					gs.FillPath(fillBrush, graphicsPath);

					borderPen.Color = ((Params)value).ForegroundColor;
					borderPen.Width = 1;
					gs.DrawPath(borderPen, graphicsPath);

					// Miter joins and square caps keep the tick's corner and ends sharp. A
					// translucent stroke twice as wide is drawn first as a shadow under the white
					// tick.
					borderPen.LineJoin = LineJoin.Miter;
					borderPen.StartCap = LineCap.Square;
					borderPen.EndCap = LineCap.Square;

					borderPen.Color = m_TickShadowColor;
					borderPen.Width = 2 * dpi.X * 2;
					gs.DrawLines(borderPen, points);

					borderPen.Color = m_TickColor;
					borderPen.Width = dpi.X * 2;
					gs.DrawLines(borderPen, points);
				}
				else
				{
					// An unchecked box uses a near-white vertical gradient; only its border colour
					// changes with selection.
					fillBrush.LinearColors = m_BackgroundGradientColors;
					gs.FillPath(fillBrush, graphicsPath);

					if (cellState.HasFlag(DataGridViewElementStates.Selected))
					{
						borderPen.Color = m_HighlightedBorderColor;
					}
					else
					{
						borderPen.Color = m_BorderColor;
					}

					gs.DrawPath(borderPen, graphicsPath);
				}
			}

			gs.Restore(graphicsState);
		}

		internal struct Params
		{
			private bool m_IsChecked;
			private Color m_ForegroundColor;

			public bool IsChecked
			{
				get
				{
					return m_IsChecked;
				}
			}

			public Color ForegroundColor
			{
				get
				{
					return m_ForegroundColor;
				}
			}

			public Params(bool isChecked, Color foreground)
			{
				m_IsChecked = isChecked;
				m_ForegroundColor = foreground;
			}
		}
	}

	internal sealed class CheckBoxHeaderCell : PaintedHeaderCell
	{
		private const int PADDING = 4;
		private const int SIZE = 14;
		private const float FACE = 2.0f;
		private const float RADIUS = 0.15f;
		private const float SQUARE = 0.3f;

		private CheckState m_CheckBoxState = CheckState.Unchecked;
		private bool m_IsGrayedOut = false;

		private Color[] m_BackgroundGradientColors = new Color[]
		{
			Color.FromArgb(255, 240, 240, 240),
			Color.FromArgb(255, 255, 255, 255)
		};
		private Color[] m_ForegroundOverlayGradientColors = new Color[]
		{
			Color.FromArgb(20, 255, 255, 255),
			Color.FromArgb(20, 150, 150, 150)
		};
		private Color[] m_IndeterminateSquareOverlayGradientColors = new Color[]
		{
			Color.FromArgb(20, 255, 255, 255),
			Color.FromArgb(0, 255, 255, 255)
		};
		private Color m_BorderColor = Color.FromArgb(255, 180, 180, 180);
		private Color m_ForegroundColor = Color.FromArgb(255, 60, 60, 60);
		private Color m_TickShadowColor = Color.FromArgb(20, 0, 0, 0);
		private Color m_TickColor = Color.FromArgb(255, 255, 255, 255);
		private Color m_GrayedOutColor = Color.FromArgb(160, 255, 255, 255);

		public CheckState CheckBoxState
		{
			get
			{
				return m_CheckBoxState;
			}
			set
			{
				// Rejects casts such as (CheckState)5 that are not named members, so painting only
				// sees the three defined states.
				if (!Enum.IsDefined(typeof(CheckState), value))
				{
					throw new InvalidEnumArgumentException("value", (int)value, typeof(CheckState));
				}

				m_CheckBoxState = value;
			}
		}

		public bool IsGrayedOut
		{
			get
			{
				return m_IsGrayedOut;
			}
			set
			{
				m_IsGrayedOut = value;
			}
		}

		public CheckBoxHeaderCell()
		{
			this.ValueType = typeof(CheckState);
		}

		protected override Size GetPreferredSize(Graphics gs, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize)
		{
			var dpi = new PointF(gs.DpiX / 96.0f, gs.DpiY / 96.0f);
			int margin = 2 * PADDING + SIZE;

			// Unlike the row cell, the header's preferred size leaves out the style padding.
			return new Size((int)(dpi.X * margin), (int)(dpi.Y * margin));
		}

		protected override void PaintContent(Graphics gs, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
			DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
			DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
			DataGridViewPaintParts paintParts)
		{
			var graphicsState = gs.Save();

			gs.SmoothingMode = SmoothingMode.HighQuality;
			gs.TranslateTransform(cellBounds.Left, cellBounds.Top);

			var dpi = new PointF(gs.DpiX / 96.0f, gs.DpiY / 96.0f);
			int offset_x = (int)(dpi.X * PADDING);
			int offset_y = (int)(dpi.Y * PADDING);
			var rect = new Rectangle(offset_x, offset_y, (int)(dpi.X * SIZE), (int)(dpi.Y * SIZE));
			// When the header is taller than the padded box, the box moves down to be vertically
			// centred. For example, a 30-pixel header at 96 DPI gives floor(16 / 2) = 8, which is
			// above the padding of 4, so Y becomes 8; a shorter header keeps Y at the padding.
			int fallback_y = (int)Math.Floor((cellBounds.Height - (dpi.Y * SIZE)) / 2.0f);
			rect.Y = Math.Max(rect.Y, fallback_y);
			var graphicsPath = new GraphicsPath(FillMode.Winding);
			var radius = FACE * RADIUS * Math.Min(rect.Width, rect.Height);

			graphicsPath.AddArc(rect.Right - radius, rect.Top, radius, radius, 270, 90);
			graphicsPath.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
			graphicsPath.AddArc(rect.Left, rect.Bottom - radius, radius, radius, 90, 90);
			graphicsPath.AddArc(rect.Left, rect.Top, radius, radius, 180, 90);
			graphicsPath.CloseFigure();

			var points = new PointF[]
			{
				new PointF(rect.X + 0.25f * rect.Width, rect.Y + 0.55f * rect.Height),
				new PointF(rect.X + 0.4f * rect.Width, rect.Y + 0.7f * rect.Height),
				new PointF(rect.X + 0.75f * rect.Width, rect.Y + 0.35f * rect.Height)
			};
			// The indeterminate mark is an inner square inset by 30 percent of the box on each
			// side; a 14-pixel box gives an inset of 4 and a 6 by 6 square.
			var margin = new Point((int)Math.Floor(SQUARE * rect.Width), (int)Math.Floor(SQUARE * rect.Height));
			var indeterminate = new Rectangle(rect.X + margin.X, rect.Y + margin.Y, rect.Width - 2 * margin.X, rect.Height - 2 * margin.Y);

			using (var fillBrush = new LinearGradientBrush(graphicsPath.GetBounds(), Color.Empty, Color.Empty, LinearGradientMode.Vertical))
			using (var backgroundBrush = new SolidBrush(Color.Empty))
			using (var borderPen = new Pen(Color.Empty))
			{
				// The header's look follows CheckBoxState and IsGrayedOut; the value argument is
				// not read.
				if (CheckBoxState == CheckState.Checked)
				{
					backgroundBrush.Color = m_ForegroundColor;
					gs.FillPath(backgroundBrush, graphicsPath);

					fillBrush.LinearColors = m_ForegroundOverlayGradientColors;
					gs.FillPath(fillBrush, graphicsPath);

					borderPen.Color = m_ForegroundColor;
					gs.DrawPath(borderPen, graphicsPath);

					borderPen.LineJoin = LineJoin.Miter;
					borderPen.StartCap = LineCap.Square;
					borderPen.EndCap = LineCap.Square;

					borderPen.Color = m_TickShadowColor;
					borderPen.Width = 2 * dpi.X * 2;
					gs.DrawLines(borderPen, points);

					borderPen.Color = m_TickColor;
					borderPen.Width = dpi.X * 2;
					gs.DrawLines(borderPen, points);
				}
				else
				{
					fillBrush.LinearColors = m_BackgroundGradientColors;
					gs.FillPath(fillBrush, graphicsPath);

					borderPen.Color = m_BorderColor;
					gs.DrawPath(borderPen, graphicsPath);

					if (CheckBoxState == CheckState.Indeterminate)
					{
						var defaultSmoothingMode = gs.SmoothingMode;

						// Anti-aliasing is turned off for the square so its edges fall on whole
						// pixels, then restored for the drawing that follows.
						gs.SmoothingMode = SmoothingMode.Default;

						backgroundBrush.Color = m_ForegroundColor;
						gs.FillRectangle(backgroundBrush, indeterminate);

						fillBrush.LinearColors = m_IndeterminateSquareOverlayGradientColors;
						gs.FillRectangle(fillBrush, indeterminate);

						borderPen.Color = m_ForegroundColor;
						gs.DrawRectangle(borderPen, indeterminate);

						gs.SmoothingMode = defaultSmoothingMode;
					}
				}

				// Greying out washes the whole cell, not just the box, with translucent white on
				// top of whichever state was drawn.
				if (IsGrayedOut)
				{
					backgroundBrush.Color = m_GrayedOutColor;
					gs.FillRectangle(backgroundBrush, new Rectangle(Point.Empty, cellBounds.Size));
				}
			}

			gs.Restore(graphicsState);
		}
	}
}
