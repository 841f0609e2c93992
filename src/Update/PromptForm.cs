/*
 * Asks whether to fetch a newer version and returns the chosen DialogResult: OK, Ignore or Cancel.
 */
using System;
using System.Windows.Forms;

namespace NetSpot.Update
{
	/// <summary>
	/// Offers a newer version: OK downloads it, Ignore skips this version, Cancel asks again later.
	/// </summary>
	internal class PromptForm : Form
	{
		/// <summary>
		/// Private, so the form is built only through Show.
		/// </summary>
		private PromptForm(Version current, Version available)
		{
			Text = Localization.Lang.GLOB_PRODUCT_NAME;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;

			var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false, Padding = new Padding(12) };
			layout.Controls.Add(new Label { AutoSize = true, Margin = new Padding(3, 3, 3, 12),
				Text = String.Format("A new version of {0} is available.\r\n\r\nInstalled version: {1}\r\nAvailable version: {2}", Localization.Lang.GLOB_PRODUCT_NAME, current, available) });

			// No wrapping keeps the three buttons on one row.
			var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
			buttons.Controls.Add(new Button { Text = "Download", DialogResult = DialogResult.OK, AutoSize = true });
			buttons.Controls.Add(new Button { Text = "Skip this version", DialogResult = DialogResult.Ignore, AutoSize = true });
			buttons.Controls.Add(new Button { Text = "Later", DialogResult = DialogResult.Cancel, AutoSize = true });
			layout.Controls.Add(buttons);
			Controls.Add(layout);

			// Enter picks Download and Escape picks Later, matching their DialogResult values.
			AcceptButton = (IButtonControl)buttons.Controls[0];
			CancelButton = (IButtonControl)buttons.Controls[2];
		}

		public static DialogResult Show(Form owner, Version current, Version available)
		{
			// The using block disposes the modal form once ShowDialog returns; closing it from the
			// title bar also gives Cancel.
			using (var form = new PromptForm(current, available))
				return form.ShowDialog(owner);
		}
	}
}
