/*
 * Builds the survey view's display-settings popup menu and applies the user's choices from it.
 * buttonViewSettings_Click creates a fresh menu on every click and reads each checked state and
 * slider value from Settings.Default. In visualization mode it also adds toggles and one slider
 * panel, picked by the stored visualization type. The click and value handlers write the choice
 * back to Settings.Default, save it, and ask SurveyWorkView to redraw either the overlays or the
 * heatmap. The threshold handlers also rebuild the legend. The handlers switch on the
 * Visualization setting at the moment the event fires, not on the value it had when the menu was
 * built.
 */
using NetSpot.Controls;
using NetSpot.Core.Survey;
using NetSpot.Localization;
using NetSpot.Properties;
using NetSpot.Survey;
using NetSpot.Visual.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MenuItem = NetSpot.Controls.MenuItem;
using MenuStrip = NetSpot.Controls.MenuStrip;

namespace NetSpot
{
    /// <summary>
    /// User control that is responsible for showing Survey information in many different ways.
    /// </summary>
    public partial class SurveyView : UserControl
    {
        #region Event Handlers

        /// <summary>
        /// Called when View button is clicked.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void buttonViewSettings_Click(object sender, EventArgs e)
        {
            // The clicked control is the anchor for the popup when it is shown at the end of this
            // method.
            var controlSender = sender as Control;

            // Image margin off and check margin on, so the toggle items show check marks. A new
            // menu is built on every click, so its states always match the saved settings at that
            // moment.
            var contextMenuStrip = new MenuStrip()
            {
                ShowImageMargin = false,
                ShowCheckMargin = true
            };

            // This dropdown holds the three marker-type choices and becomes the DropDown of the
            // second top-level item.
            var subMenuStrip = new ContextMenuStrip()
            {
                ShowCheckMargin = true,
                ShowImageMargin = false
            };

            // The check state comes from the stored setting.
            // ViewSettingsToolStripItemClickedEventHandler finds this item by its text and stores
            // the inverse of this state.
            contextMenuStrip.Items.Add(new MenuItem()
            {
                Text = Lang.SRV_MI_ENABLE_PATHS,
                Padding = new Padding(10, 2, 0, 2),
                ShowShortcutKeys = false,
                Checked = Settings.Default.IsPathVisible,
            });

            // CheckOnClick is false here, so the parent entry never shows a check. Its text
            // matches none of the toggles in the main click handler, so clicking it changes
            // nothing.
            contextMenuStrip.Items.Add(new MenuItem()
            {
                Text = Lang.SRV_MI_MARKER_TYPE,
                Padding = new Padding(10, 2, 0, 2),
                ShowShortcutKeys = false,
                CheckOnClick = false,
                DropDown = subMenuStrip
            });

            // Each marker entry is checked only when the stored ScanPointMarkerType equals its
            // enum value. If the stored value matches none of the three, no entry is checked.
            var sideitem = new MenuItem()
            {
                Text = Lang.SRV_MI_WITHOUT_MARKERS,
                Padding = new Padding(10, 2, 0, 2),
                ShowShortcutKeys = false,
                Checked = Settings.Default.ScanPointMarkerType == (int)SurveyWorkView.MarkerType.WithoutMerkers,
            };

            // Items are added in the order none, simple, detailed, which is the order the user
            // sees.
            subMenuStrip.Items.Add(sideitem);

            sideitem = new MenuItem()
            {
                Text = Lang.SRV_MI_SIMPLE_MARKERS,
                Padding = new Padding(10, 2, 0, 2),
                ShowShortcutKeys = false,
                Checked = Settings.Default.ScanPointMarkerType == (int)SurveyWorkView.MarkerType.SimpleMarkers,
            };

            subMenuStrip.Items.Add(sideitem);

            sideitem = new MenuItem()
            {
                Text = Lang.SRV_MI_DETAILED_MARKERS,
                Padding = new Padding(10, 2, 0, 2),
                ShowShortcutKeys = false,
                Checked = Settings.Default.ScanPointMarkerType == (int)SurveyWorkView.MarkerType.DetailedMarkers,
            };
            subMenuStrip.Items.Add(sideitem);

            // The submenu is its own ToolStrip, so its clicks go to Submenu_ItemClicked rather
            // than to the main menu's handler.
            subMenuStrip.ItemClicked += Submenu_ItemClicked;

            // Every item from here on appears only in Visualization mode. In any other mode the
            // menu holds just the paths toggle and the marker-type submenu.
            if (SurveyWorkView.Mode == SurveyWorkView.ViewMode.Visualization)
            {
                // Changing the grayed-out background redraws the heatmap, while the next two
                // toggles redraw the overlay images.
                contextMenuStrip.Items.Add(new MenuItem()
                {
                    Text = Lang.SRV_MI_ENABLE_GRAYED_OUT,
                    Padding = new Padding(10, 2, 0, 2),
                    ShowShortcutKeys = false,
                    Checked = Settings.Default.IsBgGrayedOut,
                });

                contextMenuStrip.Items.Add(new MenuItem()
                {
                    Text = Lang.SRV_MI_ENABLE_ACCESS_POINT_MARKERS,
                    Padding = new Padding(10, 2, 0, 2),
                    ShowShortcutKeys = false,
                    Checked = Settings.Default.IsAccessPointMarkersVisible,
                });

                contextMenuStrip.Items.Add(new MenuItem()
                {
                    Text = Lang.SRV_MI_ENABLE_MULTIFLOOR,
                    Padding = new Padding(10, 2, 0, 2),
                    ShowShortcutKeys = false,
                    Checked = Settings.Default.IsMultifloorModeEnabled,
                });

                // The separator divides the check toggles from the hosted slider controls that
                // follow.
                var separator = new MenuSeparator
                {
                    BackColor = Color.White,
                    ForeColor = Color.WhiteSmoke,
                    Padding = new Padding(26, 1, 26, 6)
                };

                contextMenuStrip.Items.Add(separator);

                // The access point marker threshold slider spans -96 to -10 dBm and starts at the
                // saved AccessPointMarkersRssiMin.
                var apShowMinRssiToolStripItem = new ApShowSettingsView
                {
                    LabelText = Lang.SRV_MI_ACCESS_POINT_DETECTION_PROXIMITY,
                    Units = Lang.GLOB_DBM,
                    Begin = -96,
                    End = -10,
                    Value = Settings.Default.AccessPointMarkersRssiMin
                };

                // ApShowSettingsView_ValueChanged stores the slider's value and refreshes the
                // overlays when this event fires.
                apShowMinRssiToolStripItem.ValueFixed += ApShowSettingsView_ValueChanged;

                // ToolStripControlHost wraps an ordinary control so it can be placed among menu
                // items.
                var apMinRssiToolStripItem = new ToolStripControlHost(apShowMinRssiToolStripItem);

                contextMenuStrip.Items.Add(apMinRssiToolStripItem);

                separator = new MenuSeparator
                {
                    BackColor = Color.White,
                    ForeColor = Color.WhiteSmoke,
                    Padding = new Padding(26, 1, 26, 6)
                };

                contextMenuStrip.Items.Add(separator);

                // visualSettings stays null when the stored visualization type matches none of the
                // cases below, and then no slider panel is added.
                UserControl visualSettings = null;

                // Both candidate views are created up front, and the switch fills in and keeps at
                // most one of them.
                var visualSettingsView = new VisualizationSettingsView();

                var coverageSettingsView = new ApShowSettingsView();

                // The setting is stored as an int and cast to VisualizationType. Each case sets
                // the labels, units, slider ranges and starting values for the min and max
                // sliders.
                switch ((VisualizationType)Settings.Default.Visualization)
                {
                    // Signal strength uses the same -96 to -10 dBm range for both sliders,
                    // starting at the saved RSSI minimum and maximum.
                    case VisualizationType.Signal:
                        visualSettingsView.MinLabelText = Lang.SRV_MI_MIN_RSSI;
                        visualSettingsView.MinUnits = Lang.GLOB_DBM;
                        visualSettingsView.MinBegin = -96;
                        visualSettingsView.MinEnd = -10;
                        visualSettingsView.MinValue = Settings.Default.VisualRssiMin;
                        visualSettingsView.MaxLabelText = Lang.SRV_MI_MAX_RSSI;
                        visualSettingsView.MaxUnits = Lang.GLOB_DBM;
                        visualSettingsView.MaxBegin = -96;
                        visualSettingsView.MaxEnd = -10;
                        visualSettingsView.MaxValue = Settings.Default.VisualRssiMax;
                        visualSettings = visualSettingsView;
                        break;
                    // Signal-to-interference uses a symmetric -96 to 96 dB range on both sliders.
                    case VisualizationType.SignalToInterferenceRatio:
                        visualSettingsView.MinLabelText = Lang.SRV_MI_MIN_SIR;
                        visualSettingsView.MinUnits = Lang.GLOB_DB;
                        visualSettingsView.MinBegin = -96;
                        visualSettingsView.MinEnd = 96;
                        visualSettingsView.MinValue = Settings.Default.VisualSirMin;
                        visualSettingsView.MaxLabelText = Lang.SRV_MI_MAX_SIR;
                        visualSettingsView.MaxUnits = Lang.GLOB_DB;
                        visualSettingsView.MaxBegin = -96;
                        visualSettingsView.MaxEnd = 96;
                        visualSettingsView.MaxValue = Settings.Default.VisualSirMax;
                        visualSettings = visualSettingsView;
                        break;
                    // Speed settings are stored 1,000,000 times larger than the value shown. A
                    // stored 25000000 appears as 25 on the 0 to 1000 scale, and
                    // VsView_MinValueChanged and VsView_MaxValueChanged multiply the value back
                    // when saving.
                    case VisualizationType.HttpsDownload:
                        visualSettingsView.MinLabelText = Lang.SRV_MI_MIN_DOWNLOAD_SPEED;
                        visualSettingsView.MinUnits = Lang.GLOB_MBPS;
                        visualSettingsView.MinBegin = 0;
                        visualSettingsView.MinEnd = 1000;
                        visualSettingsView.MinValue = Settings.Default.VisualDownloadMin / 1000000;
                        visualSettingsView.MaxLabelText = Lang.SRV_MI_MAX_DOWNLOAD_SPEED;
                        visualSettingsView.MaxUnits = Lang.GLOB_MBPS;
                        visualSettingsView.MaxBegin = 0;
                        visualSettingsView.MaxEnd = 1000;
                        visualSettingsView.MaxValue = Settings.Default.VisualDownloadMax / 1000000;
                        visualSettings = visualSettingsView;
                        break;
                    // Upload uses the same divide-by-1,000,000 scaling and 0 to 1000 range as
                    // download.
                    case VisualizationType.HttpsUpload:
                        visualSettingsView.MinLabelText = Lang.SRV_MI_MIN_UPLOAD_SPEED;
                        visualSettingsView.MinUnits = Lang.GLOB_MBPS;
                        visualSettingsView.MinBegin = 0;
                        visualSettingsView.MinEnd = 1000;
                        visualSettingsView.MinValue = Settings.Default.VisualUploadMin / 1000000;
                        visualSettingsView.MaxLabelText = Lang.SRV_MI_MAX_UPLOAD_SPEED;
                        visualSettingsView.MaxUnits = Lang.GLOB_MBPS;
                        visualSettingsView.MaxBegin = 0;
                        visualSettingsView.MaxEnd = 1000;
                        visualSettingsView.MaxValue = Settings.Default.VisualUploadMax / 1000000;
                        visualSettings = visualSettingsView;
                        break;
                    // The transmit rate uses the same 1,000,000 scaling as the speed cases.
                    case VisualizationType.WirelessTransmitRate:
                        visualSettingsView.MinLabelText = Lang.SRV_MI_MIN_WIRELESS_TRANSMIT_RATE;
                        visualSettingsView.MinUnits = Lang.GLOB_MBPS;
                        visualSettingsView.MinBegin = 0;
                        visualSettingsView.MinEnd = 1000;
                        visualSettingsView.MinValue = Settings.Default.VisualTransmitRateMin / 1000000;
                        visualSettingsView.MaxLabelText = Lang.SRV_MI_MAX_WIRELESS_TRANSMIT_RATE;
                        visualSettingsView.MaxUnits = Lang.GLOB_MBPS;
                        visualSettingsView.MaxBegin = 0;
                        visualSettingsView.MaxEnd = 1000;
                        visualSettingsView.MaxValue = Settings.Default.VisualTransmitRateMax / 1000000;
                        visualSettings = visualSettingsView;
                        break;
                    // In the "low" visualizations the Min slider holds the critical threshold and
                    // the Max slider the acceptable one. The min and max handlers write them back
                    // to the Critical and Acceptable settings.
                    case VisualizationType.LowSignal:
                        visualSettingsView.MinLabelText = Lang.SRV_MI_CRITICAL_RSSI;
                        visualSettingsView.MinUnits = Lang.GLOB_DBM;
                        visualSettingsView.MinBegin = -96;
                        visualSettingsView.MinEnd = -10;
                        visualSettingsView.MinValue = Settings.Default.VisualRssiCritical;
                        visualSettingsView.MaxLabelText = Lang.SRV_MI_ACCEPTABLE_RSSI;
                        visualSettingsView.MaxUnits = Lang.GLOB_DBM;
                        visualSettingsView.MaxBegin = -96;
                        visualSettingsView.MaxEnd = -10;
                        visualSettingsView.MaxValue = Settings.Default.VisualRssiAcceptable;
                        visualSettings = visualSettingsView;
                        break;
                    // Overlapping channels reuse the SIR range of -96 to 96 dB, storing critical
                    // and acceptable SIR levels.
                    case VisualizationType.OverlappingChannels:
                        visualSettingsView.MinLabelText = Lang.SRV_MI_CRITICAL_SIR;
                        visualSettingsView.MinUnits = Lang.GLOB_DB;
                        visualSettingsView.MinBegin = -96;
                        visualSettingsView.MinEnd = 96;
                        visualSettingsView.MinValue = Settings.Default.VisualSirCritical;
                        visualSettingsView.MaxLabelText = Lang.SRV_MI_ACCEPTABLE_SIR;
                        visualSettingsView.MaxUnits = Lang.GLOB_DB;
                        visualSettingsView.MaxBegin = -96;
                        visualSettingsView.MaxEnd = 96;
                        visualSettingsView.MaxValue = Settings.Default.VisualSirAcceptable;
                        visualSettings = visualSettingsView;
                        break;
                    // Critical and acceptable download thresholds are scaled by 1,000,000 just
                    // like the plain download limits.
                    case VisualizationType.LowHttpsDownload:
                        visualSettingsView.MinLabelText = Lang.SRV_MI_CRITICAL_DOWNLOAD_SPEED;
                        visualSettingsView.MinUnits = Lang.GLOB_MBPS;
                        visualSettingsView.MinBegin = 0;
                        visualSettingsView.MinEnd = 1000;
                        visualSettingsView.MinValue = Settings.Default.VisualDownloadCritical / 1000000;
                        visualSettingsView.MaxLabelText = Lang.SRV_MI_ACCEPTABLE_DOWNLOAD_SPEED;
                        visualSettingsView.MaxUnits = Lang.GLOB_MBPS;
                        visualSettingsView.MaxBegin = 0;
                        visualSettingsView.MaxEnd = 1000;
                        visualSettingsView.MaxValue = Settings.Default.VisualDownloadAcceptable / 1000000;
                        visualSettings = visualSettingsView;
                        break;
                    // Critical and acceptable upload thresholds use the same 1,000,000 scaling.
                    case VisualizationType.LowHttpsUpload:
                        visualSettingsView.MinLabelText = Lang.SRV_MI_CRITICAL_UPLOAD_SPEED;
                        visualSettingsView.MinUnits = Lang.GLOB_MBPS;
                        visualSettingsView.MinBegin = 0;
                        visualSettingsView.MinEnd = 1000;
                        visualSettingsView.MinValue = Settings.Default.VisualUploadCritical / 1000000;
                        visualSettingsView.MaxLabelText = Lang.SRV_MI_ACCEPTABLE_UPLOAD_SPEED;
                        visualSettingsView.MaxUnits = Lang.GLOB_MBPS;
                        visualSettingsView.MaxBegin = 0;
                        visualSettingsView.MaxEnd = 1000;
                        visualSettingsView.MaxValue = Settings.Default.VisualUploadAcceptable / 1000000;
                        visualSettings = visualSettingsView;
                        break;
                    // Coverage visualizations use one single-value slider instead of a min/max
                    // pair. Each coverage type reads its own RSSI setting, and
                    // CoverageView_ValueFixed chooses which one to write by checking the
                    // visualization type again.
                    case VisualizationType.AccessPointCoverage:
                        coverageSettingsView.LabelText = Lang.SRV_MI_ACCESS_POINT_QUANTITY_PARAM;
                        coverageSettingsView.Units = Lang.GLOB_DBM;
                        coverageSettingsView.Begin = -96;
                        coverageSettingsView.End = -10;
                        coverageSettingsView.Value = Settings.Default.AccessPointCoverageRssi;
                        // The coverage handler is attached only in the three coverage cases, so it
                        // is attached only to the one view that gets shown.
                        coverageSettingsView.ValueFixed += CoverageView_ValueFixed;
                        visualSettings = coverageSettingsView;
                        break;
                    case VisualizationType.BandCoverage:
                        coverageSettingsView.LabelText = Lang.SRV_MI_BAND_COVERAGE_PARAM;
                        coverageSettingsView.Units = Lang.GLOB_DBM;
                        coverageSettingsView.Begin = -96;
                        coverageSettingsView.End = -10;
                        coverageSettingsView.Value = Settings.Default.BandCoverageRssi;
                        coverageSettingsView.ValueFixed += CoverageView_ValueFixed;
                        visualSettings = coverageSettingsView;
                        break;
                    case VisualizationType.PhyModeCoverage:
                        coverageSettingsView.LabelText = Lang.SRV_MI_PHY_MODE_COVERAGE_PARAM;
                        coverageSettingsView.Units = Lang.GLOB_DBM;
                        coverageSettingsView.Begin = -96;
                        coverageSettingsView.End = -10;
                        coverageSettingsView.Value = Settings.Default.PhyModeCoverageRssi;
                        coverageSettingsView.ValueFixed += CoverageView_ValueFixed;
                        visualSettings = coverageSettingsView;
                        break;
                }

                // These subscriptions sit outside the switch, so every min/max case gets them
                // without repeating the lines in each branch.
                visualSettingsView.MinValueFixed += VsView_MinValueChanged;
                visualSettingsView.MaxValueFixed += VsView_MaxValueChanged;

                // This is null only when no case matched, as noted where visualSettings is
                // declared.
                if (visualSettings != null)
                {
                    var visualSettingsItem = new ToolStripControlHost(visualSettings);

                    contextMenuStrip.Items.Add(visualSettingsItem);
                }
            }

            // One handler serves every top-level item. It skips anything that is not a menu item,
            // such as the separators and hosted sliders.
            contextMenuStrip.ItemClicked += ViewSettingsToolStripItemClickedEventHandler;
            // Measuring with an unbounded size gives the menu its natural preferred size, so the
            // hosted slider panels are not squeezed.
            contextMenuStrip.Size = contextMenuStrip.GetPreferredSize(new Size(int.MaxValue, int.MaxValue));
            // The anchor point is the sender's top-right corner. With AboveLeft the menu opens
            // upward and to the left of that point, so it sits above the button with its right
            // edge aligned to the button's right edge.
            contextMenuStrip.Show(controlSender, new Point(controlSender.Width, 0), ToolStripDropDownDirection.AboveLeft);
        }


