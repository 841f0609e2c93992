using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.Survey
{
	/// <summary>
	/// Balloon content for a point of the heat map: a caption and one "name  value" row per network.
	/// </summary>
	public class HeatmapContextControl : UserControl
	{
		private TableLayoutPanel m_InnerLayout_TableLayoutPanel;
		private Label m_Caption_Label;
		private Label m_Empty_Label;

		/// <param name="items">Network names with their values at the point, in display order.</param>
		public HeatmapContextControl(List<Tuple<string, string>> items)
		{
			m_InnerLayout_TableLayoutPanel = new TableLayoutPanel();
			m_Caption_Label = NewLabel(string.Empty);
			m_Empty_Label = NewLabel(string.Empty);
			m_InnerLayout_TableLayoutPanel.SuspendLayout();
			SuspendLayout();

			m_InnerLayout_TableLayoutPanel.AutoSize = true;
			m_InnerLayout_TableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			m_InnerLayout_TableLayoutPanel.ColumnCount = 2;
			m_InnerLayout_TableLayoutPanel.Dock = DockStyle.Fill;
			m_InnerLayout_TableLayoutPanel.Padding = new Padding(5);

			m_Caption_Label.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
			m_InnerLayout_TableLayoutPanel.Controls.Add(m_Caption_Label, 0, 0);
			m_InnerLayout_TableLayoutPanel.SetColumnSpan(m_Caption_Label, 2);

			int row = 1;
			foreach (Tuple<string, string> item in items) {
				m_InnerLayout_TableLayoutPanel.Controls.Add(NewLabel(item.Item1), 0, row);
				Label value = NewLabel(item.Item2 ?? string.Empty);
				value.TextAlign = ContentAlignment.MiddleRight;
				m_InnerLayout_TableLayoutPanel.Controls.Add(value, 1, row);
				row++;
			}
			// The empty text row is there only when no network has a value at the point.
			if (items.Count == 0) {
				m_InnerLayout_TableLayoutPanel.Controls.Add(m_Empty_Label, 0, row);
				m_InnerLayout_TableLayoutPanel.SetColumnSpan(m_Empty_Label, 2);
			}

			AutoScaleMode = AutoScaleMode.Dpi;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			BackColor = Color.White;
			Font = new Font("Segoe UI Semibold", 9F);
			ForeColor = Color.Black;
			Controls.Add(m_InnerLayout_TableLayoutPanel);
			m_InnerLayout_TableLayoutPanel.ResumeLayout(false);
			m_InnerLayout_TableLayoutPanel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		public string Caption
		{
			get { return m_Caption_Label.Text; }
			set { m_Caption_Label.Text = value; }
		}

		/// <summary>
		/// The text shown instead of the rows when there are none.
		/// </summary>
		public string EmptyString
		{
			get { return m_Empty_Label.Text; }
			set { m_Empty_Label.Text = value; }
		}

		private static Label NewLabel(string text)
		{
			Label label = new Label();
			label.AutoSize = true;
			label.Dock = DockStyle.Fill;
			label.Margin = new Padding(3, 2, 3, 2);
			label.Text = text;
			label.TextAlign = ContentAlignment.MiddleLeft;
			label.UseMnemonic = false;
			return label;
		}
	}
}
