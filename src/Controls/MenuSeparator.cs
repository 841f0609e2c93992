using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.Controls
{
	/// <summary>
	/// A menu separator drawn as a one-pixel line in ForeColor on BackColor, inset by Padding.
	/// </summary>
	public class MenuSeparator : ToolStripSeparator
	{
		public override Size GetPreferredSize(Size constrainingSize)
		{
			return new Size(base.GetPreferredSize(constrainingSize).Width, Padding.Vertical + 1);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			using (var brush = new SolidBrush(BackColor))
			{
				e.Graphics.FillRectangle(brush, 0, 0, Width, Height);
			}
			using (var pen = new Pen(ForeColor))
			{
				e.Graphics.DrawLine(pen, Padding.Left, Padding.Top, Width - Padding.Right - 1, Padding.Top);
			}
		}
	}
}