        /// <summary>
        /// Called when a marker type menu item is clicked.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void Submenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only menu items can set a marker type, and any other clicked item type makes the
            // cast return null, so it is ignored.
            var markerTypeToolStripItem = e.ClickedItem as ToolStripMenuItem;

            if (markerTypeToolStripItem != null)
            {
                // The entry is found by comparing its displayed text with the localized strings,
                // so the three marker labels must stay distinct. Each branch stores the type,
                // saves the settings and redraws only the overlays, since marker style does not
                // affect the heatmap.
                if (markerTypeToolStripItem.Text == Lang.SRV_MI_WITHOUT_MARKERS)
                {
                    Settings.Default.ScanPointMarkerType = (int)SurveyWorkView.MarkerType.WithoutMerkers;
                    Settings.Default.Save();
                    this.SurveyWorkView.UpdateOverlayImages();
                }
                else if (markerTypeToolStripItem.Text == Lang.SRV_MI_SIMPLE_MARKERS)
                {
                    Settings.Default.ScanPointMarkerType = (int)SurveyWorkView.MarkerType.SimpleMarkers;
                    Settings.Default.Save();
                    this.SurveyWorkView.UpdateOverlayImages();
                }
                else if (markerTypeToolStripItem.Text == Lang.SRV_MI_DETAILED_MARKERS)
                {
                    Settings.Default.ScanPointMarkerType = (int)SurveyWorkView.MarkerType.DetailedMarkers;
                    Settings.Default.Save();
                    this.SurveyWorkView.UpdateOverlayImages();
                }
            }
        }

