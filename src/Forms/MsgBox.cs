/*
 * Builds a modal dialog by hand. CreateForm lays out the icon, the message, an optional details
 * line and an optional help link in a two-column table with a right-to-left button bar. Show
 * displays that form with ShowDialog and disposes it afterwards. GetResults sets which buttons
 * appear and the DialogResult each one returns.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NetSpot.Localization;

namespace NetSpot
{
	/// <summary>
	/// Message box with an icon, optional error details (exception name and reason) and an optional
	/// help link opened through Browser. Show returns the result of the button pressed (Cancel when
	/// the box is closed otherwise).
	/// </summary>
	public static class MsgBox
	{
		public enum IconType
		{
			Error,
			Information,
			Question,
			Warning
		}

		public enum Buttons
		{
			Ok,
			RetryCancel,
			YesNo,
			YesNoCancel
		}

		/// <param name="reserved">Passed as true by the scan-error prompts; what it stood for is
		/// unknown, so it changes nothing.</param>
		public static DialogResult Show(IWin32Window owner, IconType icon, string caption, string text, Buttons buttons = Buttons.Ok,
			bool showDetails = false, string exceptionName = null, string reason = null,
			bool showHelp = false, string helpUri = null, bool reserved = false)
		{
			// The details line joins only the non-empty parts with ": ", e.g. a name and a reason
			// give "Name: reason", and a reason alone gives just the reason; when both are empty,
			// or showDetails is false, no line is added.
			using (var form = CreateForm(icon, caption, text, buttons,
				showDetails ? String.Join(": ", new[] { exceptionName, reason }.Where(s => !String.IsNullOrEmpty(s))) : null,
				showHelp ? helpUri : null))
			{
				return form.ShowDialog(owner);
			}
		}

		/// <summary>
		/// The results of the buttons shown for a Buttons value, left to right.
		/// </summary>
		internal static DialogResult[] GetResults(Buttons buttons)
		{
			switch (buttons)
			{
				case Buttons.RetryCancel:
					return new[] { DialogResult.Retry, DialogResult.Cancel };
				case Buttons.YesNo:
					return new[] { DialogResult.Yes, DialogResult.No };
				case Buttons.YesNoCancel:
					return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
				default:
					return new[] { DialogResult.OK };
			}
		}

		internal static Form CreateForm(IconType icon, string caption, string text, Buttons buttons, string details, string helpUri)
		{
			var form = new Form
			{
				Text = caption,
				FormBorderStyle = FormBorderStyle.FixedDialog,
				MaximizeBox = false,
				MinimizeBox = false,
				ShowIcon = false,
				ShowInTaskbar = false,
				StartPosition = FormStartPosition.CenterParent,
				AutoSize = true,
				AutoSizeMode = AutoSizeMode.GrowAndShrink,
				BackColor = Color.White
			};
			var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2, Padding = new Padding(10) };
			var systemIcon = icon == IconType.Error ? SystemIcons.Error
				: icon == IconType.Question ? SystemIcons.Question
				: icon == IconType.Warning ? SystemIcons.Warning : SystemIcons.Information;
			layout.Controls.Add(new PictureBox { Image = systemIcon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Margin = new Padding(0, 0, 10, 10) }, 0, 0);

			var lines = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, WrapContents = false };
			// UseMnemonic false keeps an & in the message visible instead of turning it into an
			// access key; a maximum width of 420 with height 0 wraps long text while the label
			// still grows downward.
			lines.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(420, 0), UseMnemonic = false });
			if (!String.IsNullOrEmpty(details))
			{
				lines.Controls.Add(new Label { Text = details, AutoSize = true, MaximumSize = new Size(420, 0), ForeColor = Color.DimGray, UseMnemonic = false });
			}
			if (!String.IsNullOrEmpty(helpUri))
			{
				var link = new LinkLabel { Text = Lang.APP_MI_USER_GUIDE, AutoSize = true };
				link.LinkClicked += (sender, args) => Browser.Browse(helpUri);
				lines.Controls.Add(link);
			}
			layout.Controls.Add(lines, 1, 0);

			var bar = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft };
			layout.SetColumnSpan(bar, 2);
			layout.Controls.Add(bar, 0, 1);
			var results = GetResults(buttons);
			// Buttons are added from last to first because the bar flows right to left: for
			// YesNoCancel, Cancel is added first and ends up rightmost, so the buttons read Yes,
			// No, Cancel.
			for (int i = results.Length - 1; i >= 0; i--)
			{
				// The caption is the enum name, such as OK or Retry, and not text from Lang.
				var button = new System.Windows.Forms.Button { Text = results[i].ToString(), DialogResult = results[i] };
				bar.Controls.Add(button);
				if (i == 0)
				{
					// Enter presses the first, leftmost button.
					form.AcceptButton = button;
				}
				// Escape is mapped to a Cancel button, or to a lone OK button; for YesNo no button
				// takes Escape, and closing the window then returns Cancel.
				if (results[i] == DialogResult.Cancel || results.Length == 1)
				{
					form.CancelButton = button;
				}
			}
			form.Controls.Add(layout);
			return form;
		}
	}
}
