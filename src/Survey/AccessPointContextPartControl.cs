using System.Windows.Forms;

using NetSpot.Localization;

namespace NetSpot.Survey
{
    /// <summary>
    /// Provides information about single hosting point
    /// </summary>
    public partial class AccessPointContextPartControl : UserControl
    {
        /// <summary>
        /// Creates popup control that shows information about hosting point
        /// </summary>
        public AccessPointContextPartControl()
        {
            // Must run before the localized texts below, because the labels are created here.
            InitializeComponent();

            m_BssidKey_Label.Text = Lang.SRV_POP_BSSID;
            m_SsidKey_Label.Text = Lang.SRV_POP_SSID;
            m_AliasKey_Label.Text = Lang.SRV_POP_ALIAS;
            m_VendorKey_Label.Text = Lang.SRV_POP_VENDOR;
            m_ChannelKey_Label.Text = Lang.SRV_POP_CHANNEL;
            m_PhyModeKey_Label.Text = Lang.SRV_POP_PHY_MODE;
            m_SecurityKey_Label.Text = Lang.SRV_POP_SECURITY_MODE;
            m_ManualPosition_CheckBox.Text = Lang.SRV_POP_CB_ENABLE_MANUAL_POSITION;
            m_ManualPositionEnabled_Label.Text = Lang.SRV_POP_DRAG_HINT;
            m_ShowInList_Button.Text = Lang.SRV_POP_BTN_SHOW;
        }

        /// <summary>
        /// Occurs when the user request to highlight corresponding item in list of access points
        /// </summary>
        public event System.EventHandler HighlightRequested;

        /// <summary>
        /// Occurs when the user toggle access point manual position status.
        /// </summary>
        public event System.EventHandler ManualPositioningChanged;

		private void OnHighlightRequested(System.EventArgs args)
        {
            // Raising with no subscribers is a no-op.
            HighlightRequested?.Invoke(this, args);
        }

        private void OnManualPositioningChanged(System.EventArgs args)
        {
            ManualPositioningChanged?.Invoke(this, args);
        }

        /// <summary>
        /// BSSID of hosting point
        /// </summary>
        public string Bssid
        {
            get
            {
                // Until set, this returns the designer's placeholder text rather than an empty
                // string; the same holds for the other value properties.
                return m_BssidValue_Label.Text;
            }
            set
            {
                // Long values are cut with an ellipsis by the label, but the getter still returns
                // the full text.
                m_BssidValue_Label.Text = value;
            }
        }

        /// <summary>
        /// SSID of hosting point
        /// </summary>
        public string Ssid
        {
            get
            {
                return m_SsidValue_Label.Text;
            }
            set
            {
                m_SsidValue_Label.Text = value;
            }
        }

        /// <summary>
        /// Alias of hosting point
        /// </summary>
        public string Alias
        {
            get
            {
                return m_AliasValue_Label.Text;
            }
            set
            {
                m_AliasValue_Label.Text = value;
            }
        }

        /// <summary>
        /// Vendor of hosting point (from OUI)
        /// </summary>
        public string Vendor
        {
            get
            {
                return m_VendorValue_Label.Text;
            }
            set
            {
                m_VendorValue_Label.Text = value;
            }
        }

        /// <summary>
        /// Channel on which hosting point is operating
        /// </summary>
        public string Channel
        {
            get
            {
                return m_ChannelValue_Label.Text;
            }
            set
            {
                m_ChannelValue_Label.Text = value;
            }
        }

        /// <summary>
        /// PHY mode of the hosting point
        /// </summary>
        public string PhyMode
        {
            get
            {
                return m_PhyModeValue_Label.Text;
            }
            set
            {
                m_PhyModeValue_Label.Text = value;
            }
        }

        /// <summary>
        /// Security of hosting point
        /// </summary>
        public string Security
        {
            get
            {
                return m_SecurityValue_Label.Text;
            }
            set
            {
                m_SecurityValue_Label.Text = value;
            }
        }

        /// <summary>
        /// Enables or disables "Show" button. Button allows to jump to list of access points from popup
        /// </summary>
        public bool IsShowInListButtonEnabled
        {
            get
            {
                return m_ShowInList_Button.Enabled;
            }
            set
            {
                // A disabled button raises no Click, so HighlightRequested cannot occur while this
                // is false.
                m_ShowInList_Button.Enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether manual access point positioning enabled
        /// </summary>
        public bool IsManualPositionEnabled
        {
            get
            {
                return m_ManualPosition_CheckBox.Checked;
            }
            set
            {
                // Setting Checked to a different value raises CheckedChanged, so a programmatic
                // change also toggles the drag hint and raises ManualPositioningChanged; assigning
                // the current value raises neither.
                m_ManualPosition_CheckBox.Checked = value;
            }
        }

        private void ManualPosition_CheckBox_CheckedChanged(object sender, System.EventArgs args)
        {
            CheckBox checkBox = (CheckBox)sender;
            // The drag hint starts hidden in the designer and from then on mirrors the check box.
            m_ManualPositionEnabled_Label.Visible = checkBox.Checked;

            // Carries no state, so handlers must read IsManualPositionEnabled to learn whether
            // positioning was switched on or off.
            OnManualPositioningChanged(System.EventArgs.Empty);
        }

        private void ShowInList_Button_Click(object sender, System.EventArgs args)
        {
            // Only raises the event; selecting the item in the list is left to the handler.
            OnHighlightRequested(System.EventArgs.Empty);
        }
    }
}