        /// <summary>
        /// Called when value of the coverage visualization changed
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void CoverageView_ValueFixed(object sender, EventArgs e)
        {
            // A direct cast works because this handler is only subscribed on ApShowSettingsView
            // instances.
            var coverageView = (ApShowSettingsView)sender;

            // The target setting depends on the visualization type when the event fires. If that
            // is not a coverage type, nothing is stored, but the settings are still saved and the
            // heatmap is still redrawn.
            switch ((VisualizationType)Settings.Default.Visualization)
            {
                case VisualizationType.AccessPointCoverage:
                    Settings.Default.AccessPointCoverageRssi = coverageView.Value;
                    break;
                case VisualizationType.BandCoverage:
                    Settings.Default.BandCoverageRssi = coverageView.Value;
                    break;
                case VisualizationType.PhyModeCoverage:
                    Settings.Default.PhyModeCoverageRssi = coverageView.Value;
                    break;
            }
            Settings.Default.Save();

            // The coverage threshold decides which points colour the heatmap, so the heatmap is
            // redrawn rather than the overlays.
            this.SurveyWorkView.UpdateHeatmap();
        }

        /// <summary>
        /// Called when the access point detection proximity is changed
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void ApShowSettingsView_ValueChanged(object sender, EventArgs e)
        {
            // The access point marker threshold only affects the marker overlay, which is why this
            // handler refreshes overlays and not the heatmap.
            var apShowView = (ApShowSettingsView)sender;

            // Stored as the slider value with no scaling, matching how the slider was filled from
            // AccessPointMarkersRssiMin.
            Settings.Default.AccessPointMarkersRssiMin = apShowView.Value;
            Settings.Default.Save();

            this.SurveyWorkView.UpdateOverlayImages();
        }

