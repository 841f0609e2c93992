/*
 * Owner-drawn flat button that picks its background from its state: disabled first, then pressed,
 * then hovered, else BackColor. The mouse enter, leave, down and up handlers set two flags and
 * invalidate, so OnPaint redraws with the new state. FormDialogResult passes straight through to
 * the base DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.Survey.Specialized
{
	/// <summary>
	/// Flat dialog button: paints its own state colors and, when clicked, closes its form with FormDialogResult.
	/// </summary>
	public class Button : System.Windows.Forms.Button
	{
		private bool m_IsMouseOver;
		private bool m_IsPressed;

		public Button()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public Color DisabledColor { get; set; }
		public Color FocusedColor { get; set; }
		public Color MouseOverColor { get; set; }
		public Color PressedColor { get; set; }

		/// <summary>
		/// The result given to the owning form on click (the form has no Accept/Cancel button).
		/// </summary>
		public DialogResult FormDialogResult
		{
			get { return DialogResult; }
			set { DialogResult = value; }
		}

		protected override void OnMouseEnter(EventArgs args)
		{
			m_IsMouseOver = true;
			Invalidate();
			base.OnMouseEnter(args);
		}

		protected override void OnMouseLeave(EventArgs args)
		{
			m_IsMouseOver = false;
			Invalidate();
			base.OnMouseLeave(args);
		}

		protected override void OnMouseDown(MouseEventArgs args)
		{
			// Only a left press shows the pressed color; a right or middle press clears the flag.
			m_IsPressed = args.Button == MouseButtons.Left;
			Invalidate();
			base.OnMouseDown(args);
		}

		protected override void OnMouseUp(MouseEventArgs args)
		{
			m_IsPressed = false;
			Invalidate();
			base.OnMouseUp(args);
		}

		protected override void OnPaint(PaintEventArgs args)
		{
			// Disabled wins over pressed, and pressed over hover, so a disabled button under the
			// mouse still paints DisabledColor.
			Color back = !Enabled ? DisabledColor : m_IsPressed ? PressedColor : m_IsMouseOver ? MouseOverColor : BackColor;
			args.Graphics.Clear(back);
			if (Focused) {
				using (Pen pen = new Pen(FocusedColor, 2)) {
					// A 2-pixel pen centered on a rectangle inset by 1 keeps the focus outline
					// inside the client area.
					args.Graphics.DrawRectangle(pen, 1, 1, Width - 2, Height - 2);
				}
			}
			TextRenderer.DrawText(args.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}
}
