using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.Controls
{
	/// <summary>
	/// A line in ForeColor across the control inside its Padding (down it when taller than wide),
	/// dashed after DashPattern when Dashed.
	/// </summary>
	public class Separator : Panel
	{
		public bool Dashed { get; set; }
		public float[] DashPattern { get; set; }

		public Separator()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public override Size GetPreferredSize(Size proposedSize)
		{
			return new Size(Padding.Horizontal + 1, Padding.Vertical + 1);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var area = new Rectangle(Padding.Left, Padding.Top, Width - Padding.Horizontal, Height - Padding.Vertical);
			using (var pen = new Pen(ForeColor))
			{
				if (Dashed && DashPattern != null && DashPattern.Length != 0)
				{
					pen.DashPattern = DashPattern;
				}
				if (area.Height > area.Width)
				{
					e.Graphics.DrawLine(pen, area.X + area.Width / 2, area.Top, area.X + area.Width / 2, area.Bottom);
				}
				else
				{
					e.Graphics.DrawLine(pen, area.Left, area.Y + area.Height / 2, area.Right, area.Y + area.Height / 2);
				}
			}
		}
	}
}
