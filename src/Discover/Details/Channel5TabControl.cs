/*
 * Hosts the 5 GHz chart under a checkbox and two headings, swapping designer texts for localized
 * ones; the checkbox sets whether the chart draws inactive networks.
 */
using System;
using System.Windows.Forms;
using NetSpot.Localization;

namespace NetSpot.Discover.Details
{
	public sealed partial class Channel5TabControl : UserControl
	{
		public Channel5TabControl()
		{
			InitializeComponent();
			this.AvarageSignalControl.Text = Lang.DSCV_DTS_CB_ENABLE_AVERAGE;
			this.TopLabel.Text = String.Format(Lang.DSCV_DTS_FREQUENCIES_HEADER, "5", Lang.GLOB_GHZ);
			this.BottomLabel.Text = String.Format(Lang.DSCV_DTS_CHANNELS_HEADER, "5", Lang.GLOB_GHZ);
		}

		private void AvarageSignalControl_CheckedChanged(object sender, EventArgs e)
		{
			this.Channel5Graphs.IsShowingInactiveNetworks = ((CheckBox) sender).Checked;
			// Repaint so the change shows immediately.
			this.Channel5Graphs.Invalidate();
		}
	}
}