        /// <summary>
        /// Called when minimum colour setting is changed
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void VsView_MinValueChanged(object sender, EventArgs e)
        {
            // This handler matches the switch in buttonViewSettings_Click case for case, so the
            // Min slider writes to the same setting it was read from.
            var vsView = (VisualizationSettingsView)sender;

            switch ((VisualizationType)Settings.Default.Visualization)
            {
                case VisualizationType.Signal:
                    Settings.Default.VisualRssiMin = vsView.MinValue;
                    break;
                case VisualizationType.SignalToInterferenceRatio:
                    Settings.Default.VisualSirMin = vsView.MinValue;
                    break;
                case VisualizationType.HttpsDownload:
                    // The factor reverses the display scaling: a slider value of 25 is stored as
                    // 25000000.
                    Settings.Default.VisualDownloadMin = 1000000 * vsView.MinValue;
                    break;
                case VisualizationType.HttpsUpload:
                    Settings.Default.VisualUploadMin = 1000000 * vsView.MinValue;
                    break;
                case VisualizationType.WirelessTransmitRate:
                    Settings.Default.VisualTransmitRateMin = 1000000 * vsView.MinValue;
                    break;
                case VisualizationType.LowSignal:
                    // In the low-signal case the Min slider is the critical RSSI rather than a
                    // colour range minimum.
                    Settings.Default.VisualRssiCritical = vsView.MinValue;
                    break;
                case VisualizationType.OverlappingChannels:
                    Settings.Default.VisualSirCritical = vsView.MinValue;
                    break;
                case VisualizationType.LowHttpsDownload:
                    Settings.Default.VisualDownloadCritical = 1000000 * vsView.MinValue;
                    break;
                case VisualizationType.LowHttpsUpload:
                    Settings.Default.VisualUploadCritical = 1000000 * vsView.MinValue;
                    break;
            }

            // Settings are saved before the redraws, so the heatmap and legend are built from the
            // stored values.
            Settings.Default.Save();

            this.SurveyWorkView.UpdateHeatmap();
            // The legend shows the current threshold range, so it is rebuilt along with the
            // heatmap.
            this.AdjustLegendPictureBox();
        }


