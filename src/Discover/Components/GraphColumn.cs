/*
 * Fills each grid cell with a small area chart built from its Params list of points. PaintContent
 * clips to an inset rectangle and turns the points into a closed path with GetSmoothPath. It then
 * fills and outlines the area under the curve: normally with a vertical green-to-orange-to-red
 * gradient, or with flat translucent white when the row is selected. Point coordinates are
 * fractions of the cell: X is mirrored, so 0 lands on the right edge, and a Y of 0 sits on the
 * bottom.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NetSpot.Discover.Components
{
	internal sealed class GraphColumn : DataGridViewColumn
	{
		public GraphColumn()
		{
			this.CellTemplate = new GraphCell();
		}
	}

	internal sealed class GraphCell : PaintedCell
	{
		private float[] m_GradientPositions = new float[] { 0, 0.3f, 0.6f, 0.9f, 1 };
		private Color[] m_ForegroundGradientColors = new Color[]
		{
			Color.FromArgb(150, 0, 180, 0),
			Color.FromArgb(150, 0, 180, 0),
			Color.FromArgb(150, 255, 165, 0),
			Color.FromArgb(150, 255, 0, 0),
			Color.FromArgb(150, 255, 0, 0)
		};
		private Color[] m_BorderGradientColors = new Color[]
		{
			Color.FromArgb(255, 0, 180, 0),
			Color.FromArgb(255, 0, 180, 0),
			Color.FromArgb(255, 255, 165, 0),
			Color.FromArgb(255, 255, 0, 0),
			Color.FromArgb(255, 255, 0, 0)
		};
		private Color m_HighlightedForegroundColor = Color.FromArgb(150, 255, 255, 255);
		private Color m_HighlightedBorderColor = Color.FromArgb(255, 255, 255, 255);

		public GraphCell()
		{
			this.ValueType = typeof(Params);
		}

		/// <summary>
		/// Each point after the first adds one cubic Bezier segment of three path points, and two
		/// closing lines follow, so the arrays hold 3 * Length entries. An empty array would give
		/// negative closing indices, so at least one point is needed.
		/// </summary>
		private GraphicsPath GetSmoothPath(Rectangle rect, PointF[] points)
		{
			int n = points.Length * 3;
			var p = new Point[n];
			var type = new byte[n];

			for (int q = 0; q < points.Length; q++)
			{
				if (q == 0)
				{
					var point = points[q];
					p[q] = new Point(rect.Width - (int)(point.X * rect.Width), rect.Height - (int)(point.Y * (rect.Height - 1)));
					type[q] = (byte)PathPointType.Start;
				}
				else
				{
					var point = points[q];
					var previous = points[q - 1];
					// Both control points sit halfway between the two X positions, the first at
					// the previous height and the second at the new one, which makes the tangent
					// flat at every data point. With width 100, height 40 and points (0, 0) then
					// (0.5, 1): start (100, 40), controls (75, 40) and (75, 1), end (50, 1).
					p[3 * q - 2] = new Point(rect.Width - (int)((point.X + previous.X) / 2.0f * rect.Width), rect.Height - (int)(previous.Y * (rect.Height - 1)));
					type[3 * q - 2] = (byte)PathPointType.Bezier3;
					p[3 * q - 1] = new Point(rect.Width - (int)((point.X + previous.X) / 2.0f * rect.Width), rect.Height - (int)(point.Y * (rect.Height - 1)));
					type[3 * q - 1] = (byte)PathPointType.Bezier3;
					p[3 * q] = new Point(rect.Width - (int)(point.X * rect.Width), rect.Height - (int)(point.Y * (rect.Height - 1)));
					type[3 * q] = (byte)PathPointType.Bezier3;
				}
			}

			// The path drops to the bottom-left, runs to the bottom-right, then closes, so the
			// filled region is the area under the curve.
			p[3 * (points.Length - 1) + 1] = new Point(0, rect.Height);
			type[3 * (points.Length - 1) + 1] = (byte)PathPointType.Line;

			p[3 * (points.Length - 1) + 2] = new Point(rect.Width, rect.Height);
			type[3 * (points.Length - 1) + 2] = (byte)(PathPointType.Line | PathPointType.CloseSubpath);

			return new GraphicsPath(p, type);
		}

		/// <summary>
		/// This is the straight-line form of the same shape; here Y scales by the full height
		/// rather than height - 1.
		/// </summary>
		private GraphicsPath GetPath(Rectangle rect, PointF[] points)
		{
			int n = points.Length + 2;
			var p = new Point[n];

			PointF point;
			var type = new byte[n];

			for (int j = 0; j < points.Length; j++)
			{
				point = points[j];
				p[j] = new Point(rect.Width - (int)(point.X * rect.Width), rect.Height - (int)(point.Y * rect.Height));
				type[j] = (byte)(j == 0 ? PathPointType.Start : PathPointType.Line);
			}

			p[points.Length] = new Point(0, rect.Height);
			type[points.Length] = (byte)PathPointType.Line;
			p[points.Length + 1] = new Point(rect.Width, rect.Height);
			type[points.Length + 1] = (byte)(PathPointType.Line | PathPointType.CloseSubpath);
			return new GraphicsPath(p, type);
		}

		protected override void PaintContent(Graphics gs, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
			DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
			DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle,
			DataGridViewPaintParts paintParts)
		{
			var graphicsState = gs.Save();

			gs.SmoothingMode = SmoothingMode.HighQuality;
			gs.TranslateTransform(cellBounds.Left, cellBounds.Top);

			// Cell clipping rectangle.
			var rect = new Rectangle(1, 1, cellBounds.Width - 3, cellBounds.Height - 2);
			gs.SetClip(rect);

			var graphicsPath = GetSmoothPath(rect, ((Params)value).Points);

			// The brush's position 0 is at the top and 1 at the bottom, so points near the top
			// fall in green and the baseline in red.
			using (var fillBrush = new LinearGradientBrush(rect, Color.Empty, Color.Empty, LinearGradientMode.Vertical))
			using (var foregroundBrush = new SolidBrush(Color.Empty))
			using (var borderPen = new Pen(Color.Empty))
			{
				var colorBlend = new ColorBlend();

				colorBlend.Positions = m_GradientPositions;
				borderPen.LineJoin = LineJoin.Round;
				borderPen.StartCap = LineCap.Round;
				borderPen.EndCap = LineCap.Round;

				if (cellState.HasFlag(DataGridViewElementStates.Selected))
				{
					foregroundBrush.Color = m_HighlightedForegroundColor;
					gs.FillPath(foregroundBrush, graphicsPath);

					borderPen.Color = m_HighlightedBorderColor;
					gs.DrawPath(borderPen, graphicsPath);
				}
				else
				{
					colorBlend.Colors = m_ForegroundGradientColors;
					fillBrush.InterpolationColors = colorBlend;
					gs.FillPath(fillBrush, graphicsPath);

					// One brush serves both passes: the fill is drawn before its colours switch to
					// the opaque border set and it is handed to the pen.
					colorBlend.Colors = m_BorderGradientColors;
					fillBrush.InterpolationColors = colorBlend;
					borderPen.Brush = fillBrush;
					gs.DrawPath(borderPen, graphicsPath);
				}
			}

			gs.Restore(graphicsState);
		}

		internal struct Params
		{
			private PointF[] m_Points;

			public PointF[] Points
			{
				get
				{
					return m_Points;
				}
			}

			public Params(IList<PointF> points)
			{
				if (points == null)
				{
					throw new ArgumentNullException("points", "The value of the parameter is null.");
				}

				// Copies the points into a new array, so later changes to the caller's list do not
				// alter the stored points.
				m_Points = new PointF[points.Count];
				points.CopyTo(m_Points, 0);
			}
		}
	}
}
