using System;
using System.ComponentModel;
using System.Drawing;

namespace NetSpot.Controls
{
	/// <summary>
	/// A Button that stays pressed. A click flips Toggled; every change of Toggled, from a click or
	/// from code, first raises the cancellable ToggledChanging (Toggled still holds the old value)
	/// and then ToggledChanged.
	/// </summary>
	public class ToggleButton : Button
	{
		public Color BackColorOnToggled { get; set; }
		public Color BorderColorOnToggled { get; set; }
		public Color ForeColorOnToggled { get; set; }

		public Picture ToggledPicture { get; set; }

		public event CancelEventHandler ToggledChanging;
		public event EventHandler ToggledChanged;

		public bool Toggled
		{
			get
			{
				return m_Toggled;
			}

			set
			{
				if (value != m_Toggled)
				{
					var args = new CancelEventArgs();
					ToggledChanging?.Invoke(this, args);
					if (!args.Cancel)
					{
						m_Toggled = value;
						OnToggledSet();
						Invalidate();
						ToggledChanged?.Invoke(this, EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Clicks the button even while it can't be selected yet (e.g. in the form's OnLoad), where
		/// Button.PerformClick does nothing.
		/// </summary>
		public new void PerformClick()
		{
			m_IsClickPerformed = true;
			try
			{
				OnClick(EventArgs.Empty);
			}
			finally
			{
				m_IsClickPerformed = false;
			}
		}

		protected override void OnClick(EventArgs e)
		{
			Toggle();
			base.OnClick(e);
		}

		protected virtual void Toggle()
		{
			Toggled = !Toggled;
		}

		/// <summary>
		/// Runs after Toggled has changed and before ToggledChanged is raised.
		/// </summary>
		protected virtual void OnToggledSet()
		{
		}

		/// <summary>True while the click comes from PerformClick rather than from the user.</summary>
		protected bool IsClickPerformed
		{
			get
			{
				return m_IsClickPerformed;
			}
		}

		/// <summary>Set from a sibling without raising events (radio groups).</summary>
		internal void SetToggledSilently(bool value)
		{
			m_Toggled = value;
			Invalidate();
		}

		protected override Image GetImage(out Size size)
		{
			return GetImage((m_Toggled && ToggledPicture != null) ? ToggledPicture : Picture, out size);
		}

		protected override void GetColors(out Color back, out Color border, out Color fore)
		{
			base.GetColors(out back, out border, out fore);
			if (m_Toggled && Enabled && !IsMouseDown && !IsMouseOver)
			{
				Pick(ref back, ref border, ref fore, BackColorOnToggled, BorderColorOnToggled, ForeColorOnToggled);
			}
		}

		private bool m_Toggled;
		private bool m_IsClickPerformed;
	}
}
