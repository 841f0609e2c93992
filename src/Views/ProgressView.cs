/*
 * A bold caption over a message, with a 0–100 progress bar beneath, where each property reads and
 * writes its child control directly.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.Survey
{
	/// <summary>
	/// A small panel with a caption, a message and a progress bar (0-100 %).
	/// </summary>
	public class ProgressView : UserControl
	{
		public string Caption
		{
			get { return m_CaptionLabel.Text; }
			set { m_CaptionLabel.Text = value; }
		}

		public string Message
		{
			get { return m_MessageLabel.Text; }
			set { m_MessageLabel.Text = value; }
		}

		public int ProgressPercentage
		{
			get { return m_ProgressBar.Value; }
			// Out-of-range input is clamped, e.g. 130 shows 100 and -5 shows 0, because
			// ProgressBar.Value throws outside Minimum..Maximum.
			set { m_ProgressBar.Value = value < 0 ? 0 : value > 100 ? 100 : value; }
		}

		public ProgressView()
		{
			m_CaptionLabel = new Label { Dock = DockStyle.Top, Height = 30, Font = new Font(Font, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
			m_MessageLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
			m_ProgressBar = new ProgressBar { Dock = DockStyle.Bottom, Height = 14, Minimum = 0, Maximum = 100 };
			Padding = new Padding(10);
			// The Fill label is added first because docking places later-added controls first, so
			// it gets only the space the caption and bar leave.
			Controls.Add(m_MessageLabel);
			Controls.Add(m_ProgressBar);
			Controls.Add(m_CaptionLabel);
		}

		private readonly Label m_CaptionLabel;
		private readonly Label m_MessageLabel;
		private readonly ProgressBar m_ProgressBar;
	}
}