        /// <summary>
        /// Called when colour settings are changed
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void VsView_MaxValueChanged(object sender, EventArgs e)
        {
            // This mirrors VsView_MinValueChanged, but for the Max slider and the Max/Acceptable
            // settings.
            var vsView = (VisualizationSettingsView)sender;

            switch ((VisualizationType)Settings.Default.Visualization)
            {
                case VisualizationType.Signal:
                    Settings.Default.VisualRssiMax = vsView.MaxValue;
                    break;
                case VisualizationType.SignalToInterferenceRatio:
                    Settings.Default.VisualSirMax = vsView.MaxValue;
                    break;
                case VisualizationType.HttpsDownload:
                    // A slider value of 100 is stored as 100000000, reversing the division done
                    // when the menu was built.
                    Settings.Default.VisualDownloadMax = 1000000 * vsView.MaxValue;
                    break;
                case VisualizationType.HttpsUpload:
                    Settings.Default.VisualUploadMax = 1000000 * vsView.MaxValue;
                    break;
                case VisualizationType.WirelessTransmitRate:
                    Settings.Default.VisualTransmitRateMax = 1000000 * vsView.MaxValue;
                    break;
                case VisualizationType.LowSignal:
                    // In the low-signal case the Max slider is the acceptable RSSI.
                    Settings.Default.VisualRssiAcceptable = vsView.MaxValue;
                    break;
                case VisualizationType.OverlappingChannels:
                    Settings.Default.VisualSirAcceptable = vsView.MaxValue;
                    break;
                case VisualizationType.LowHttpsDownload:
                    Settings.Default.VisualDownloadAcceptable = 1000000 * vsView.MaxValue;
                    break;
                case VisualizationType.LowHttpsUpload:
                    Settings.Default.VisualUploadAcceptable = 1000000 * vsView.MaxValue;
                    break;
            }
            // As in the min handler, the settings are saved first and then the heatmap and legend
            // are redrawn.
            Settings.Default.Save();

            this.SurveyWorkView.UpdateHeatmap();
            this.AdjustLegendPictureBox();
        }

