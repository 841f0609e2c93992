/*
 * Shows a status dialog that runs the deployment update once it is displayed and then enables the
 * button matching the outcome. The update runs on a worker thread, and the code after the await
 * updates the controls once execution returns to the form's UI context. Restart and Retry stay
 * disabled until the result is known, and their DialogResult values close the form with OK or
 * Retry.
 */
using System;
using System.Deployment.Application;
using System.Threading.Tasks;
using System.Windows.Forms;
using NetSpot.Core.Diagnostics;

namespace NetSpot.Update
{
	/// <summary>
	/// Downloads the update when shown. OK restarts into it, Retry asks the caller to try again.
	/// </summary>
	internal class DownloadForm : Form
	{
		private readonly Label m_Status_Label;
		private readonly ProgressBar m_Progress_ProgressBar;
		private readonly Button m_Restart_Button;
		private readonly Button m_Retry_Button;

		public DownloadForm()
		{
			Text = Localization.Lang.GLOB_PRODUCT_NAME;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;

			var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12) };
			m_Status_Label = new Label { AutoSize = true, Text = "Downloading the update..." };
			m_Progress_ProgressBar = new ProgressBar { Style = ProgressBarStyle.Marquee, Width = 320 };
			layout.Controls.Add(m_Status_Label);
			layout.Controls.Add(m_Progress_ProgressBar);

			var buttons = new FlowLayoutPanel { AutoSize = true };
			m_Restart_Button = new Button { Text = "Restart now", DialogResult = DialogResult.OK, AutoSize = true, Enabled = false };
			m_Retry_Button = new Button { Text = "Retry", DialogResult = DialogResult.Retry, AutoSize = true, Enabled = false };
			buttons.Controls.Add(m_Restart_Button);
			buttons.Controls.Add(m_Retry_Button);
			buttons.Controls.Add(new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, AutoSize = true });
			layout.Controls.Add(buttons);
			Controls.Add(layout);
			// The third button added, Cancel, also answers Escape.
			CancelButton = (IButtonControl)buttons.Controls[2];
		}

		protected override async void OnShown(EventArgs e)
		{
			base.OnShown(e);

			try
			{
				// Task.Run keeps the blocking Update call off the UI thread; a false result leads
				// to the no-newer-version message.
				var updated = await Task.Run(() => ApplicationDeployment.CurrentDeployment.Update());
				m_Status_Label.Text = updated ? "The update has been downloaded. Restart to use it." : "No newer version is published.";
				m_Restart_Button.Enabled = updated;
			}
			catch (Exception ex)
			{
				// Any failure is logged and shown, and Retry lets the caller start over.
				Program.Debugger.Log(ImportanceType.Warning, ex, "Can't download the update");
				m_Status_Label.Text = "The update could not be downloaded: " + ex.Message;
				m_Retry_Button.Enabled = true;
			}

			// Runs after either outcome and stops the marquee animation.
			m_Progress_ProgressBar.Style = ProgressBarStyle.Continuous;
		}
	}
}
