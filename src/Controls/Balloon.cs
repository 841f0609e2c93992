using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.Controls
{
	/// <summary>
	/// A pop-up that shows one Content control below a screen point, under a small arrow of
	/// ArrowSize pointing up at it. It closes like a drop-down (Closing can cancel).
	/// </summary>
	public class Balloon : ToolStripDropDown
	{
		public int ArrowSize { get; set; }

		public bool IsVisible
		{
			get
			{
				return Visible;
			}
		}

		public Control Content
		{
			get
			{
				return m_Host == null ? null : m_Host.Control;
			}

			set
			{
				Items.Clear();
				if (m_Host != null)
				{
					m_Host.Dispose();
				}
				m_Host = null;
				if (value != null)
				{
					m_Host = new ToolStripControlHost(value) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty };
					m_Host.Size = value.AutoSize ? value.GetPreferredSize(Size.Empty) : value.Size;
					Items.Add(m_Host);
				}
			}
		}

		public Balloon(IContainer container)
		{
			container.Add(this);
			AutoClose = true;
		}

		public new void Show(Point screenLocation)
		{
			var padding = Padding;
			padding.Top = ArrowSize + Padding.Bottom;
			base.Padding = padding;
			base.Show(new Point(screenLocation.X - ArrowSize, screenLocation.Y));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (ArrowSize > 0)
			{
				var x = ArrowSize;
				e.Graphics.FillPolygon(Brushes.Silver, new[] { new Point(x, 0), new Point(0, x), new Point(2 * x, x) });
			}
		}

		private ToolStripControlHost m_Host;
	}
}
