using System;
using System.Windows.Forms;

namespace NetSpot.Controls
{
	/// <summary>
	/// A TrackBar that raises ValueFixed when the user lets go of the mouse or key after changing
	/// the value, or turns the mouse wheel, so a change is acted on once rather than at every step.
	/// </summary>
	public class TrackBar : System.Windows.Forms.TrackBar
	{
		public event EventHandler ValueFixed;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			m_StartValue = Value;
			base.OnMouseDown(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (!m_IsKeyDown)
			{
				m_IsKeyDown = true;
				m_StartValue = Value;
			}
			base.OnKeyDown(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			m_StartValue = Value;
			base.OnMouseWheel(e);
			Fix();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			Fix();
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			var wasKeyDown = m_IsKeyDown;
			m_IsKeyDown = false;
			base.OnKeyUp(e);
			if (wasKeyDown)
			{
				Fix();
			}
		}

		private void Fix()
		{
			if (Value != m_StartValue)
			{
				m_StartValue = Value;
				ValueFixed?.Invoke(this, EventArgs.Empty);
			}
		}

		private int m_StartValue;
		private bool m_IsKeyDown;
	}
}
