using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace NetSpot.Forms
{
	/// <summary>
	/// A Form whose position, size and window state can be kept in one string, "x,y,w,h,state"
	/// (the bounds are the normal ones, also while maximized). A stored state is applied on load
	/// unless it is unreadable or off every screen; moving or sizing the window afterwards
	/// updates FormState and raises FormStateChanged, which a data binding writes back.
	/// </summary>
	public class RestorableForm : Form
	{
		public event EventHandler FormStateChanged;

		public string FormState
		{
			get
			{
				return m_FormState;
			}

			set
			{
				if (value == m_FormState)
				{
					return;
				}
				m_FormState = value;
				if (m_IsLoaded)
				{
					Restore();
				}
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			m_NormalBounds = Bounds;
			Restore();
			m_IsLoaded = true;
			base.OnLoad(e);
		}

		protected override void OnLocationChanged(EventArgs e)
		{
			base.OnLocationChanged(e);
			Store();
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			Store();
		}

		private void Restore()
		{
			var parts = (m_FormState ?? String.Empty).Split(',');
			int x, y, w, h;
			FormWindowState state;
			if (parts.Length == 5
				&& Int32.TryParse(parts[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out x)
				&& Int32.TryParse(parts[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out y)
				&& Int32.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out w)
				&& Int32.TryParse(parts[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out h)
				&& Enum.TryParse(parts[4], out state))
			{
				var bounds = new Rectangle(x, y, w, h);
				if (w > 0 && h > 0 && Screen.AllScreens.Any(screen => screen.WorkingArea.IntersectsWith(bounds)))
				{
					m_IsRestoring = true;
					WindowState = FormWindowState.Normal;
					Bounds = bounds;
					m_NormalBounds = bounds;
					WindowState = state == FormWindowState.Minimized ? FormWindowState.Normal : state;
					m_IsRestoring = false;
				}
			}
		}

		private void Store()
		{
			if (!m_IsLoaded || m_IsRestoring || WindowState == FormWindowState.Minimized)
			{
				return;
			}
			if (WindowState == FormWindowState.Normal)
			{
				m_NormalBounds = Bounds;
			}
			var bounds = m_NormalBounds;
			var value = String.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4}", bounds.X, bounds.Y, bounds.Width, bounds.Height, WindowState);
			if (value != m_FormState)
			{
				m_FormState = value;
				FormStateChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		private Rectangle m_NormalBounds;
		private string m_FormState;
		private bool m_IsLoaded;
		private bool m_IsRestoring;
	}
}
