/*
 * Builds a fixed-size dialog that shows network names from the provider as checkable rows and
 * hands back the checked ones after the user closes it. Available names come before potential
 * ones. A name found in both lists appears once, at its first position. The OK and Cancel buttons
 * set the dialog result and also answer Enter and Escape.
 */
namespace NetSpot.Survey.Active {
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using NetSpot.Localization;

    /// <summary>
    /// Picks the networks the active scan connects to: the known or open ones first, then the
    /// secured ones without a profile, as NetworkListProvider lists them.
    /// </summary>
    public class ActiveScanForm : Form {
        private readonly CheckedListBox NetworkList = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };

        public List<string> CheckedNetworkSsids {
            // Read this after the dialog closes. The items are the strings added in the
            // constructor, in list order.
            get { return this.NetworkList.CheckedItems.Cast<string>().ToList(); }
        }

        public ActiveScanForm(NetworkListProvider provider) {
            this.Text = Lang.APP_BTN_ACTIVE_SCAN;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = this.MaximizeBox = this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(360, 320);
            this.NetworkList.Items.AddRange(provider.AvailableNetworkSsids.Concat(provider.PotentialNetworkSsids).Distinct().ToArray());

            var okBtn = new Button { Text = Lang.TB_BTN_OK, DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
            var cancelBtn = new Button { Text = Lang.TB_BTN_CANCEL, DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right };
            var commandPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(6) };
            // The panel flows right to left, so Cancel, added first, sits at the far right with OK
            // to its left.
            commandPanel.Controls.AddRange(new Control[] { cancelBtn, okBtn });
            this.Controls.Add(this.NetworkList);
            this.Controls.Add(commandPanel);
            this.AcceptButton = okBtn;
            this.CancelButton = cancelBtn;
        }
    }
}