        /// <summary>
        /// Called when a view settings menu item is clicked.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void ViewSettingsToolStripItemClickedEventHandler(object sender, ToolStripItemClickedEventArgs e)
        {
            // Hosted controls and separators also raise ItemClicked, and this check skips them.
            if (e.ClickedItem is ToolStripMenuItem)
            {
                var item = (ToolStripMenuItem)e.ClickedItem;
                // The new state is the inverse of the item's current check. The item itself is not
                // updated here, because the menu is rebuilt from settings on the next open.
                bool isChecked = !item.Checked;

                // The toggle is found by comparing its localized text with the label used when it
                // was created, so the labels must stay distinct.
                if (item.Text == Lang.SRV_MI_ENABLE_PATHS)
                {
                    Settings.Default.IsPathVisible = isChecked;
                    Settings.Default.Save();
                    this.SurveyWorkView.UpdateOverlayImages();
                }
                else if (item.Text == Lang.SRV_MI_ENABLE_ACCESS_POINT_MARKERS)
                {
                    // Access point markers are drawn in the overlay, so only the overlay images
                    // are refreshed.
                    Settings.Default.IsAccessPointMarkersVisible = isChecked;
                    Settings.Default.Save();
                    this.SurveyWorkView.UpdateOverlayImages();
                }
                else if (item.Text == Lang.SRV_MI_ENABLE_GRAYED_OUT)
                {
                    // The grayed-out background is part of the heatmap rendering, so it is the
                    // only toggle here that calls UpdateHeatmap.
                    Settings.Default.IsBgGrayedOut = isChecked;
                    Settings.Default.Save();
                    this.SurveyWorkView.UpdateHeatmap();
                }
                else if (item.Text == Lang.SRV_MI_ENABLE_MULTIFLOOR)
                {
                    // Multifloor mode is stored like the other toggles and triggers an overlay
                    // refresh.
                    Settings.Default.IsMultifloorModeEnabled = isChecked;
                    Settings.Default.Save();
                    this.SurveyWorkView.UpdateOverlayImages();
                }
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Updates legend to current picture box size.
        /// </summary>
        private void AdjustLegendPictureBox()
        {
            // Without Program.Base there is no painter to draw with, so the legend image is left
            // as it is.
            if (Program.Base != null)
            {
                // Only the first image variant is replaced. It is drawn at the box's current
                // client size for the stored visualization type, and Invalidate then forces a
                // repaint.
                m_Legend_ImageBox.Image.Variants[0].Image = Program.Base.Painter.GetLegendImage(m_Legend_ImageBox.ClientSize, (VisualizationType)Settings.Default.Visualization);
                m_Legend_ImageBox.Invalidate();
            }
        }

        /// <summary>
        /// Updates legend for the results of wi-fi network scanning.
        /// </summary>
        private void UpdatePhyModeLegend(WlanScanResult result)   
        {
            // With no Program.Base there is no painter, so the legend is left unchanged.
            if (Program.Base != null)
            {
                // The capacity of 5 is only an initial size hint, and the list grows past it if
                // more modes are found.
                var phyModes = new List<string>(5);
                // A null result leaves the list empty, so the legend is drawn with no PHY modes.
                if (result != null)
                {
                    foreach (var network in result.NetworkList)
                    {
                        // A network counts only if its BSSID is selected in the current snapshot
                        // and its RSSI is at or above PhyModeCoverageRssi. With a threshold of
                        // -70, a network at -65 counts and one at -75 does not.
                        if (m_ProjectManagement.CurrentSnapshot.SelectedBssids.Contains(network.BSSID) &&
                            Settings.Default.PhyModeCoverageRssi <= network.Rssi)
                        {
                            foreach (var phyMode in network.PHYModes)
                            {
                                // Each PHY mode is turned into its display name, and duplicates
                                // are dropped while keeping the order each name first appears in.
                                var phyModeName = WlanNetwork.PHYModeString(phyMode);
                                if (!phyModes.Contains(phyModeName))
                                {
                                    phyModes.Add(phyModeName);
                                }
                            }
                        }
                    }
                }
                // The legend is always drawn as PhyModeCoverage here, whatever the stored
                // visualization type, and the collected mode names are passed to it.
                m_Legend_ImageBox.Image.Variants[0].Image = Program.Base.Painter.GetLegendImage(m_Legend_ImageBox.ClientSize, VisualizationType.PhyModeCoverage, phyModes.ToArray());
                m_Legend_ImageBox.Invalidate();
            }
        }
        #endregion 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The standard designer dispose pattern: components is disposed only when called from
            // Dispose() and not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base class is called in both cases so it can release its own resources.
            base.Dispose(disposing);
        }
    }
}
