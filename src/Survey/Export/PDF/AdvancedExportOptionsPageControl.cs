/*
 * Lets the user pick what goes into a PDF survey report: zones and their snapshots in a two-level
 * checked tree, twelve visualizations that each have per-access-point and per-frequency-band
 * sub-options, and a set of report parts. The ReportOptions setter loads a ReportOptions into
 * these controls, and the getter builds a new one from them. Both walk the visualizations in the
 * same fixed index order. Check handlers keep parent and child tree checks in step, and they
 * enable a visualization's sub-options only while its main box is checked. They also call
 * AdjustExportButton, so the export button is enabled only when a zone and a visualization are
 * both checked. The three buttons do nothing but raise Canceled, BackRequested or ExportRequested.
 */
using NetSpot.Core.Survey;
using NetSpot.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace NetSpot.Survey.Export.PDF
{
    public partial class AdvancedExportOptionsPageControl : UserControl
    {
        #region Events and delegates.
        /// <summary>
        /// Raised by the cancel button. Browsable(false) keeps this event, and the two below, out
        /// of the designer's property grid.
        /// </summary>
        [Browsable(false)]
        public event EventHandler Canceled;

        /// <summary>
        /// Raised by the back button through OnBackRequested.
        /// </summary>
        [Browsable(false)]
        public event EventHandler BackRequested;

        /// <summary>
        /// Raised by the export button. That button is enabled only while AdjustExportButton finds
        /// at least one checked zone and one checked main visualization.
        /// </summary>
        [Browsable(false)]
        public event EventHandler ExportRequested;
        #endregion

        #region Properties.
        /// <summary>
        /// Reads and writes the whole page state as one ReportOptions. The setter fills the
        /// controls; the getter rebuilds an object from whatever the user has changed since then.
        /// </summary>
        [Browsable(false)]
        public ReportOptions ReportOptions
        {
            // Builds a new object on every read, so changing the returned ReportOptions has no
            // effect on the controls.
            get
            {
                ReportOptions options = new ReportOptions();

                // The eight part checkboxes map one-to-one onto the Is...Included flags, the same
                // pairs the setter writes.
                options.IsSamplingPointsIncluded = SamplingPointsCheckBox.Checked;
                options.IsAccessPointListIncluded = ApListCheckBox.Checked;
                options.IsAccessPointIndicatorsIncluded = ApIndicatorsCheckBox.Checked;
                options.IsAccessPointNamesIncluded = ApNamesCheckBox.Checked;
                options.IsTitlePageIncluded = TitlePageCheckBox.Checked;
                options.IsContentsIncluded = ContentsPageCheckBox.Checked;
                options.IsGeneralInfoIncluded = GeneralInfoPageCheckBox.Checked;
                options.IsSurveyPathIncluded = SurveyPathCheckBox.Checked;

                // Top-level tree nodes become zones and their direct children become snapshots;
                // deeper nodes are not read. Name comes from the node text, and Tag is handed back
                // exactly as the setter stored it.
                List<ZoneOption> zones = new List<ZoneOption>(ZonesTreeView.Nodes.Count);
                foreach (TreeNode zone in ZonesTreeView.Nodes)
                {
                    ZoneOption zoneOption = new ZoneOption();
                    zoneOption.IsIncluded = zone.Checked;
                    zoneOption.Name = zone.Text;
                    zoneOption.Tag = zone.Tag;
                    List<SnapshotOption> snapshots = new List<SnapshotOption>(zone.Nodes.Count);
                    foreach (TreeNode snapshot in zone.Nodes)
                    {
                        SnapshotOption snapshotOption = new SnapshotOption();
                        snapshotOption.IsIncluded = snapshot.Checked;
                        snapshotOption.Name = snapshot.Text;
                        snapshotOption.Tag = snapshot.Tag;
                        snapshots.Add(snapshotOption);
                    }
                    zoneOption.Snapshots = snapshots;
                    zones.Add(zoneOption);
                }

                // The twelve entries are added in a fixed order: signal level,
                // signal-to-interference, access point quantity, band coverage, PHY mode coverage,
                // download speed, upload speed, transmit rate, low signal, overlapping channels,
                // low download rate and low upload rate. This matches indices 0 to 11 in the
                // setter and rows 0 to 11 of the layout.
                List<VisualizationOption> visualizations = new List<VisualizationOption>(12);
                VisualizationOption visualizationOption;

                visualizationOption = new VisualizationOption();
                visualizationOption.IsIncluded = SignalLevelCheckBox.Checked;
                visualizationOption.IsIncludedPerAccessPoints = SignalLevelPerApCheckBox.Checked;
                visualizationOption.IsIncludedPerFrequencyBand = SignalLevelPerFreqCheckBox.Checked;
                visualizationOption.Name = SignalLevelCheckBox.Text;
                // Type is unboxed from the Tag that the setter stored on the main checkbox, so
                // reading the getter expects a prior set with at least twelve visualizations. The
                // Name round-trips the same way through the checkbox Text.
                visualizationOption.Type = (VisualizationType)SignalLevelCheckBox.Tag;
                visualizations.Add(visualizationOption);

                visualizationOption = new VisualizationOption();
                visualizationOption.IsIncluded = SignalToInterferenceRatioCheckBox.Checked;
                visualizationOption.IsIncludedPerAccessPoints = SignalToInterferenceRatioPerApCheckBox.Checked;
                visualizationOption.IsIncludedPerFrequencyBand = SignalToInterferenceRatioPerFreqCheckBox.Checked;
                visualizationOption.Name = SignalToInterferenceRatioCheckBox.Text;
                visualizationOption.Type = (VisualizationType)SignalToInterferenceRatioCheckBox.Tag;
                visualizations.Add(visualizationOption);

                visualizationOption = new VisualizationOption();
                visualizationOption.IsIncluded = AccessPointsQuantityCheckBox.Checked;
                visualizationOption.IsIncludedPerAccessPoints = AccessPointsQuantityPerApCheckBox.Checked;
                visualizationOption.IsIncludedPerFrequencyBand = AccessPointsQuantityPerFreqCheckBox.Checked;
                visualizationOption.Name = AccessPointsQuantityCheckBox.Text;
                visualizationOption.Type = (VisualizationType)AccessPointsQuantityCheckBox.Tag;
                visualizations.Add(visualizationOption);

                visualizationOption = new VisualizationOption();
                visualizationOption.IsIncluded = BandCoverageCheckBox.Checked;
                visualizationOption.IsIncludedPerAccessPoints = BandCoveragePerApCheckBox.Checked;
                visualizationOption.IsIncludedPerFrequencyBand = BandCoveragePerFreqCheckBox.Checked;
                visualizationOption.Name = BandCoverageCheckBox.Text;
                visualizationOption.Type = (VisualizationType)BandCoverageCheckBox.Tag;
                visualizations.Add(visualizationOption);

                visualizationOption = new VisualizationOption();
                visualizationOption.IsIncluded = PhyModeCoverageCheckBox.Checked;
                visualizationOption.IsIncludedPerAccessPoints = PhyModeCoveragePerApCheckBox.Checked;
                visualizationOption.IsIncludedPerFrequencyBand = PhyModeCoveragePerFreqCheckBox.Checked;
                visualizationOption.Name = PhyModeCoverageCheckBox.Text;
                visualizationOption.Type = (VisualizationType)PhyModeCoverageCheckBox.Tag;
                visualizations.Add(visualizationOption);

                visualizationOption = new VisualizationOption();
                visualizationOption.IsIncluded = DownloadSpeedCheckBox.Checked;
                visualizationOption.IsIncludedPerAccessPoints = DownloadSpeedPerApCheckBox.Checked;
                visualizationOption.IsIncludedPerFrequencyBand = DownloadSpeedPerFreqCheckBox.Checked;
                visualizationOption.Name = DownloadSpeedCheckBox.Text;
                visualizationOption.Type = (VisualizationType)DownloadSpeedCheckBox.Tag;
                visualizations.Add(visualizationOption);

                visualizationOption = new VisualizationOption();
                visualizationOption.IsIncluded = UploadSpeedCheckBox.Checked;
                visualizationOption.IsIncludedPerAccessPoints = UploadSpeedPerApCheckBox.Checked;
                visualizationOption.IsIncludedPerFrequencyBand = UploadSpeedPerFreqCheckBox.Checked;
                visualizationOption.Name = UploadSpeedCheckBox.Text;
                visualizationOption.Type = (VisualizationType)UploadSpeedCheckBox.Tag;
                visualizations.Add(visualizationOption);

                visualizationOption = new VisualizationOption();
                visualizationOption.IsIncluded = TransmitRateCheckBox.Checked;
                visualizationOption.IsIncludedPerAccessPoints = TransmitRatePerApCheckBox.Checked;
                visualizationOption.IsIncludedPerFrequencyBand = TransmitRatePerFreqCheckBox.Checked;
                visualizationOption.Name = TransmitRateCheckBox.Text;
                visualizationOption.Type = (VisualizationType)TransmitRateCheckBox.Tag;
                visualizations.Add(visualizationOption);

                visualizationOption = new VisualizationOption();
                visualizationOption.IsIncluded = LowSignalCheckBox.Checked;
                visualizationOption.IsIncludedPerAccessPoints = LowSignalPerApCheckBox.Checked;
                visualizationOption.IsIncludedPerFrequencyBand = LowSignalPerFreqCheckBox.Checked;
                visualizationOption.Name = LowSignalCheckBox.Text;
                visualizationOption.Type = (VisualizationType)LowSignalCheckBox.Tag;
                visualizations.Add(visualizationOption);

                visualizationOption = new VisualizationOption();
                visualizationOption.IsIncluded = OverlappingChannelsCheckBox.Checked;
                visualizationOption.IsIncludedPerAccessPoints = OverlappingChannelsPerApCheckBox.Checked;
                visualizationOption.IsIncludedPerFrequencyBand = OverlappingChannelsPerFreqCheckBox.Checked;
                visualizationOption.Name = OverlappingChannelsCheckBox.Text;
                visualizationOption.Type = (VisualizationType)OverlappingChannelsCheckBox.Tag;
                visualizations.Add(visualizationOption);

                visualizationOption = new VisualizationOption();
                visualizationOption.IsIncluded = LowDownloadRateCheckBox.Checked;
                visualizationOption.IsIncludedPerAccessPoints = LowDownloadRatePerApCheckBox.Checked;
                visualizationOption.IsIncludedPerFrequencyBand = LowDownloadRatePerFreqCheckBox.Checked;
                visualizationOption.Name = LowDownloadRateCheckBox.Text;
                visualizationOption.Type = (VisualizationType)LowDownloadRateCheckBox.Tag;
                visualizations.Add(visualizationOption);

                visualizationOption = new VisualizationOption();
                visualizationOption.IsIncluded = LowUploadRateCheckBox.Checked;
                visualizationOption.IsIncludedPerAccessPoints = LowUploadRatePerApCheckBox.Checked;
                visualizationOption.IsIncludedPerFrequencyBand = LowUploadRatePerFreqCheckBox.Checked;
                visualizationOption.Name = LowUploadRateCheckBox.Text;
                visualizationOption.Type = (VisualizationType)LowUploadRateCheckBox.Tag;
                visualizations.Add(visualizationOption);

                // Zones and visualizations are attached only after both lists are complete.
                options.Zones = zones;
                options.Visualizations = visualizations;

                return options;
            }
            // Replaces the part checks, the whole tree and, when there are enough entries, all
            // twelve visualization rows. Each Checked assignment that changes a value raises that
            // checkbox's CheckedChanged handler.
            set
            {
                SamplingPointsCheckBox.Checked = value.IsSamplingPointsIncluded;
                ApListCheckBox.Checked = value.IsAccessPointListIncluded;
                ApIndicatorsCheckBox.Checked = value.IsAccessPointIndicatorsIncluded;
                ApNamesCheckBox.Checked = value.IsAccessPointNamesIncluded;
                TitlePageCheckBox.Checked = value.IsTitlePageIncluded;
                ContentsPageCheckBox.Checked = value.IsContentsIncluded;
                GeneralInfoPageCheckBox.Checked = value.IsGeneralInfoIncluded;
                SurveyPathCheckBox.Checked = value.IsSurveyPathIncluded;

                // Clearing first keeps zones from a previous set from piling up. Each node is
                // built while still detached and its Checked is set before it joins the tree, so
                // no AfterCheck handling happens while the tree is rebuilt.
                ZonesTreeView.Nodes.Clear();
                foreach (ZoneOption zoneOption in value.Zones)
                {
                    TreeNode zoneNode = new TreeNode();
                    zoneNode.Text = zoneOption.Name;
                    zoneNode.Checked = zoneOption.IsIncluded;
                    zoneNode.Tag = zoneOption.Tag;
                    // Snapshot checks are copied as given. The parent-child rule that
                    // ZonesTreeView_AfterCheck enforces is not applied here, so a zone may arrive
                    // checked with no checked snapshot, or the other way round.
                    foreach (SnapshotOption snapshotOption in zoneOption.Snapshots)
                    {
                        TreeNode snapshotNode = new TreeNode();
                        snapshotNode.Text = snapshotOption.Name;
                        snapshotNode.Checked = snapshotOption.IsIncluded;
                        snapshotNode.Tag = snapshotOption.Tag;
                        zoneNode.Nodes.Add(snapshotNode);
                    }
                    // The zone is added only after all its snapshots are attached.
                    ZonesTreeView.Nodes.Add(zoneNode);
                }

                // With fewer than twelve entries, every visualization checkbox keeps its previous
                // text, tag and check state. Entries past index 11 are ignored.
                if (12 <= value.Visualizations.Count)
                {
                    // Text and Tag are written before Checked. That way, any CheckedChanged
                    // handler the assignment triggers already sees the final label and type.
                    // Because the tree was rebuilt above, the AdjustExportButton call inside that
                    // handler reads the new zones.
                    SignalLevelCheckBox.Text = value.Visualizations[0].Name;
                    SignalLevelCheckBox.Tag = value.Visualizations[0].Type;
                    // If the value equals the current check state, no CheckedChanged is raised. In
                    // that case the sub-option Enabled states and the export button stay as they
                    // were. For example, a box that starts unchecked and is set to false leaves
                    // its two sub-options at their designer default, enabled.
                    SignalLevelCheckBox.Checked = value.Visualizations[0].IsIncluded;
                    SignalLevelPerApCheckBox.Checked = value.Visualizations[0].IsIncludedPerAccessPoints;
                    SignalLevelPerFreqCheckBox.Checked = value.Visualizations[0].IsIncludedPerFrequencyBand;

                    // Index 1 feeds the signal-to-interference row, in the same order the getter
                    // uses.
                    SignalToInterferenceRatioCheckBox.Text = value.Visualizations[1].Name;
                    SignalToInterferenceRatioCheckBox.Tag = value.Visualizations[1].Type;
                    SignalToInterferenceRatioCheckBox.Checked = value.Visualizations[1].IsIncluded;
                    SignalToInterferenceRatioPerApCheckBox.Checked = value.Visualizations[1].IsIncludedPerAccessPoints;
                    SignalToInterferenceRatioPerFreqCheckBox.Checked = value.Visualizations[1].IsIncludedPerFrequencyBand;

                    AccessPointsQuantityCheckBox.Text = value.Visualizations[2].Name;
                    AccessPointsQuantityCheckBox.Tag = value.Visualizations[2].Type;
                    AccessPointsQuantityCheckBox.Checked = value.Visualizations[2].IsIncluded;
                    AccessPointsQuantityPerApCheckBox.Checked = value.Visualizations[2].IsIncludedPerAccessPoints;
                    AccessPointsQuantityPerFreqCheckBox.Checked = value.Visualizations[2].IsIncludedPerFrequencyBand;

                    BandCoverageCheckBox.Text = value.Visualizations[3].Name;
                    BandCoverageCheckBox.Tag = value.Visualizations[3].Type;
                    BandCoverageCheckBox.Checked = value.Visualizations[3].IsIncluded;
                    BandCoveragePerApCheckBox.Checked = value.Visualizations[3].IsIncludedPerAccessPoints;
                    BandCoveragePerFreqCheckBox.Checked = value.Visualizations[3].IsIncludedPerFrequencyBand;

                    PhyModeCoverageCheckBox.Text = value.Visualizations[4].Name;
                    PhyModeCoverageCheckBox.Tag = value.Visualizations[4].Type;
                    PhyModeCoverageCheckBox.Checked = value.Visualizations[4].IsIncluded;
                    PhyModeCoveragePerApCheckBox.Checked = value.Visualizations[4].IsIncludedPerAccessPoints;
                    PhyModeCoveragePerFreqCheckBox.Checked = value.Visualizations[4].IsIncludedPerFrequencyBand;

                    // Indices 5 to 7 fill the download speed, upload speed and transmit rate rows.
                    DownloadSpeedCheckBox.Text = value.Visualizations[5].Name;
                    DownloadSpeedCheckBox.Tag = value.Visualizations[5].Type;
                    DownloadSpeedCheckBox.Checked = value.Visualizations[5].IsIncluded;
                    DownloadSpeedPerApCheckBox.Checked = value.Visualizations[5].IsIncludedPerAccessPoints;
                    DownloadSpeedPerFreqCheckBox.Checked = value.Visualizations[5].IsIncludedPerFrequencyBand;

                    UploadSpeedCheckBox.Text = value.Visualizations[6].Name;
                    UploadSpeedCheckBox.Tag = value.Visualizations[6].Type;
                    UploadSpeedCheckBox.Checked = value.Visualizations[6].IsIncluded;
                    UploadSpeedPerApCheckBox.Checked = value.Visualizations[6].IsIncludedPerAccessPoints;
                    UploadSpeedPerFreqCheckBox.Checked = value.Visualizations[6].IsIncludedPerFrequencyBand;

                    TransmitRateCheckBox.Text = value.Visualizations[7].Name;
                    TransmitRateCheckBox.Tag = value.Visualizations[7].Type;
                    TransmitRateCheckBox.Checked = value.Visualizations[7].IsIncluded;
                    TransmitRatePerApCheckBox.Checked = value.Visualizations[7].IsIncludedPerAccessPoints;
                    TransmitRatePerFreqCheckBox.Checked = value.Visualizations[7].IsIncludedPerFrequencyBand;

                    LowSignalCheckBox.Text = value.Visualizations[8].Name;
                    LowSignalCheckBox.Tag = value.Visualizations[8].Type;
                    LowSignalCheckBox.Checked = value.Visualizations[8].IsIncluded;
                    LowSignalPerApCheckBox.Checked = value.Visualizations[8].IsIncludedPerAccessPoints;
                    LowSignalPerFreqCheckBox.Checked = value.Visualizations[8].IsIncludedPerFrequencyBand;

                    OverlappingChannelsCheckBox.Text = value.Visualizations[9].Name;
                    OverlappingChannelsCheckBox.Tag = value.Visualizations[9].Type;
                    OverlappingChannelsCheckBox.Checked = value.Visualizations[9].IsIncluded;
                    OverlappingChannelsPerApCheckBox.Checked = value.Visualizations[9].IsIncludedPerAccessPoints;
                    OverlappingChannelsPerFreqCheckBox.Checked = value.Visualizations[9].IsIncludedPerFrequencyBand;

                    LowDownloadRateCheckBox.Text = value.Visualizations[10].Name;
                    LowDownloadRateCheckBox.Tag = value.Visualizations[10].Type;
                    LowDownloadRateCheckBox.Checked = value.Visualizations[10].IsIncluded;
                    LowDownloadRatePerApCheckBox.Checked = value.Visualizations[10].IsIncludedPerAccessPoints;
                    LowDownloadRatePerFreqCheckBox.Checked = value.Visualizations[10].IsIncludedPerFrequencyBand;

                    // Index 11 is the last row, low upload rate.
                    LowUploadRateCheckBox.Text = value.Visualizations[11].Name;
                    LowUploadRateCheckBox.Tag = value.Visualizations[11].Type;
                    LowUploadRateCheckBox.Checked = value.Visualizations[11].IsIncluded;
                    LowUploadRatePerApCheckBox.Checked = value.Visualizations[11].IsIncludedPerAccessPoints;
                    LowUploadRatePerFreqCheckBox.Checked = value.Visualizations[11].IsIncludedPerFrequencyBand;
                }
            }
        }
        #endregion

        #region Public interface.
        /// <summary>
        /// Builds the controls, then replaces the designer placeholder texts with localized
        /// strings. The visualization checkbox texts are not set here; they come from the names
        /// passed to the ReportOptions setter.
        /// </summary>
        public AdvancedExportOptionsPageControl()
        {
            InitializeComponent();
            TreeViewHeaderLabel.Text = Lang.SRV_EXP_ZONES_AND_SNAPSHOTS;
            VisualizationsHeaderLabel.Text = Lang.SRV_EXP_VISUALIZATIONS;
            PerAccessPointLabel.Text = Lang.SRV_EXP_PER_ACCESS_POINT;
            PerFrequencyLabel.Text = Lang.SRV_EXP_PER_FREQUENCY_BAND;
            IncludesHeaderLabel.Text = Lang.SRV_EXP_PARTS;
            SamplingPointsCheckBox.Text = Lang.SRV_EXP_CB_INCLUDE_SCAN_POINTS;
            ApListCheckBox.Text = Lang.SRV_EXP_CB_INCLUDE_ACCESS_POINT_LIST;
            ApIndicatorsCheckBox.Text = Lang.SRV_EXP_CB_INCLUDE_ACCESS_POINT_MARKERS;
            ApNamesCheckBox.Text = Lang.SRV_EXP_CB_INCLUDE_ACCESS_POINT_NAMES;
            TitlePageCheckBox.Text = Lang.SRV_EXP_CB_INCLUDE_TITLE_PAGE;
            ContentsPageCheckBox.Text = Lang.SRV_EXP_CB_INCLUDE_CONTENTS_PAGE;
            GeneralInfoPageCheckBox.Text = Lang.SRV_EXP_CB_INCLUDE_GENERAL_INFO_PAGE;
            SurveyPathCheckBox.Text = Lang.SRV_EXP_CB_INCLUDE_SURVEYED_PATH;
            CancelButton.Text = Lang.SRV_EXP_BTN_CANCEL;
            BackButton.Text = Lang.SRV_EXP_BTN_BACK;
            ExportButton.Text = Lang.SRV_EXP_BTN_ADVANCED_CUSTOM_EXPORT;
        }
        #endregion

        #region Inner members.
        /// <summary>
        /// Enables export only when at least one top-level tree node and at least one main
        /// visualization checkbox are checked. Per-access-point and per-frequency sub-options do
        /// not count toward this.
        /// </summary>
        private void AdjustExportButton()
        {
            bool isAnySnapshotSelected = false;
            // Only zone nodes are inspected. ZonesTreeView_AfterCheck keeps a zone checked while
            // any of its snapshots is checked, so a checked zone stands in for a checked snapshot.
            // For example, if the user checks snapshot s1 under zone A, A becomes checked and this
            // loop stops at A.
            foreach (TreeNode node in ZonesTreeView.Nodes)
            {
                if (node.Checked)
                {
                    isAnySnapshotSelected = true;
                    break;
                }
            }

            // Each |= folds in one of the twelve main boxes. A row added to the layout needs its
            // own line here, or it will not enable export.
            bool isAnyVisualizationSelected = false;
            isAnyVisualizationSelected |= SignalLevelCheckBox.Checked;
            isAnyVisualizationSelected |= SignalToInterferenceRatioCheckBox.Checked;
            isAnyVisualizationSelected |= AccessPointsQuantityCheckBox.Checked;
            isAnyVisualizationSelected |= BandCoverageCheckBox.Checked;
            isAnyVisualizationSelected |= PhyModeCoverageCheckBox.Checked;
            isAnyVisualizationSelected |= DownloadSpeedCheckBox.Checked;
            isAnyVisualizationSelected |= UploadSpeedCheckBox.Checked;
            isAnyVisualizationSelected |= TransmitRateCheckBox.Checked;
            isAnyVisualizationSelected |= LowSignalCheckBox.Checked;
            isAnyVisualizationSelected |= OverlappingChannelsCheckBox.Checked;
            isAnyVisualizationSelected |= LowDownloadRateCheckBox.Checked;
            isAnyVisualizationSelected |= LowUploadRateCheckBox.Checked;
            // Example: zone A checked and only LowSignalCheckBox checked gives true && true, so
            // export is enabled. Unchecking every zone gives false and disables it, whatever
            // visualizations are checked.
            ExportButton.Enabled = isAnySnapshotSelected && isAnyVisualizationSelected;
        }

        /// <summary>
        /// Protected virtual so a subclass can add behaviour around raising the event. The
        /// null-conditional invoke does nothing when there are no subscribers.
        /// </summary>
        protected virtual void OnCanceled(EventArgs e)
        {
            Canceled?.Invoke(this, e);
        }

        /// <summary>
        /// Same pattern as OnCanceled, for BackRequested.
        /// </summary>
        protected virtual void OnBackRequested(EventArgs e)
        {
            BackRequested?.Invoke(this, e);
        }

        /// <summary>
        /// Same pattern as OnCanceled, for ExportRequested.
        /// </summary>
        protected virtual void OnExportRequested(EventArgs e)
        {
            ExportRequested?.Invoke(this, e);
        }

        /// <summary>
        /// Each button click forwards to its On... method with EventArgs.Empty and carries no data.
        /// Subscribers read ReportOptions themselves.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            OnCanceled(EventArgs.Empty);
        }

        private void BackButton_Click(object sender, EventArgs e)
        {
            OnBackRequested(EventArgs.Empty);
        }

        private void ExportButton_Click(object sender, EventArgs e)
        {
            OnExportRequested(EventArgs.Empty);
        }

        /// <summary>
        /// Keeps the two-level tree consistent after a user check. A checked or unchecked zone
        /// passes its state to all its snapshots. Checking a snapshot checks its zone, and
        /// unchecking the last checked snapshot unchecks its zone.
        /// </summary>
        private void ZonesTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Checked changes made from code, including the ones this handler makes below, report
            // TreeViewAction.Unknown and are skipped here. Without that, checking a zone from a
            // snapshot would re-enter this handler and push the check down onto every sibling
            // snapshot.
            if (TreeViewAction.Unknown != e.Action)
            {
                TreeNode checkedNode = e.Node;
                // Only direct children are updated. That is enough for the zone-to-snapshot depth
                // that the setter builds.
                if (0 != checkedNode.Nodes.Count)
                {
                    foreach (TreeNode childNode in checkedNode.Nodes)
                    {
                        // Children already in the target state are left alone, so only real
                        // changes are made.
                        if (childNode.Checked != checkedNode.Checked)
                        {
                            childNode.Checked = e.Node.Checked;
                        }
                    }
                }

                // Runs for snapshot nodes. Zone nodes have no parent and skip straight to
                // AdjustExportButton.
                if (null != checkedNode.Parent)
                {
                    if (checkedNode.Checked)
                    {
                        if (!checkedNode.Parent.Checked)
                        {
                            // Checking any snapshot checks its zone. Because this change is made
                            // from code, the handler skips it, and the other snapshots keep their
                            // state.
                            checkedNode.Parent.Checked = true;
                        }
                    }
                    else
                    {
                        // The node that was just unchecked is among the siblings but is already
                        // false, so only the other snapshots can set this flag. For example, with
                        // s1 checked and s2 just unchecked, the flag is true and zone A stays
                        // checked.
                        bool isAnySiblingChecked = false;
                        foreach (TreeNode siblingNode in checkedNode.Parent.Nodes)
                        {
                            if (siblingNode.Checked)
                            {
                                isAnySiblingChecked = true;
                                break;
                            }
                        }

                        if (!isAnySiblingChecked)
                        {
                            // No snapshot is left checked, so the zone is unchecked. This does not
                            // cascade, because the change from code is skipped.
                            checkedNode.Parent.Checked = false;
                        }
                    }
                }

                // Called only for user-driven checks, after the tree has been fixed up, so it sees
                // the final zone states.
                AdjustExportButton();
            }
        }

        /// <summary>
        /// Every main visualization box uses this pattern. When checked, its per-access-point and
        /// per-frequency sub-options are enabled; otherwise they are disabled. Disabling leaves
        /// their Checked values as they are, and the getter still copies them.
        /// </summary>
        private void SignalLevelCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The sender is the checkbox that the designer wired to this handler, here
            // SignalLevelCheckBox.
            if ((sender as CheckBox).Checked)
            {
                SignalLevelPerApCheckBox.Enabled = true;
                SignalLevelPerFreqCheckBox.Enabled = true;
            }
            else
            {
                SignalLevelPerApCheckBox.Enabled = false;
                SignalLevelPerFreqCheckBox.Enabled = false;
            }
            // Re-evaluates the export button, because this box is one of the twelve that
            // AdjustExportButton ORs together.
            AdjustExportButton();
        }

        /// <summary>
        /// Same enable and disable rule for the signal-to-interference row, index 1.
        /// </summary>
        private void SignalToInterferenceRatioCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                SignalToInterferenceRatioPerApCheckBox.Enabled = true;
                SignalToInterferenceRatioPerFreqCheckBox.Enabled = true;
            }
            else
            {
                SignalToInterferenceRatioPerApCheckBox.Enabled = false;
                SignalToInterferenceRatioPerFreqCheckBox.Enabled = false;
            }
            AdjustExportButton();
        }

        /// <summary>
        /// Same rule for the access point quantity row, index 2.
        /// </summary>
        private void AccessPointsQuantityCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                AccessPointsQuantityPerApCheckBox.Enabled = true;
                AccessPointsQuantityPerFreqCheckBox.Enabled = true;
            }
            else
            {
                AccessPointsQuantityPerApCheckBox.Enabled = false;
                AccessPointsQuantityPerFreqCheckBox.Enabled = false;
            }
            AdjustExportButton();
        }

        /// <summary>
        /// Same rule for the band coverage row, index 3.
        /// </summary>
        private void BandCoverageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                BandCoveragePerApCheckBox.Enabled = true;
                BandCoveragePerFreqCheckBox.Enabled = true;
            }
            else
            {
                BandCoveragePerApCheckBox.Enabled = false;
                BandCoveragePerFreqCheckBox.Enabled = false;
            }
            AdjustExportButton();
        }

        /// <summary>
        /// Same rule for the PHY mode coverage row, index 4.
        /// </summary>
        private void PhyModeCoverageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                PhyModeCoveragePerApCheckBox.Enabled = true;
                PhyModeCoveragePerFreqCheckBox.Enabled = true;
            }
            else
            {
                PhyModeCoveragePerApCheckBox.Enabled = false;
                PhyModeCoveragePerFreqCheckBox.Enabled = false;
            }
            AdjustExportButton();
        }

        /// <summary>
        /// Same rule for the download speed row, index 5.
        /// </summary>
        private void DownloadSpeedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                DownloadSpeedPerApCheckBox.Enabled = true;
                DownloadSpeedPerFreqCheckBox.Enabled = true;
            }
            else
            {
                DownloadSpeedPerApCheckBox.Enabled = false;
                DownloadSpeedPerFreqCheckBox.Enabled = false;
            }
            AdjustExportButton();
        }

        /// <summary>
        /// Same rule for the upload speed row, index 6.
        /// </summary>
        private void UploadSpeedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                UploadSpeedPerApCheckBox.Enabled = true;
                UploadSpeedPerFreqCheckBox.Enabled = true;
            }
            else
            {
                UploadSpeedPerApCheckBox.Enabled = false;
                UploadSpeedPerFreqCheckBox.Enabled = false;
            }
            AdjustExportButton();
        }

        /// <summary>
        /// Same rule for the transmit rate row, index 7.
        /// </summary>
        private void TransmitRateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                TransmitRatePerApCheckBox.Enabled = true;
                TransmitRatePerFreqCheckBox.Enabled = true;
            }
            else
            {
                TransmitRatePerApCheckBox.Enabled = false;
                TransmitRatePerFreqCheckBox.Enabled = false;
            }
            AdjustExportButton();
        }

        /// <summary>
        /// Same rule for the low signal row, index 8.
        /// </summary>
        private void LowSignalCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                LowSignalPerApCheckBox.Enabled = true;
                LowSignalPerFreqCheckBox.Enabled = true;
            }
            else
            {
                LowSignalPerApCheckBox.Enabled = false;
                LowSignalPerFreqCheckBox.Enabled = false;
            }
            AdjustExportButton();
        }

        /// <summary>
        /// Same rule for the overlapping channels row, index 9.
        /// </summary>
        private void OverlappingChannelsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                OverlappingChannelsPerApCheckBox.Enabled = true;
                OverlappingChannelsPerFreqCheckBox.Enabled = true;
            }
            else
            {
                OverlappingChannelsPerApCheckBox.Enabled = false;
                OverlappingChannelsPerFreqCheckBox.Enabled = false;
            }
            AdjustExportButton();
        }

        /// <summary>
        /// Same rule for the low download rate row, index 10.
        /// </summary>
        private void LowDownloadRateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                LowDownloadRatePerApCheckBox.Enabled = true;
                LowDownloadRatePerFreqCheckBox.Enabled = true;
            }
            else
            {
                LowDownloadRatePerApCheckBox.Enabled = false;
                LowDownloadRatePerFreqCheckBox.Enabled = false;
            }
            AdjustExportButton();
        }

        /// <summary>
        /// Same rule for the low upload rate row, index 11, the last row in both the layout and the
        /// ReportOptions list.
        /// </summary>
        private void LowUploadRateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                LowUploadRatePerApCheckBox.Enabled = true;
                LowUploadRatePerFreqCheckBox.Enabled = true;
            }
            else
            {
                LowUploadRatePerApCheckBox.Enabled = false;
                LowUploadRatePerFreqCheckBox.Enabled = false;
            }
            AdjustExportButton();
        }
        #endregion
    }
}
