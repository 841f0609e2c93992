using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetSpot
{
	/// <summary>
	/// A small "please wait" window shown over its owner while work runs (InvokeDialog) and closed
	/// when it ends (HideDialog). It does not block: the caller goes on (e.g. awaits) meanwhile.
	/// </summary>
	public class WaitForm : Form
	{
		public static void InvokeDialog(IWin32Window owner, string caption, string text)
		{
			HideDialog();
			s_Instance = new WaitForm(caption, text);
			var ownerForm = owner as Form;
			if (ownerForm != null && ownerForm.Visible)
			{
				var bounds = ownerForm.Bounds;
				s_Instance.Location = new Point(bounds.X + (bounds.Width - s_Instance.Width) / 2, bounds.Y + (bounds.Height - s_Instance.Height) / 2);
				s_Instance.Show(ownerForm);
			}
			else
			{
				s_Instance.StartPosition = FormStartPosition.CenterScreen;
				s_Instance.Show();
			}
			s_Instance.Update();
		}

		public static void HideDialog()
		{
			if (s_Instance != null)
			{
				s_Instance.Close();
				s_Instance.Dispose();
				s_Instance = null;
			}
		}

		private WaitForm(string caption, string text)
		{
			Text = caption;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			ClientSize = new Size(300, 80);
			BackColor = Color.White;
			Controls.Add(new Label { Text = text, Location = new Point(15, 15), Size = new Size(270, 30), UseMnemonic = false, AutoEllipsis = true });
			Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(15, 50), Size = new Size(270, 14) });
		}

		private static WaitForm s_Instance;
	}
}
