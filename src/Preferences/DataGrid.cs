using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace NetSpot.Preferences
{
	/// <summary>
	/// An rational extension of <em>DataGridView</em>.
	/// <para>The <see cref="DataGridViewColumn.MinimumWidth"/> of each column will be reset on <see cref="ScaleControl"/>.</para>
	/// </summary>
	public class DataGrid : DataGridView
	{
		/// <summary>
		/// These widths are at scale 1 and are multiplied in ScaleControl, truncating toward zero.
		/// At a factor of 1.5, 7 becomes 10 and 5 becomes 7.
		/// </summary>
		private const int BASE_DIVIDER_WIDTH = 7;
		private const int BASE_VISIBLE_DIVIDER_WIDTH = 5;

		private const string DEFAULT_PLACEHOLDER = "No rows";

		#region Fields

		private SizeF m_DpiScale;

		private int m_DividerWidth;
		private int m_VisibleDividerWidth;

		/// <summary>
		/// These are the designer's minimum widths, captured once. Rescaling always multiplies
		/// these base values, so repeated scaling never compounds: a base of 40 gives 60 at 1.5 and
		/// 80 at 2.0.
		/// </summary>
		private List<int> m_ColumnMinWidthList;

		private Color m_PlaceholderColor;
		private Font m_PlaceholderFont;
		private string m_Placeholder;

		private bool m_IsDividerHovered;
		private bool m_IsDividerCaptured;
		private int m_CapturedDividerPosition;
		private int m_CapturedColumnIndex;
		private Point m_CursorPosition;

		/// <summary>
		/// This flag is true until the first ScaleControl call has captured the base minimum
		/// widths.
		/// </summary>
		private bool m_Once;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the color of the placeholder font.
		/// </summary>
		/// <value>
		/// The color of the placeholder font.
		/// </value>
		[Category("Appearance")]
		public Color PlaceholderColor
		{
			get
			{
				return m_PlaceholderColor;
			}
			set
			{
				if (m_PlaceholderColor != value)
				{
					m_PlaceholderColor = value;

					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the placeholder font.
		/// </summary>
		/// <value>
		/// The placeholder font.
		/// </value>
		/// <exception cref="ArgumentNullException">If value is null.</exception>
		[Category("Appearance")]
		public Font PlaceholderFont
		{
			get
			{
				return m_PlaceholderFont;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value", "The value of the parameter is null.");
				}

				if (m_PlaceholderFont != value)
				{
					m_PlaceholderFont = value;

					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets the placeholder.
		/// </summary>
		/// <value>
		/// The placeholder.
		/// </value>
		[Category("Data")]
		[DefaultValue(DEFAULT_PLACEHOLDER)]
		public string Placeholder
		{
			get
			{
				return m_Placeholder;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value", "The value of the parameter is null.");
				}

				if (m_Placeholder != value)
				{
					m_Placeholder = value;

					Invalidate();
				}
			}
		}

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="DataGrid"/> class.
		/// </summary>
		public DataGrid()
		{
			m_DpiScale = SizeF.Empty;

			m_DividerWidth = BASE_DIVIDER_WIDTH;
			m_VisibleDividerWidth = BASE_VISIBLE_DIVIDER_WIDTH;

			m_ColumnMinWidthList = new List<int>();

			m_PlaceholderColor = Color.LightGray;
			m_PlaceholderFont = SystemFonts.DefaultFont;
			m_Placeholder = DEFAULT_PLACEHOLDER;

			m_IsDividerHovered = false;
			m_IsDividerCaptured = false;
			m_CapturedDividerPosition = 0;
			m_CapturedColumnIndex = -1;
			m_CursorPosition = Point.Empty;

			m_Once = true;

			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		#region Overrides

		/// <summary>
		/// Scales the control and its children.
		/// </summary>
		/// <param name="factor">The factor by which the height and width of the control will be scaled.</param>
		/// <param name="specified">A <see cref="T:System.Windows.Forms.BoundsSpecified"/> value that specifies the bounds of the control to use when defining its size and position.</param>
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			// A call with the same factor as the last one is ignored, so the widths are not scaled
			// twice.
			if (factor != m_DpiScale)
			{
				base.ScaleControl(factor, specified);

				// Save the scale and scale the dependable fields
				m_DpiScale = factor;

				m_DividerWidth = (int)(factor.Width * BASE_DIVIDER_WIDTH);
				m_VisibleDividerWidth = (int)(factor.Width * BASE_VISIBLE_DIVIDER_WIDTH);

				for (int i = 0; i < Columns.Count; ++i)
				{
					// The list is filled only on the first call and is indexed by column position,
					// so the columns must already exist by then.
					if (m_Once)
					{
						m_ColumnMinWidthList.Add(Columns[i].MinimumWidth);
					}

					Columns[i].MinimumWidth = (int)(factor.Width * m_ColumnMinWidthList[i]);
				}

				m_Once = false;
			}
		}

		/// <summary>
		/// Handles event <em>Paint</em>.
		/// </summary>
		/// <param name="args">The parameters of the event.</param>
		protected override void OnPaint(PaintEventArgs args)
		{
			base.OnPaint(args);

			Graphics g = args.Graphics;
			Rectangle rect;

			// Placeholder
			if (RowCount == 0)
			{
				using (Brush brush = new SolidBrush(m_PlaceholderColor))
				{
					using (StringFormat sf = new StringFormat())
					{
						sf.Alignment = StringAlignment.Center;
						sf.LineAlignment = StringAlignment.Center;

						g.DrawString(m_Placeholder, m_PlaceholderFont, brush, ClientRectangle, sf);
					}
				}
			}

			// Divider
			if (m_IsDividerCaptured)
			{
				using (Brush brush = new HatchBrush(HatchStyle.Percent50, Color.DarkGray, Color.Transparent))
				{
					// The hatched bar is centred on the divider. With width 5 at x = 200, it
					// covers x = 198 to 202.
					rect = new Rectangle(m_CapturedDividerPosition - m_VisibleDividerWidth / 2, DisplayRectangle.Top, m_VisibleDividerWidth, DisplayRectangle.Height);

					g.FillRectangle(brush, rect);
				}
			}
		}

		/// <summary>
		/// Handles event <em>MouseDown</em>.
		/// </summary>
		/// <param name="args">The parameters of the event.</param>
		protected override void OnMouseDown(MouseEventArgs args)
		{
			base.OnMouseDown(args);

			// A drag only starts when the last mouse move found a divider under the cursor.
			if (args.Button == MouseButtons.Left && m_IsDividerHovered && !m_IsDividerCaptured)
			{
				m_IsDividerCaptured = true;

				// The cursor snaps to the exact divider, so the drag distance is measured from the
				// divider rather than from wherever the click landed in the hot zone.
				m_CursorPosition = new Point(m_CapturedDividerPosition, args.Y);

				Capture = true;

				Cursor = Cursors.SizeWE;
				Cursor.Position = PointToScreen(m_CursorPosition);

				Invalidate();
			}
		}

		/// <summary>
		/// Handles event <em>MouseUp</em>.
		/// </summary>
		/// <param name="args">The parameters of the event.</param>
		protected override void OnMouseUp(MouseEventArgs args)
		{
			base.OnMouseUp(args);

			if (args.Button == MouseButtons.Left && m_IsDividerCaptured)
			{
				DataGridViewColumn column = Columns[m_CapturedColumnIndex];

				int minWidth = column.MinimumWidth;

				// The requested width is the current width plus the horizontal drag distance.
				int maxWidth = column.Width + (args.X - m_CursorPosition.X);

				int baseWidth = column.Width;
				foreach (DataGridViewColumn c in Columns)
				{
					if (column.DisplayIndex < c.DisplayIndex)
					{
						// The column can grow only by the slack of the columns displayed after it.
						// With a width of 100 and followers at 80 (min 50) and 60 (min 60), the
						// cap is 130.
						baseWidth += c.Width - c.MinimumWidth;
					}
				}

				// When the minimum exceeds the cap, Math.Max lets the minimum win.
				column.Width = Math.Max(minWidth, Math.Min(maxWidth, baseWidth));

				m_IsDividerCaptured = false;

				m_CursorPosition = Point.Empty;

				Capture = false;

				Cursor = Cursors.Default;

				Invalidate();
			}
		}

		/// <summary>
		/// Handles event <em>MouseMove</em>.
		/// </summary>
		/// <param name="args">The parameters of the event.</param>
		protected override void OnMouseMove(MouseEventArgs args)
		{
			base.OnMouseMove(args);

			HitTestInfo hti;
			DataGridViewColumn column;

			if (m_IsDividerCaptured)
			{
				column = Columns[m_CapturedColumnIndex];

				// The preview bar uses the same limits as the final resize. It can go left until
				// the column reaches its minimum, and right by the followers' slack.
				int minimum = m_CursorPosition.X - (column.Width - column.MinimumWidth);
				int maximum = m_CursorPosition.X;
				foreach (DataGridViewColumn c in Columns)
				{
					if (column.DisplayIndex < c.DisplayIndex)
					{
						maximum += c.Width - c.MinimumWidth;
					}
				}

				m_CapturedDividerPosition = Math.Max(minimum, Math.Min(args.X, maximum));

				Invalidate();
			}
			else
			{
				int index = -1, position = 0;
				bool isHovered = false;

				hti = HitTest(args.X, args.Y);
				if (hti.Type == DataGridViewHitTestType.ColumnHeader)
				{
					column = Columns[hti.ColumnIndex];

					// The hot zone is m_DividerWidth pixels inside each header edge. The left edge
					// of the first displayed column and the right edge of the last have no
					// divider.
					if (Columns.GetPreviousColumn(column, DataGridViewElementStates.Visible, DataGridViewElementStates.None) != null && args.X - hti.ColumnX < m_DividerWidth)
					{
						// A left-edge hit resizes the column displayed just before this one.
						index = Columns.GetPreviousColumn(column, DataGridViewElementStates.Visible, DataGridViewElementStates.None).Index;
						position = hti.ColumnX;
						isHovered = true;
					}
					else if (column.DisplayIndex != Columns.Count - 1 && hti.ColumnX + column.Width - args.X < m_DividerWidth)
					{
						index = column.Index;
						position = hti.ColumnX + column.Width;
						isHovered = true;
					}
				}

				// An index of -1 and a position of 0 mean no divider is hovered.
				m_CapturedColumnIndex = index;
				m_CapturedDividerPosition = position;
				m_IsDividerHovered = isHovered;

				Cursor = isHovered ? Cursors.SizeWE : Cursors.Default;
			}
		}

		#endregion
	}
}
