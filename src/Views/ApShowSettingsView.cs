using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetSpot
{
	/// <summary>
	/// A labelled slider for one setting of the survey view menu: "LabelText: Value Units" over a
	/// track from Begin to End. ValueFixed is raised when the user lets go after a change.
	/// </summary>
	public class ApShowSettingsView : UserControl
	{
		public event EventHandler ValueFixed;

		public string LabelText
		{
			get { return m_LabelText; }
			set { m_LabelText = value; UpdateLabel(); }
		}

		public string Units
		{
			get { return m_Units; }
			set { m_Units = value; UpdateLabel(); }
		}

		public int Begin
		{
			get { return m_TrackBar.Minimum; }
			set { m_TrackBar.Minimum = value; }
		}

		public int End
		{
			get { return m_TrackBar.Maximum; }
			set { m_TrackBar.Maximum = value; }
		}

		public int Value
		{
			get { return m_TrackBar.Value; }
			set { m_TrackBar.Value = Math.Max(m_TrackBar.Minimum, Math.Min(m_TrackBar.Maximum, value)); }
		}

		public ApShowSettingsView()
		{
			m_Label = new System.Windows.Forms.Label { Dock = DockStyle.Top, Height = 36, TextAlign = ContentAlignment.BottomLeft };
			m_TrackBar = new NetSpot.Controls.TrackBar { Dock = DockStyle.Top, TickStyle = TickStyle.None };
			m_TrackBar.ValueChanged += (sender, args) => UpdateLabel();
			m_TrackBar.ValueFixed += (sender, args) => ValueFixed?.Invoke(this, EventArgs.Empty);
			Padding = new Padding(26, 0, 10, 0);
			BackColor = Color.White;
			Controls.Add(m_TrackBar);
			Controls.Add(m_Label);
			Size = new Size(260, 36 + m_TrackBar.Height);
		}

		// A menu host sizes the control by its preferred size; a docked layout alone reports too little.
		public override Size GetPreferredSize(Size proposedSize)
		{
			return Size;
		}

		private void UpdateLabel()
		{
			m_Label.Text = String.Format("{0}: {1} {2}", m_LabelText, m_TrackBar.Value, m_Units);
		}

		private readonly System.Windows.Forms.Label m_Label;
		private readonly NetSpot.Controls.TrackBar m_TrackBar;
		private string m_LabelText;
		private string m_Units;
	}
}
