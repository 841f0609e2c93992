using System.Drawing;
using System.Windows.Forms;

using NetSpot.Localization;

namespace NetSpot.Preferences
{
	/// <summary>
	/// The Preferences dialog with a <b>Discover</b> and a <b>Survey</b> tab. The tabs save every
	/// change at once, so the dialog has no apply step.
	/// </summary>
	public class PreferencesForm : Form
	{
		/// <summary>
		/// The tabs in the order they are shown.
		/// </summary>
		public enum Tab
		{
			Discover = 0,
			Survey
		}

		private readonly TabControl m_Tabs_TabControl;

		/// <summary>
		/// Gets or sets the selected tab.
		/// </summary>
		public Tab CurrentTab
		{
			get { return (Tab)m_Tabs_TabControl.SelectedIndex; }
			set { m_Tabs_TabControl.SelectedIndex = (int)value; }
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PreferencesForm"/> class.
		/// </summary>
		public PreferencesForm()
		{
			m_Tabs_TabControl = new TabControl();
			m_Tabs_TabControl.Dock = DockStyle.Fill;
			m_Tabs_TabControl.TabPages.Add(CreatePage(Lang.GLOB_DISCOVER, new DiscoverTabControl()));
			m_Tabs_TabControl.TabPages.Add(CreatePage(Lang.GLOB_SURVEY, new SurveyTabControl()));

			var okButton = new System.Windows.Forms.Button();
			okButton.Text = Lang.TB_BTN_OK;
			okButton.DialogResult = DialogResult.OK;
			okButton.Dock = DockStyle.Bottom;

			AutoScaleDimensions = new SizeF(96F, 96F);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(620, 340);
			Controls.Add(m_Tabs_TabControl);
			Controls.Add(okButton);
			AcceptButton = okButton;
			CancelButton = okButton;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = Lang.APP_MI_PREFERENCES.TrimEnd('.', '…');
		}

		private static TabPage CreatePage(string text, Control content)
		{
			var page = new TabPage(text);
			content.Dock = DockStyle.Fill;
			page.Controls.Add(content);
			return page;
		}
	}
}
