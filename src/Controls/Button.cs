/*
 * Paints a flat button entirely by itself. OnPaint asks GetColors for the colours of the present
 * state, lays out an optional image and text inside the padding, and draws a small triangle when
 * the arrow is shown. The mouse handlers keep IsMouseOver and IsMouseDown current and invalidate,
 * so every state change repaints. GetPreferredSize measures the same image, text, gap and arrow
 * that OnPaint uses, so auto-sizing matches the drawn layout. Subclasses change the image,
 * colours, font and border through the virtual members.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.Controls
{
	/// <summary>
	/// A flat button that paints itself in the colours set for each state (a state colour left
	/// transparent falls back to the normal one), with an optional DPI-aware picture, a drop-down
	/// arrow and a menu shown on click.
	/// </summary>
	public class Button : System.Windows.Forms.Button
	{
		/// <summary>
		/// A state colour whose alpha is 0, such as the default Color.Empty, counts as unset: Pick
		/// then keeps the normal colour.
		/// </summary>
		public Color BackColorOnDisabled { get; set; }
		public Color BackColorOnFocus { get; set; }
		public Color BackColorOnMouseDown { get; set; }
		public Color BackColorOnMouseHover { get; set; }
		public Color BorderColor { get; set; }
		public Color BorderColorOnDisabled { get; set; }
		public Color BorderColorOnFocus { get; set; }
		/// <summary>
		/// Used instead of BorderColorOnFocus when the button is focused and ShowFocusCues is true.
		/// </summary>
		public Color BorderColorOnFocusCues { get; set; }
		public Color BorderColorOnMouseDown { get; set; }
		public Color BorderColorOnMouseHover { get; set; }
		public Color ForeColorOnDisabled { get; set; }
		public Color ForeColorOnFocus { get; set; }
		public Color ForeColorOnMouseDown { get; set; }
		public Color ForeColorOnMouseHover { get; set; }

		public ContextMenuStrip Menu { get; set; }
		public bool IsMenuShowingOnClick { get; set; }
		public bool IsMenuRtl { get; set; }
		public bool IsArrowVisible { get; set; }
		public bool IsUnderlinedOnHover { get; set; }
		/// <summary>
		/// Gap in pixels between image and text, added only when both are present.
		/// </summary>
		public int PictureTextSpace { get; set; }

		public Picture Picture
		{
			get
			{
				return m_Picture;
			}

			set
			{
				m_Picture = value;
				Invalidate();
			}
		}

		protected bool IsMouseOver { get; private set; }
		protected bool IsMouseDown { get; private set; }

		public Button()
		{
			// UserPaint hands all drawing to OnPaint, and double buffering avoids flicker on the
			// frequent repaints caused by mouse state changes.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
		}

		protected override void OnClick(EventArgs e)
		{
			// The menu opens before the Click event is raised to handlers.
			if (IsMenuShowingOnClick)
			{
				ShowMenu();
			}
			base.OnClick(e);
		}

		/// <summary>
		/// Opens Menu under the button, left-aligned, or right-aligned when IsMenuRtl.
		/// </summary>
		protected void ShowMenu()
		{
			if (Menu != null)
			{
				if (IsMenuRtl)
				{
					// Anchored at the bottom-right corner and opening below-left, so the menu's
					// right edge lines up with the button's right edge.
					Menu.Show(this, new Point(Width, Height), ToolStripDropDownDirection.BelowLeft);
				}
				else
				{
					Menu.Show(this, new Point(0, Height), ToolStripDropDownDirection.BelowRight);
				}
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			IsMouseOver = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			IsMouseOver = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Only the left button gives the pressed look; a press with any other button clears
			// it.
			IsMouseDown = (e.Button == MouseButtons.Left);
			Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			IsMouseDown = false;
			Invalidate();
			base.OnMouseUp(e);
		}

		/// <summary>
		/// The image to show now and its size on screen; null for none.
		/// </summary>
		protected virtual Image GetImage(out Size size)
		{
			return GetImage(Picture, out size);
		}

		protected static Image GetImage(Picture picture, out Size size)
		{
			var image = picture == null ? null : picture.Image;
			size = image == null ? Size.Empty : picture.Size;
			return image;
		}

		protected virtual Font CurrentFont
		{
			get
			{
				if (IsUnderlinedOnHover && IsMouseOver && Enabled)
				{
					// The underlined font is rebuilt only when Font is a different object from the
					// one it was last built from.
					if (m_HoverFontBase != Font)
					{
						m_HoverFontBase = Font;
						m_HoverFont = new Font(Font, Font.Style | FontStyle.Underline);
					}
					return m_HoverFont;
				}
				return Font;
			}
		}

		/// <summary>
		/// Subclasses can return false to drop the border while still filling the background.
		/// </summary>
		protected virtual bool IsBordered
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Colours for the present state, in this order: disabled, pressed, hovered, focused, normal.
		/// </summary>
		protected virtual void GetColors(out Color back, out Color border, out Color fore)
		{
			back = BackColor;
			border = BorderColor;
			fore = ForeColor;
			// Only the first matching state applies, so a disabled button never shows its hover or
			// pressed colours.
			if (!Enabled)
			{
				Pick(ref back, ref border, ref fore, BackColorOnDisabled, BorderColorOnDisabled, ForeColorOnDisabled);
			}
			else if (IsMouseDown)
			{
				Pick(ref back, ref border, ref fore, BackColorOnMouseDown, BorderColorOnMouseDown, ForeColorOnMouseDown);
			}
			else if (IsMouseOver)
			{
				Pick(ref back, ref border, ref fore, BackColorOnMouseHover, BorderColorOnMouseHover, ForeColorOnMouseHover);
			}
			else if (Focused)
			{
				Pick(ref back, ref border, ref fore, BackColorOnFocus, ShowFocusCues ? BorderColorOnFocusCues : BorderColorOnFocus, ForeColorOnFocus);
			}
		}

		/// <summary>
		/// For example, a hover back colour of Color.Empty leaves the normal BackColor in place,
		/// while its border colour may still be replaced.
		/// </summary>
		protected static void Pick(ref Color back, ref Color border, ref Color fore, Color newBack, Color newBorder, Color newFore)
		{
			if (newBack.A != 0) back = newBack;
			if (newBorder.A != 0) border = newBorder;
			if (newFore.A != 0) fore = newFore;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Color back, border, fore;
			GetColors(out back, out border, out fore);
			var g = e.Graphics;
			if (back.A != 0)
			{
				using (var brush = new SolidBrush(back))
				{
					g.FillRectangle(brush, ClientRectangle);
				}
			}
			if (IsBordered && border.A != 0)
			{
				using (var pen = new Pen(border))
				{
					g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
				}
			}

			// The content area lies inside Padding and the one-pixel border on each side, hence
			// the +1 offsets and the -2 sizes.
			var area = new Rectangle(Padding.Left + 1, Padding.Top + 1, Width - Padding.Horizontal - 2, Height - Padding.Vertical - 2);
			if (IsArrowVisible)
			{
				// The arrow takes ArrowWidth from the right of the area. The triangle is 7 pixels
				// wide and 4 tall, starts 2 pixels past the area and is centred vertically.
				area.Width -= ArrowWidth;
				var x = area.Right + 2;
				var y = area.Y + area.Height / 2 - 2;
				using (var brush = new SolidBrush(fore))
				{
					g.FillPolygon(brush, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
				}
			}

			Size imageSize;
			var image = GetImage(out imageSize);
			var font = CurrentFont;
			var flags = TextFlags;
			var textSize = String.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(g, Text, font, Size.Empty, flags);
			// For example, a 16-pixel image, PictureTextSpace of 4 and 50-pixel text give a
			// content width of 70, which is cut to the area width if that is smaller.
			var space = (image != null && textSize.Width != 0) ? PictureTextSpace : 0;
			var width = Math.Min(area.Width, imageSize.Width + space + textSize.Width);
			var left = area.X;
			// Only the horizontal part of TextAlign matters here, and any left alignment keeps the
			// content at the area's left edge.
			if (IsAlignedTo(TextAlign, ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter))
			{
				left += (area.Width - width) / 2;
			}
			else if (IsAlignedTo(TextAlign, ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight))
			{
				left += area.Width - width;
			}

			var textLeft = left;
			var imageLeft = left;
			// With TextBeforeImage the image goes to the right end of the content; every other
			// relation puts the image first and the text after it.
			if (TextImageRelation == TextImageRelation.TextBeforeImage)
			{
				imageLeft = left + width - imageSize.Width;
			}
			else
			{
				textLeft = left + imageSize.Width + space;
			}
			if (image != null)
			{
				g.DrawImage(image, new Rectangle(imageLeft, area.Y + (area.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height));
			}
			if (textSize.Width != 0)
			{
				// The text gets whatever content width remains after the image and the gap, never
				// less than zero. It is drawn from the left of that box and centred vertically.
				var textRect = new Rectangle(textLeft, area.Y, Math.Max(0, width - imageSize.Width - space), area.Height);
				TextRenderer.DrawText(g, Text, font, textRect, fore, flags | TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			}
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			Size imageSize;
			GetImage(out imageSize);
			var textSize = String.IsNullOrEmpty(Text) ? Size.Empty : TextRenderer.MeasureText(Text, CurrentFont, Size.Empty, TextFlags);
			var space = (imageSize.Width != 0 && textSize.Width != 0) ? PictureTextSpace : 0;
			// Adds the 2 border pixels, the padding and the arrow width exactly as OnPaint
			// subtracts them, and never returns less than MinimumSize.
			return new Size(
				Math.Max(MinimumSize.Width, imageSize.Width + space + textSize.Width + Padding.Horizontal + 2 + (IsArrowVisible ? ArrowWidth : 0)),
				Math.Max(MinimumSize.Height, Math.Max(imageSize.Height, textSize.Height) + Padding.Vertical + 2));
		}

		private TextFormatFlags TextFlags
		{
			get
			{
				// With UseMnemonic off, ampersands are drawn as they are. With it on and keyboard
				// cues off, the mnemonic underline is hidden.
				var flags = TextFormatFlags.SingleLine;
				if (!UseMnemonic) flags |= TextFormatFlags.NoPrefix;
				else if (!ShowKeyboardCues) flags |= TextFormatFlags.HidePrefix;
				if (AutoEllipsis) flags |= TextFormatFlags.EndEllipsis;
				return flags;
			}
		}

		/// <summary>
		/// True if value shares any bit with mask, so one test covers the top, middle and bottom
		/// variants of a column.
		/// </summary>
		private static bool IsAlignedTo(ContentAlignment value, ContentAlignment mask)
		{
			return (value & mask) != 0;
		}

		/// <summary>
		/// Horizontal room kept for the drop-down arrow, both when painting and when measuring.
		/// </summary>
		private const int ArrowWidth = 12;
		private Picture m_Picture;
		private Font m_HoverFont;
		private Font m_HoverFontBase;
	}
}
