using System;
using System.Drawing;
using System.Windows.Forms;

namespace NetSpot
{
	/// <summary>
	/// Two labelled sliders, for the lower and the upper bound of a visualization. When the user
	/// lets go of one, it is kept from passing the other and MinValueFixed / MaxValueFixed is raised.
	/// </summary>
	public class VisualizationSettingsView : UserControl
	{
		public event EventHandler MinValueFixed;
		public event EventHandler MaxValueFixed;

		public string MinLabelText { get { return m_Min.LabelText; } set { m_Min.LabelText = value; } }
		public string MinUnits { get { return m_Min.Units; } set { m_Min.Units = value; } }
		public int MinBegin { get { return m_Min.Begin; } set { m_Min.Begin = value; } }
		public int MinEnd { get { return m_Min.End; } set { m_Min.End = value; } }
		public int MinValue { get { return m_Min.Value; } set { m_Min.Value = value; } }
		public string MaxLabelText { get { return m_Max.LabelText; } set { m_Max.LabelText = value; } }
		public string MaxUnits { get { return m_Max.Units; } set { m_Max.Units = value; } }
		public int MaxBegin { get { return m_Max.Begin; } set { m_Max.Begin = value; } }
		public int MaxEnd { get { return m_Max.End; } set { m_Max.End = value; } }
		public int MaxValue { get { return m_Max.Value; } set { m_Max.Value = value; } }

		public VisualizationSettingsView()
		{
			m_Min = new ApShowSettingsView { Dock = DockStyle.Top };
			m_Max = new ApShowSettingsView { Dock = DockStyle.Top };
			m_Min.ValueFixed += (sender, args) =>
			{
				m_Min.Value = Math.Min(m_Min.Value, m_Max.Value);
				MinValueFixed?.Invoke(this, EventArgs.Empty);
			};
			m_Max.ValueFixed += (sender, args) =>
			{
				m_Max.Value = Math.Max(m_Max.Value, m_Min.Value);
				MaxValueFixed?.Invoke(this, EventArgs.Empty);
			};
			BackColor = Color.White;
			Size = new Size(m_Min.Width, m_Min.Height + m_Max.Height);
			Controls.Add(m_Max);
			Controls.Add(m_Min);
		}

		// A menu host sizes the control by its preferred size; a docked layout alone reports too little.
		public override Size GetPreferredSize(Size proposedSize)
		{
			return Size;
		}

		private readonly ApShowSettingsView m_Min;
		private readonly ApShowSettingsView m_Max;
	}
}
