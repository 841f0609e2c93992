/*
 * Builds a tab control with one page per detail view, added in the same order as the Tabs values:
 * signals, tabular data, 2.4 GHz channels and 5 GHz channels. SelectedTab converts between a Tabs
 * value and the page index, so it depends on that order staying the same.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NetSpot.Localization;

namespace NetSpot.Discover.Details
{
    /// <summary>
    /// Modeless window with the four detail views of the checked networks. Closing it by the user
    /// or by Close() only hides it, so DiscoverView can show the same views again.
    /// </summary>
    public class DetailsForm : Form
    {
        public enum Tabs { Signals, TabularData, Channels2GHz, Channels5GHz }

        private readonly TabControl TabControl = new TabControl { Dock = DockStyle.Fill };

        public SignalsView SignalsTab { get; } = new SignalsView { Dock = DockStyle.Fill };
        public TabularDataView TabularDataTab { get; } = new TabularDataView { Dock = DockStyle.Fill };
        public Channel2TabControl Channel2Tab { get; } = new Channel2TabControl { Dock = DockStyle.Fill };
        public Channel5TabControl Channel5Tab { get; } = new Channel5TabControl { Dock = DockStyle.Fill };

        public Tabs SelectedTab
        {
            get { return (Tabs)TabControl.SelectedIndex; }
            set { TabControl.SelectedIndex = (int)value; }
        }

        public DetailsForm()
        {
            // The & marks an access key in the button text and is removed for the window title.
            Text = Lang.DSCV_BTN_DETAILS.Replace("&", "");
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(960, 480);
            MinimumSize = new Size(640, 360);
            AddTab(Lang.DSCV_DTS_COL_RSSI, SignalsTab);
            AddTab(Lang.DSCV_DTS_SUMMARY, TabularDataTab);
            AddTab(string.Format("2.4 {0}", Lang.GLOB_GHZ), Channel2Tab);
            AddTab(string.Format("5 {0}", Lang.GLOB_GHZ), Channel5Tab);
            Controls.Add(TabControl);
        }

        /// <summary>
        /// Each view is placed in a new page that is appended at the end, so the order of the calls
        /// sets each page's Tabs index.
        /// </summary>
        private void AddTab(string text, Control view)
        {
            var page = new TabPage(text);
            page.Controls.Add(view);
            TabControl.TabPages.Add(page);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            // Only UserClosing is turned into hiding; other close reasons, such as Windows
            // shutting down or the owner form closing, let the form close normally.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
