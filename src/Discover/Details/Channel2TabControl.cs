/*
 * Lays out a checkbox, a header label, an NsCh2Chart and a footer label in a one-column, four-row
 * table. The chart row takes all spare height. The labels get their 2.4 GHz frequency and channel
 * headings from Lang. The checkbox's Checked state is copied to the chart's
 * IsShowingInactiveNetworks, and both start as true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetSpot.Localization;

namespace NetSpot.Discover.Details
{
	/// <summary>
	/// The 2.4 GHz twin of Channel5TabControl: the same layout around an NsCh2Chart.
	/// </summary>
	public sealed class Channel2TabControl : UserControl
	{
		private readonly TableLayoutPanel InnerLayout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 4 };
		private readonly Label TopLabel = NewLabel(new Padding(5, 5, 5, 10));
		private readonly Label BottomLabel = NewLabel(new Padding(5, 10, 5, 15));
		private readonly CheckBox AvarageSignalControl = new CheckBox
		{
			AutoSize = true, Checked = true, Dock = DockStyle.Right, Margin = new Padding(5, 10, 5, 10),
			Font = new Font("Segoe UI Semibold", 9F), ForeColor = Color.FromArgb(60, 60, 60)
		};
		public NsCh2Chart Channel2Graphs = new NsCh2Chart { Dock = DockStyle.Fill, IsShowingInactiveNetworks = true, Margin = new Padding(10, 5, 10, 5) };

		public Channel2TabControl()
		{
			// Layout is suspended while styles and controls are added and resumed once at the end,
			// so the table is not laid out again after each addition.
			InnerLayout.SuspendLayout();
			SuspendLayout();
			InnerLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			InnerLayout.RowStyles.Add(new RowStyle());
			InnerLayout.RowStyles.Add(new RowStyle());
			InnerLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			InnerLayout.RowStyles.Add(new RowStyle());
			// Row indexes match the styles above: row 2 is the percent row, so the chart stretches
			// while the other rows size to their content.
			InnerLayout.Controls.Add(AvarageSignalControl, 0, 0);
			InnerLayout.Controls.Add(TopLabel, 0, 1);
			InnerLayout.Controls.Add(Channel2Graphs, 0, 2);
			InnerLayout.Controls.Add(BottomLabel, 0, 3);
			AutoScaleDimensions = new SizeF(7F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Window;
			DoubleBuffered = true;
			Font = new Font("Segoe UI", 9F);
			Size = new Size(933, 288);
			Controls.Add(InnerLayout);
			InnerLayout.ResumeLayout(false);
			InnerLayout.PerformLayout();
			ResumeLayout(false);

			AvarageSignalControl.Text = Lang.DSCV_DTS_CB_ENABLE_AVERAGE;
			TopLabel.Text = String.Format(Lang.DSCV_DTS_FREQUENCIES_HEADER, "2.4", Lang.GLOB_GHZ);
			BottomLabel.Text = String.Format(Lang.DSCV_DTS_CHANNELS_HEADER, "2.4", Lang.GLOB_GHZ);
			AvarageSignalControl.CheckedChanged += AvarageSignalControl_CheckedChanged;
		}

		private static Label NewLabel(Padding margin)
		{
			return new Label
			{
				AutoSize = true, Dock = DockStyle.Fill, Margin = margin, TextAlign = ContentAlignment.MiddleCenter,
				Font = new Font("Segoe UI Semibold", 9F), ForeColor = Color.FromArgb(60, 60, 60)
			};
		}

		private void AvarageSignalControl_CheckedChanged(object sender, EventArgs e)
		{
			// Invalidate shows the change at once instead of at the next repaint; the sender is
			// the checkbox this handler is attached to.
			this.Channel2Graphs.IsShowingInactiveNetworks = ((CheckBox) sender).Checked;
			this.Channel2Graphs.Invalidate();
		}
	}
}
