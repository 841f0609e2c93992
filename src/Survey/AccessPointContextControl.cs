using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.Survey
{
	/// <summary>
	/// Balloon content for access point markers: a stack of <see cref="AccessPointContextPartControl"/>, one per access point.
	/// </summary>
	public class AccessPointContextControl : UserControl
	{
		private FlowLayoutPanel m_InnerLayout_FlowLayoutPanel;

		/// <summary>
		/// Occurs when the user asks to highlight an access point in the network list.
		/// </summary>
		public event WlanNetworkEventHandler HighlightRequested;

		/// <summary>
		/// Occurs when the user toggles the manual position of an access point.
		/// </summary>
		public event WlanNetworkEventHandler ManualPositioningChanged;

		/// <param name="items">Each access point's network, alias (may be null) and whether it is pinned.</param>
		public AccessPointContextControl(List<Tuple<WlanNetwork, string, bool>> items)
		{
			m_InnerLayout_FlowLayoutPanel = new FlowLayoutPanel();
			m_InnerLayout_FlowLayoutPanel.SuspendLayout();
			SuspendLayout();

			m_InnerLayout_FlowLayoutPanel.AutoSize = true;
			m_InnerLayout_FlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			m_InnerLayout_FlowLayoutPanel.Dock = DockStyle.Fill;
			m_InnerLayout_FlowLayoutPanel.FlowDirection = FlowDirection.TopDown;
			m_InnerLayout_FlowLayoutPanel.WrapContents = false;

			foreach (Tuple<WlanNetwork, string, bool> item in items) {
				WlanNetwork network = item.Item1;
				AccessPointContextPartControl part = new AccessPointContextPartControl();
				part.Bssid = network.BSSID;
				part.Ssid = network.SSID;
				part.Alias = item.Item2 ?? string.Empty;
				part.Vendor = Vendors.Current.GetShortVendorNameFrom(network.BSSID) ?? string.Empty;
				part.Channel = network.Channel.ToString();
				part.PhyMode = network.PHYModesString ?? string.Empty;
				part.Security = WlanNetwork.SecurityModeString(network.Security);
				// Set before the handlers are attached: setting it raises ManualPositioningChanged,
				// which would toggle the pin.
				part.IsManualPositionEnabled = item.Item3;
				part.HighlightRequested += (sender, args) => OnHighlightRequested(new WlanNetworkEventArgs(network));
				part.ManualPositioningChanged += (sender, args) => OnManualPositioningChanged(new WlanNetworkEventArgs(network));
				m_InnerLayout_FlowLayoutPanel.Controls.Add(part);
			}

			AutoScaleMode = AutoScaleMode.Dpi;
			AutoSize = true;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			BackColor = Color.White;
			Controls.Add(m_InnerLayout_FlowLayoutPanel);
			m_InnerLayout_FlowLayoutPanel.ResumeLayout(false);
			m_InnerLayout_FlowLayoutPanel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}

		private void OnHighlightRequested(WlanNetworkEventArgs args)
		{
			if (HighlightRequested != null) {
				HighlightRequested(this, args);
			}
		}

		private void OnManualPositioningChanged(WlanNetworkEventArgs args)
		{
			if (ManualPositioningChanged != null) {
				ManualPositioningChanged(this, args);
			}
		}
	}
}
