using System;
using System.Windows.Forms;

namespace NetSpot.Controls
{
	/// <summary>
	/// A ToggleButton in a group of the RadioButtons sharing its parent. Clicking an untoggled one
	/// toggles it (ToggledChanging may cancel) and untoggles the others; a user's click on the
	/// toggled one opens its Menu, if it has one. PerformClick never opens the menu.
	/// </summary>
	public class RadioButton : ToggleButton
	{
		protected override void Toggle()
		{
			if (!Toggled)
			{
				Toggled = true;
			}
			else if (!IsClickPerformed)
			{
				ShowMenu();
			}
		}

		protected override void OnToggledSet()
		{
			if (Toggled && Parent != null)
			{
				foreach (Control control in Parent.Controls)
				{
					var sibling = control as RadioButton;
					if (sibling != null && sibling != this)
					{
						sibling.SetToggledSilently(false);
					}
				}
			}
		}
	}
}
