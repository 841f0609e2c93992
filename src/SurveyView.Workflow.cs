/*
 * Drives the survey workspace through its steps: creating a zone from a map, calibrating its
 * scale, then scanning or viewing coverage, plus the handlers for zone and snapshot lists, toolbar
 * buttons and work-view events. The Continue and Back handlers move ViewMode between
 * SurveySettings, Calibration and Work, and build or discard the Zone and SurveyData that
 * m_ProjectManagement then holds as current. Changes to the current project, zone or snapshot come
 * back through ProjectManagement events, which rebuild the zone menu and snapshot list and switch
 * SurveyWorkView between Scan and Visualization. Toolbar enablement is recomputed from the current
 * snapshot and SurveyWorkView.IsBusy, and is marshalled onto the UI thread because busy and
 * progress events can arrive from other threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NetSpot.Controls;
using NetSpot.Core.Activation;
using NetSpot.Forms;
using NetSpot.Localization;
using NetSpot.Properties;
using NetSpot.Survey;
using NetSpot.Survey.Specialized;
using NetSpot.Core.Survey;
using Button = NetSpot.Controls.Button;
using DialogResult = System.Windows.Forms.DialogResult;
using IWin32Window = System.Windows.Forms.IWin32Window;
using ListControl = NetSpot.Survey.Specialized.ListControl;
using MenuItem = NetSpot.Controls.MenuItem;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using ToolStripItemClickedEventArgs = System.Windows.Forms.ToolStripItemClickedEventArgs;

namespace NetSpot
{
    public partial class SurveyView : UserControl
    {
        /// <summary>
        /// Continue does two jobs depending on ViewMode: in SurveySettings it builds a new zone
        /// with one snapshot from the chosen map source, and in Calibration it accepts the measured
        /// line length and enters Work mode.
        /// </summary>
        private void buttonSurveySettingsContinue_Click(object sender, EventArgs e)
        {
            if (ViewMode == Mode.SurveySettings)
            {
                // Local files and the sample map go to Calibration because their pixel scale is
                // unknown; only the blank map, whose scale is computed below, skips straight to
                // Work.
                Mode modeToSet = Mode.Calibration;
                Image mapImage = null;
                float zoneBlueprintPixelRatio = 0.0f;

                // Stays false when the source type matches none of the three branches, in which
                // case the click does nothing.
                bool isCreationPossible = false;

                // Cleared only when the user declines the revised zone name; creation then stops
                // and the page stays open.
                var isGoodOrMissingFlags = true;
                if (ZoneCreationPage.CurrentMapSourceType == MapSourceType.LocalFile)
                {
                    if (ZoneCreationPage.MapImage != null)
                    {
                        modeToSet = Mode.Calibration;
                        mapImage = ZoneCreationPage.MapImage;
                        isCreationPossible = true;
                    }
                    else
                    {
                        // No image has been picked yet, so the browse dialog is opened and the
                        // click ends without creating anything; the user must press Continue again
                        // once a file is chosen.
                        ZoneCreationPage.PerformBrowseMapFile();
                        return;
                    }
                }
                else if (ZoneCreationPage.CurrentMapSourceType == MapSourceType.Sample)
                {
                    modeToSet = Mode.Calibration;
                    mapImage = Resources.Srv_SampleMap_3468x2400;
                    isCreationPossible = true;
                }
                else if (ZoneCreationPage.CurrentMapSourceType == MapSourceType.Blank)
                {
                    // The width and height are converted to whole meters, truncating any fraction:
                    // a 50-foot width becomes 15.24 m and then 15.
                    int mapWidthInMeters = (int)MapUnitsConverter.Convert(ZoneCreationPage.MapWidth, ZoneCreationPage.CurrentMapUnits, MapUnits.Meters);
                    int mapHeightInMeters = (int)MapUnitsConverter.Convert(ZoneCreationPage.MapHeight, ZoneCreationPage.CurrentMapUnits, MapUnits.Meters);

                    // The blank canvas starts at 100 pixels per meter, so a 15 m by 10 m area
                    // gives a 1500 by 1000 pixel white bitmap.
                    mapImage = new Bitmap(100 * mapWidthInMeters, 100 * mapHeightInMeters);
                    using (Graphics gFx = Graphics.FromImage(mapImage))
                        gFx.FillRectangle(Brushes.White, 0, 0, mapImage.Width, mapImage.Height);

                    Size finalSize = new Size(5000, 5000);
                    // The canvas is handed to FitImageToSize with a 5000 by 5000 bound; whatever
                    // width comes back is what the pixel ratio below is taken from.
                    mapImage = Utilities.FitImageToSize(mapImage, finalSize);

                    // Pixels per meter come from the fitted width and the truncated meter width;
                    // for example a 3000 pixel wide result over 15 m gives 200 px/m. This non-zero
                    // value is what later marks the snapshot as already calibrated.
                    zoneBlueprintPixelRatio = (float)mapImage.Width / mapWidthInMeters;
                    modeToSet = Mode.Work;
                    isCreationPossible = true;
                }


                if (isCreationPossible)
                {
                    // GetRevisedName returns the typed name unchanged unless the project already
                    // uses it, so a differing result means a clash and the user is asked to accept
                    // the revised name.
                    string revisedName = this.m_ProjectManagement.CurrentProject.GetRevisedName(ZoneCreationPage.ZoneName);

                    isGoodOrMissingFlags = true;

                    if (!ZoneCreationPage.ZoneName.Equals(revisedName))
                    {
                        string dialogText = string.Format(Lang.SRV_MB_ZONE_NAME_EXISTS, ZoneCreationPage.ZoneName, revisedName);
                        DialogResult result = MsgBox.Show(this.ParentForm, MsgBox.IconType.Question, Lang.SRV_MB_CAPT_ZONE_NAME_EXISTS, dialogText, MsgBox.Buttons.YesNo);
                        if (result == DialogResult.No)
                            isGoodOrMissingFlags = false;
                    }

                    if (isGoodOrMissingFlags)
                    {
                        // The project name is only taken from the page when it was shown for
                        // creating a whole project, not when adding a zone to an existing one.
                        if (ZoneCreationPage.Appearance == ZoneCreationPageControl.AppearanceType.ForProject)
                            m_ProjectManagement.CurrentProject.Name = ZoneCreationPage.ProjectName;

                        Zone newZone = new Zone();
                        // The name is set as typed; Project.Add gives the zone the revised one
                        // that the user agreed to.
                        newZone.Name = ZoneCreationPage.ZoneName;

                        SurveyData newSurveyData = new SurveyData(mapImage);
                        // Snapshots are named after today's long date, run through the zone's
                        // GetRevisedName.
                        newSurveyData.Name = newZone.GetRevisedName(DateTime.Now.ToString("D"));
                        // The guess area diameter is computed with the image's own pixel ratio,
                        // before a blueprint overrides PixelsPerMeter, whose setter then rescales
                        // it by the fitted ratio.
                        newSurveyData.GuessAreaDiameter = (float)(newSurveyData.PixelsPerMeter * MapUnitsConverter.GetGuessAreaDiameterFromPreset(ZoneCreationPage.CurrentBluePrintPreset, MapUnits.Meters));  // default value
                        // Zero means no blueprint ratio was computed, which happens for local-file
                        // and sample maps; those keep the image's own ratio until calibration sets
                        // it.
                        if (zoneBlueprintPixelRatio != 0)
                            newSurveyData.PixelsPerMeter = zoneBlueprintPixelRatio;

                        newZone.Add(newSurveyData);
                        m_ProjectManagement.CurrentProject.Add(newZone);
                        // Zones are kept sorted by name; the zone menu is built in this same
                        // order, which is what lets a menu item's index be used as a project index
                        // when a zone is picked.
                        m_ProjectManagement.CurrentProject.Sort((x, y) => x.Name.CompareTo(y.Name));

                        // issue if the picture is oriented with length > width ====> ask about rotation
                        if (newSurveyData.MapSize.Width < newSurveyData.MapSize.Height)
                        {
                            // The form's answer picks the turn: OK rotates 270 degrees, Yes
                            // rotates 90, and any other answer leaves the map portrait.
                            RotateQuestionForm rotator = new RotateQuestionForm();
                            DialogResult rotateAnswer = rotator.ShowDialog();
                            if (rotateAnswer == DialogResult.OK)
                            {
                                newSurveyData.MapImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                                // RotateFlip swaps the bitmap's width and height, so the stored
                                // map size has to be refreshed before the view repaints.
                                newSurveyData.UpdateMapSize();
                                this.SurveyWorkView.Invalidate();
                            }

                            else if (rotateAnswer == DialogResult.Yes)
                            {
                                newSurveyData.MapImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                                newSurveyData.UpdateMapSize();
                                this.SurveyWorkView.Invalidate();
                            }
                        }

                        // The snapshot is made current after the rotation question, so the work
                        // view takes its canvas size from the turned map.
                        m_ProjectManagement.CurrentZone = newZone;
                        m_ProjectManagement.CurrentSnapshot = newSurveyData;

                        // Both lists are rebuilt explicitly so the new zone and its only snapshot
                        // appear selected.
                        AdjustZoneListControls();
                        AdjustSnapshotListControls();

                        // The mode switch comes last, once the zone and snapshot are fully
                        // registered as current.
                        ViewMode = modeToSet;
                    }
                }
            }

            else if (ViewMode == Mode.Calibration)
                 {
                     // The entered length is in whatever unit the units button shows, so feet are
                     // converted to meters before the work view uses it.
                     var inputData = (double)CalibrationNumericUpDown.Value;
                     if (m_CalibrationUnits_Button.Text.Equals(Lang.GLOB_FEET))
                         inputData = MapUnitsConverter.Convert(inputData, MapUnits.Feet, MapUnits.Meters);

                     // Work mode is entered only for a positive length that
                     // SetCalibrationLineRealLength accepts; otherwise the view stays in
                     // Calibration.
                     if (0 < inputData && SurveyWorkView.SetCalibrationLineRealLength(inputData))
                         ViewMode = Mode.Work;
                 }
        }

        /// <summary>
        /// Back also depends on ViewMode: from SurveySettings it returns to the existing work, and
        /// from Calibration it undoes the zone just created and reopens the settings page.
        /// </summary>
        private void buttonSurveySettingsBack_Click(object sender, EventArgs e)
        {
            if (ViewMode == Mode.SurveySettings)
            {
                // Leaving settings assumes a current snapshot exists; a calculable one is shown as
                // a coverage map, otherwise scanning resumes.
                ViewMode = Mode.Work;
                if (m_ProjectManagement.CurrentSnapshot.IsCalculable)
                    SurveyWorkView.Mode = SurveyWorkView.ViewMode.Visualization;
                else
                {
                    SurveyWorkView.Mode = SurveyWorkView.ViewMode.Scan;

                    AdjustStopResumeButton();
                }
            }

            else if (ViewMode == Mode.Calibration)
            {
                // In Calibration the current zone is the one Continue just added, so removing it
                // discards the uncalibrated zone and its snapshot.
                m_ProjectManagement.CurrentProject.Remove(m_ProjectManagement.CurrentZone);
                // With the project now empty there is no zone to fall back on; otherwise the first
                // zone in sorted order becomes current.
                if (0 == m_ProjectManagement.CurrentProject.Count)
                    m_ProjectManagement.CurrentZone = null;
                else
                    m_ProjectManagement.CurrentZone = m_ProjectManagement.CurrentProject[0];

                ViewMode = Mode.SurveySettings;
            }
        }

        #region Toolbox Event Handler

        /// <summary>
        /// Creation needs the feature to be permitted; an open survey is closed first, and if
        /// CloseProject returns false the new project is not started.
        /// </summary>
        private void CreateProject_Button_Click(object sender, EventArgs args)
        {
            if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectCreationPossibility))
            {
                if (!m_HasSurvey || CloseProject())
                    CreateProject();
            }
        }

        private void OpenProject_Button_Click(object sender, EventArgs args)
        {
            OpenProject();
        }

        private void OpenSampleProject_Button_Click(object sender, EventArgs args)
        {
            // Each sample button carries its SampleProject in Tag, set where the button was made.
            SampleProject sample = (SampleProject)((Button)sender).Tag;
            if (!m_HasSurvey || CloseProject())
                LoadSurveyFromData(sample);
        }

        private void OpenRecentProject_Button_Click(object sender, EventArgs args)
        {
            // Recent-project buttons carry the file path in Tag; as with the other loaders, an
            // open survey must close successfully first.
            string fileName = (string)((Button)sender).Tag;
            if (!m_HasSurvey || CloseProject())
                LoadSurveyFromFile(fileName);
        }

        #endregion

        #region ProjectManagement Event Handler

        /// <summary>
        /// Unsubscribing from the outgoing project before the switch, and subscribing to the new
        /// one after it, keeps the handler attached to only one project at a time.
        /// </summary>
        private void ProjectManagement_CurrentProjectChanging(object sender, EventArgs args)
        {
            if (m_ProjectManagement.CurrentProject != null)
                m_ProjectManagement.CurrentProject.ZoneCollectionChanged -= CurrentProject_ZoneCollectionChanged;
        }

        /// <summary>
        /// Runs after the switch; the zone menu is rebuilt even when the new project is null, which
        /// empties it.
        /// </summary>
        private void ProjectManagement_CurrentProjectChanged(object sender, EventArgs args)
        {
            if (m_ProjectManagement.CurrentProject != null)
                m_ProjectManagement.CurrentProject.ZoneCollectionChanged += CurrentProject_ZoneCollectionChanged;

            AdjustZoneListControls();
        }

        private void CurrentProject_ZoneCollectionChanged(object sender, EventArgs args)
        {
            AdjustZoneListControls();
        }

        #endregion

        #region Workspace - Zones Event Handler

        /// <summary>
        /// Prepares the settings page for adding a zone: the page is reset, shown in its zone-only
        /// form, and prefilled with a default name already made unique in the project.
        /// </summary>
        public void CreateZone()
        {
            ZoneCreationPage.Reset();
            ZoneCreationPage.Appearance = ZoneCreationPageControl.AppearanceType.ForZone;
            ZoneCreationPage.ZoneName = m_ProjectManagement.CurrentProject.GetRevisedName(Lang.SRV_DEFAULT_ZONE_NAME);

            ViewMode = Mode.SurveySettings;
        }

        /// <summary>
        /// Rebuilds the zone menu from scratch: one item per zone in project order, then a
        /// separator, then the Add Zone and Import Project commands. Because zones come first, a
        /// zone item's menu index equals its index in the project.
        /// </summary>
        private void AdjustZoneListControls()
        {
            Project project = m_ProjectManagement.CurrentProject;
            if (project == null)
            {
                ZoneListMenuStrip.Items.Clear();
                ZoneListButton.Text = string.Empty;
                return;
            }

            ZoneListMenuStrip.Items.Clear();
            foreach (Zone zone in project)
            {
                MenuItem zoneItem = new MenuItem();
                zoneItem.Text = zone.Name;
                zoneItem.Padding = new Padding(10, 2, 10, 2);
                ZoneListMenuStrip.Items.Add(zoneItem);
            }

            MenuSeparator separator = new MenuSeparator();
            separator.Padding = new Padding(8, 1, 1, 1);
            separator.BackColor = Color.White;
            separator.ForeColor = Color.FromArgb(230, 230, 230);
            ZoneListMenuStrip.Items.Add(separator);

            MenuItem addZoneMenuItem = new MenuItem();
            addZoneMenuItem.Text = Lang.SRV_MI_ADD_ZONE;
            addZoneMenuItem.Padding = new Padding(10, 2, 10, 2);
            ZoneListMenuStrip.Items.Add(addZoneMenuItem);

            MenuItem importProjectMenuItem = new MenuItem();
            importProjectMenuItem.Text = Lang.SRV_MI_IMPORT_PROJECT;
            importProjectMenuItem.Padding = new Padding(10, 2, 10, 2);
            ZoneListMenuStrip.Items.Add(importProjectMenuItem);

            // With no current zone the button text becomes null.
            ZoneListButton.Text = m_ProjectManagement.CurrentZone?.Name;
        }

        /// <summary>
        /// The two command items are told apart from zone items by their text; anything else is
        /// treated as a zone and selected by its menu position.
        /// </summary>
        private void ZoneListMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs args)
        {
            if (args.ClickedItem is MenuItem && m_ProjectManagement.CurrentProject != null)
            {
                MenuItem clickedItem = (MenuItem)args.ClickedItem;
                if (clickedItem.Text == Lang.SRV_MI_ADD_ZONE)
                {
                    // Adding a zone needs change permission and a zone-count check made against
                    // the count the project would have after the addition.
                    if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility) &&
                        Program.Base.Activator.UsingFeature(AppFeature.SurveyZonesNumberOverage, m_ProjectManagement.CurrentProject.Count + 1))
                        CreateZone();
                }
                else if (clickedItem.Text == Lang.SRV_MI_IMPORT_PROJECT)
                {
                    // After a successful import the menu is rebuilt so imported zones show up.
                    if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectImportPossibility))
                        using (var importForm = new Survey.Import.ImportMasterForm(m_ProjectManagement))
                            if (importForm.ShowDialog(ParentForm) == DialogResult.OK)
                                AdjustZoneListControls();
                }
                else
                {
                    ZoneListButton.Text = clickedItem.Text;
                    // This index lookup relies on the menu being built in project order, with zone
                    // items before the separator and commands.
                    m_ProjectManagement.CurrentZone = m_ProjectManagement.CurrentProject[ZoneListMenuStrip.Items.IndexOf(clickedItem)];
                }
            }
        }

        /// <summary>
        /// Same pattern as for projects: the old zone's NameChanged handler is removed before the
        /// switch and added to the new zone after it.
        /// </summary>
        private void ProjectManagement_CurrentZoneChanging(object sender, EventArgs args)
        {
            if (null != m_ProjectManagement.CurrentZone)
                m_ProjectManagement.CurrentZone.NameChanged -= CurrentZone_NameChanged;
        }

        private void ProjectManagement_CurrentZoneChanged(object sender, EventArgs args)
        {
            if (null != m_ProjectManagement.CurrentZone)
                m_ProjectManagement.CurrentZone.NameChanged += CurrentZone_NameChanged;

            // A zone switch changes both the zone button text and the snapshots listed, so both
            // controls are rebuilt.
            AdjustZoneListControls();

            AdjustSnapshotListControls();
        }

        private void CurrentZone_NameChanged(object sender, EventArgs args)
        {
            AdjustZoneListControls();
        }

        #endregion

        #region Workspace - Snapshot Event Handler

        /// <summary>
        /// Refills the snapshot list in the zone's own order so list indexes match zone indexes,
        /// then selects the current snapshot's position. With no current zone the list is left
        /// empty.
        /// </summary>
        private void AdjustSnapshotListControls()
        {
            SurveySnapshotListControl.ClearItems();
            Zone zone = m_ProjectManagement.CurrentZone;
            if (null != zone)
            {
                foreach (SurveyData snapshot in zone)
                {
                    SurveySnapshotListControl.AddNewSnapshotItem(snapshot.Name, string.Empty);
                }
                SurveySnapshotListControl.SelectedItemIndex = m_ProjectManagement.CurrentZone.IndexOf(m_ProjectManagement.CurrentSnapshot);
            }
        }

        /// <summary>
        /// An index of -1 means nothing is selected and clears the current snapshot; otherwise the
        /// same index is used in the current zone.
        /// </summary>
        private void SurveySnapshotListControl_SelectedItemIndexChanged(object sender, EventArgs e)
        {
            SnapshotListControl control = (SnapshotListControl)sender;
            if (control.SelectedItemIndex == -1)
                m_ProjectManagement.CurrentSnapshot = null;
            else
            {
                m_ProjectManagement.CurrentSnapshot = m_ProjectManagement.CurrentZone[control.SelectedItemIndex];
                AdjustStopResumeButton();
            }
        }

        /// <summary>
        /// A new snapshot is made only when one is current; it reuses that snapshot's map and
        /// calibration so scans from both line up on the same floor plan.
        /// </summary>
        private void SurveySnapshotListControl_AddRequested(object sender, EventArgs e)
        {
            if (m_ProjectManagement.CurrentSnapshot != null)
            {
                SurveyData fatherSnapshot = m_ProjectManagement.CurrentSnapshot;

                SurveyData newSnapshot = new SurveyData(fatherSnapshot.MapImage);
                newSnapshot.Name = m_ProjectManagement.CurrentZone.GetRevisedName(DateTime.Now.ToString("D"));
                // The pixel ratio is copied before the guess area diameter, so the copied diameter
                // is the final value rather than one rescaled by the PixelsPerMeter setter.
                newSnapshot.PixelsPerMeter = fatherSnapshot.PixelsPerMeter;
                newSnapshot.GuessAreaDiameter = fatherSnapshot.GuessAreaDiameter;

                m_ProjectManagement.CurrentZone.Add(newSnapshot);
                m_ProjectManagement.CurrentSnapshot = newSnapshot;

                SurveySnapshotListControl.AddNewSnapshotItem(newSnapshot.Name, string.Empty);
                // The new entry was appended last, so selecting ItemCount - 1 highlights it.
                SurveySnapshotListControl.SelectedItemIndex = SurveySnapshotListControl.ItemCount - 1;
            }
        }

        /// <summary>
        /// Renaming needs change permission; the list item's index is used directly in the current
        /// zone, which holds because the list is filled in zone order.
        /// </summary>
        private void SurveySnapshotListControl_ChangeNameRequested(object sender, SnapshotListControl.SnapshotItemEventArgs e)
        {
            if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
            {
                int index = SurveySnapshotListControl.IndexOf(e.Item);
                SurveyData snapshot = m_ProjectManagement.CurrentZone[index];

                InlineStringForm renameForm = new InlineStringForm(Lang.SRV_TB_CAPT_RENAME_SNAPSHOT, Lang.SRV_TB_SNAPSHOT_NAME);
                renameForm.Value = snapshot.Name;
                // An empty name is rejected by the form, while the description editor below allows
                // an empty value.
                renameForm.CanBeEmpty = false;

                if (renameForm.ShowDialog(ParentForm) == DialogResult.OK)
                {
                    // The model and the list item are updated separately, since the list keeps its
                    // own copy of the name.
                    snapshot.Name = renameForm.Value;
                    SurveySnapshotListControl[index].Name = renameForm.Value;
                }
            }
        }

        private void SurveySnapshotListControl_ChangeDescriptionRequested(object sender, SnapshotListControl.SnapshotItemEventArgs e)
        {
            if (Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
            {
                int index = SurveySnapshotListControl.IndexOf(e.Item);
                SurveyData snapshot = m_ProjectManagement.CurrentZone[index];

                MultilineStringForm editForm = new MultilineStringForm(Lang.SRV_TB_CAPT_DESCRIBE_SNAPSHOT, Lang.SRV_TB_SNAPSHOT_DESCRIPTION);
                editForm.Value = snapshot.Description;
                editForm.CanBeEmpty = true;

                if (editForm.ShowDialog(ParentForm) == DialogResult.OK)
                {
                    snapshot.Description = editForm.Value;
                    SurveySnapshotListControl[index].Description = editForm.Value;
                }
            }
        }

        /// <summary>
        /// Creation is cancelled when changes are not permitted or when a zone holding one more
        /// snapshot would fail the snapshot-count check.
        /// </summary>
        private void SurveySnapshotListControl_SnapshotCreatingRequested(object sender, CancelEventArgs e)
        {
            e.Cancel = !Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility) ||
                       !Program.Base.Activator.UsingFeature(AppFeature.SurveySnapshotCreationPossibility, m_ProjectManagement.CurrentZone.Count + 1);
        }

        /// <summary>
        /// Merging lets the user pick snapshots of the current zone; ones that are not calculable
        /// are listed but disabled, with a description saying why.
        /// </summary>
        private void SurveySnapshotListControl_MergingRequested(object sender, EventArgs args)
        {
            if (Program.Base.Activator.UsingFeature(AppFeature.SurveySnapshotMergingPosibility))
            {
                SnapshotSelectionForm ssForm = new SnapshotSelectionForm();
                // Items are added straight into the form's descriptor collection, and the same
                // collection is read back after the dialog closes to find the checked items.
                var descrs = ssForm.SnapshotDescriptors;
                foreach (SurveyData snapshot in m_ProjectManagement.CurrentZone)
                {
                    ListControl.Item newItem = new ListControl.Item(snapshot.Name, snapshot);

                    newItem.IsEnabled = snapshot.IsCalculable;
                    if (!newItem.IsEnabled)
                        newItem.Description = string.Format(Lang.SRV_MRG_NAME_FORMAT, newItem.Description, Lang.SRV_MRG_INSUFFICIENT_SCAN_POINTS);

                    descrs.Add(newItem);
                }

                if (ssForm.ShowDialog(ParentForm) == DialogResult.OK)
                {
                    // Capacity is the zone's snapshot count, the most that can be checked.
                    List<SurveyData> snapshotsForMerge = new List<SurveyData>(m_ProjectManagement.CurrentZone.Count);
                    foreach (ListControl.Item item in ssForm.SnapshotDescriptors)
                    {
                        if (item.IsChecked)
                        {
                            var snapshot = (SurveyData)item.Tag;
                            snapshotsForMerge.Add(snapshot);
                        }
                    }

                    SurveyData mergedSnapshot = new SurveyData(snapshotsForMerge);
                    mergedSnapshot.Name = Lang.SRV_DEFAULT_MERGED_SNAPSHOT_NAME;
                    // Every BSSID in the merged data is selected so all networks show in the
                    // merged snapshot.
                    mergedSnapshot.SelectedBssids = new List<string>(mergedSnapshot.GetFullNetworkList().Select(o => o.BSSID)); // Show all networks in merged snapshot
                    m_ProjectManagement.CurrentZone.Add(mergedSnapshot);

                    // Unlike the add handler, CurrentSnapshot is not assigned here; only the list
                    // selection is moved to the appended merged item.
                    SurveySnapshotListControl.AddNewSnapshotItem(mergedSnapshot.Name, mergedSnapshot.Description);
                    SurveySnapshotListControl.SelectedItemIndex = SurveySnapshotListControl.ItemCount - 1;
                }
            }
        }

        /// <summary>
        /// A zone must keep at least one snapshot, so removal needs two or more and change
        /// permission.
        /// </summary>
        private void SurveySnapshotListControl_RemoveRequested(object sender, SnapshotListControl.SnapshotItemEventArgs e)
        {
            if (1 < m_ProjectManagement.CurrentZone.Count && Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
            {
                // The current snapshot is remembered so it can stay selected even though removal
                // shifts indexes.
                SurveyData oldSnapshot = m_ProjectManagement.CurrentSnapshot;
                int newSnapshotIndex = SurveySnapshotListControl.IndexOf(e.Item);
                m_ProjectManagement.CurrentZone.Remove(m_ProjectManagement.CurrentZone[newSnapshotIndex]);
                SurveySnapshotListControl.RemoveItem(newSnapshotIndex);

                // After removal the remembered snapshot's new index is looked up again. With
                // snapshots A, B, C and B current, removing A moves B to index 0; removing B
                // itself gives -1, so index 0 (A) is selected instead.
                newSnapshotIndex = m_ProjectManagement.CurrentZone.IndexOf(oldSnapshot);

                if (newSnapshotIndex == -1)
                    newSnapshotIndex = 0;

                m_ProjectManagement.CurrentSnapshot = m_ProjectManagement.CurrentZone[newSnapshotIndex];
                SurveySnapshotListControl.SelectedItemIndex = newSnapshotIndex;
            }
        }

        /// <summary>
        /// Whenever the current snapshot changes, the work view gets the new data, Work mode is
        /// entered for a non-null snapshot, and HasSurvey is recomputed and announced.
        /// </summary>
        private void ProjectManagement_CurrentSnapshotChanged(object sender, EventArgs args)
        {
            this.SurveyWorkView.SurveyData = m_ProjectManagement.CurrentSnapshot;

            if (m_ProjectManagement.CurrentSnapshot != null)
            {
                ViewMode = Mode.Work;
                if (m_ProjectManagement.CurrentSnapshot.IsCalculable)
                    SurveyWorkView.Mode = SurveyWorkView.ViewMode.Visualization;
                else
                {
                    SurveyWorkView.Mode = SurveyWorkView.ViewMode.Scan;

                    AdjustStopResumeButton();
                }
            }

            m_HasSurvey = null != m_ProjectManagement.CurrentSnapshot;
            OnHasSurveyChanged(EventArgs.Empty);
        }

        #endregion

        /// <summary>
        /// Can be called from any thread; off the UI thread it re-invokes itself on the button's
        /// thread before touching Enabled.
        /// </summary>
        private void AdjustStopResumeButton()
        {
            if (m_StopResume_Button.InvokeRequired)
            {
                Action action = AdjustStopResumeButton;
                m_StopResume_Button.Invoke(action);
            }
            else
            {
                // Because && binds tighter than ||, the button is enabled for a writable current
                // snapshot when not scanning, or when scanning, idle and calculable. A scan in
                // progress or one with too few points keeps Stop disabled.
                m_StopResume_Button.Enabled = m_ProjectManagement.CurrentSnapshot != null &&
                                              !m_ProjectManagement.CurrentSnapshot.IsReadOnly &&
                                              (SurveyWorkView.Mode != SurveyWorkView.ViewMode.Scan ||
                                               !SurveyWorkView.IsBusy &&
                                               m_ProjectManagement.CurrentSnapshot.IsCalculable);
            }
        }

        /// <summary>
        /// Also re-invokes itself on the UI thread; Undo is available while a scan is running or
        /// once the snapshot holds any scan point.
        /// </summary>
        private void AdjustUndoButton()
        {
            if (m_Undo_Button.InvokeRequired)
            {
                Action action = AdjustUndoButton;
                m_Undo_Button.Invoke(action);
            }
            else
                m_Undo_Button.Enabled = m_ProjectManagement.CurrentSnapshot != null && (SurveyWorkView.IsBusy || m_ProjectManagement.CurrentSnapshot.ScanPointCount != 0);
        }

        /// <summary>
        /// Only switching into scanning is guarded: going from untoggled to toggled outside Scan
        /// mode is cancelled unless changes are permitted, while stopping a scan is never blocked
        /// here.
        /// </summary>
        private void StopResume_Button_ToggledChanging(object sender, CancelEventArgs args)
        {
            if (!m_StopResume_Button.Toggled && SurveyWorkView.Mode != SurveyWorkView.ViewMode.Scan && !Program.Base.Activator.UsingFeature(AppFeature.SurveyProjectChangePossibility))
                args.Cancel = true;
        }

        /// <summary>
        /// Toggled means scanning; untoggled switches to visualization, but first makes sure at
        /// least one network is checked so the map has something to draw.
        /// </summary>
        private void StopResume_Button_ToggledChanged(object sender, EventArgs args)
        {
            if (m_StopResume_Button.Toggled)
                SurveyWorkView.Mode = SurveyWorkView.ViewMode.Scan;
            else
            {
                bool toResetNetworkSelection = true;
                // Groups with children count as checked if any child is checked; childless groups
                // count by their own check. The first checked one found ends the search.
                foreach (TreeNode nodeGroup in this.NetworksTreeView.Nodes)
                    if (0 != nodeGroup.Nodes.Count)
                    {
                        foreach (object o in nodeGroup.Nodes)
                            if (((TreeNode)o).Checked)
                            {
                                toResetNetworkSelection = false;
                                break;
                            }
                        if (toResetNetworkSelection)
                            continue; // Check nodeGroup.Nodes again
                        else
                            break; // Do not check rest nodeGroup.Nodes
                    }
                    else if (nodeGroup.Checked)
                    {
                        toResetNetworkSelection = false;
                        break;
                    }

                // If no network checked select the first one;
                if (toResetNetworkSelection && 0 != this.NetworksTreeView.Nodes.Count && 0 != this.NetworksTreeView.Nodes[0].Nodes.Count)
                    NetworksTreeView.PerformCheck(this.NetworksTreeView.Nodes[0].Nodes[0]);

                SurveyWorkView.Mode = SurveyWorkView.ViewMode.Visualization;
            }
        }

        private void Undo_Button_Click(object sender, EventArgs args)
        {
            SurveyWorkView.Undo();
        }

        /// <summary>
        /// Keeps the toolbar consistent with the view's mode: scanning shows Stop and Undo and
        /// hides the legend, visualization shows Resume and the legend, and only visualization
        /// allows export.
        /// </summary>
        private void SurveyWorkView_ModeChanged(object sender, EventArgs args)
        {
            switch (SurveyWorkView.Mode)
            {
                case SurveyWorkView.ViewMode.Scan:
                    m_VisualizationType_Button.Visible = false;
                    m_StopResume_Button.Toggled = true;
                    m_StopResume_Button.Text = Lang.SRV_BTN_STOP;
                    m_Undo_Button.Visible = true;
                    m_Legend_ImageBox.Visible = false;
                    m_RightLegendIcon_ImageBox.Visible = false;
                    m_LeftLegendIcon_ImageBox.Visible = false;
                    AdjustStopResumeButton();
                    
                    ProgressView.Hide();
                    CanExport = false;
                    break;

                case SurveyWorkView.ViewMode.Visualization:
                    m_VisualizationType_Button.Visible = true;
                    m_StopResume_Button.Toggled = false;
                    m_StopResume_Button.Text = Lang.SRV_BTN_RESUME;
                    m_Undo_Button.Visible = false;
                    m_Legend_ImageBox.Visible = true;
                    m_RightLegendIcon_ImageBox.Visible = true;
                    m_LeftLegendIcon_ImageBox.Visible = true;
                    AdjustStopResumeButton();
                    
                    CanExport = true;
                    break;

                case SurveyWorkView.ViewMode.Calibration:
                    ProgressView.Hide();
                    CanExport = false;
                    break;
            }
        }

        /// <summary>
        /// IsBusy can change off the UI thread, so the handler re-invokes itself on this control's
        /// thread.
        /// </summary>
        private void SurveyWorkView_IsBusyChanged(object sender, EventArgs args)
        {
            if (this.InvokeRequired)
            {
                EventHandler eDelegate = SurveyWorkView_IsBusyChanged;
                this.Invoke(eDelegate, sender, args);
            }
            else
            {
                bool v = SurveyWorkView.IsBusy;

                AdjustStopResumeButton();
                // Zone and snapshot navigation are locked while the view is busy, so the data it
                // is working on cannot be swapped out.
                ZoneListButton.Enabled = !v;
                SurveySnapshotListControl.Enabled = !v;

                if (!v && m_ProjectManagement.AutoSave.IsBackupExpired) // once per AutoSave.TimeInterval try to update existing file backup
                    m_ProjectManagement.AutoSave.UpdateBackup();
            }
        }

        private void SurveyWorkView_ProgressChanged(object sender, ProgressChangedEventArgs args)
        {
            if (this.InvokeRequired)
            {
                ProgressChangedEventHandler eDelegate = SurveyWorkView_ProgressChanged;
                this.Invoke(eDelegate, sender, args);
            }
            else
            {
                // A progress of 0 marks the start of work and brings the progress overlay up; 100
                // marks the end and hides it.
                ProgressView.ProgressPercentage = args.ProgressPercentage;
                if (args.ProgressPercentage == 0)
                {
                    ProgressView.Show();
                    ProgressView.BringToFront();
                }
                else if (args.ProgressPercentage == 100)
                    ProgressView.Hide();
            }
        }

        /// <summary>
        /// Keeps the network tree in step with the network highlighted on the map: unless it is
        /// already selected, the two-level tree is searched for the node whose WlanNetwork has that
        /// BSSID.
        /// </summary>
        private void SurveyWorkView_HighlightedBssidChanged(object sender, EventArgs args)
        {
            string newBssid = SurveyWorkView.HighlightedBssid;
            if (newBssid != null)
            {
                WlanNetwork selectedWifiNetwork = NetworksTreeView.SelectedNode?.Tag as WlanNetwork;
                if (selectedWifiNetwork == null || selectedWifiNetwork.BSSID != newBssid)
                {
                    bool isFoundNewNodeToSelect = false;

                    foreach (TreeNode subTreeView in NetworksTreeView.Nodes)
                    {
                        foreach (TreeNode singleItem in subTreeView.Nodes)
                        {
                            if (singleItem.Tag is WlanNetwork)
                            {
                                selectedWifiNetwork = (WlanNetwork)singleItem.Tag;

                                if (selectedWifiNetwork.BSSID == newBssid)
                                {
                                    NetworksTreeView.SelectedNode = singleItem;
                                    isFoundNewNodeToSelect = true;
                                    break;
                                }
                            }
                        }

                        // Ends the outer loop too once the inner loop found the node.
                        if (isFoundNewNodeToSelect)
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// While visualizing, hovering shows the readings at the pointer; outside the surveyed
        /// region, or when the pointer leaves the map, the readings are cleared.
        /// </summary>
        private void SurveyWorkView_HoveredMapPositionChanged(object sender, EventArgs args)
        {
            Point? mousePosition = SurveyWorkView.HoveredMapPosition;

            if (null != mousePosition)
            {
                if (SurveyWorkView.Mode == SurveyWorkView.ViewMode.Visualization && m_ProjectManagement.CurrentSnapshot != null)
                {
                    WlanScanResult data;
                    // The region test uses pointer coordinates multiplied by the painter's scale,
                    // to match the scaled region, while the data lookup below uses the unscaled
                    // map position.
                    var scale = (float)Program.Base.Painter.GetRegionScale(m_ProjectManagement.CurrentSnapshot, 1d);
                    if (Program.Base.Painter.GetSurveyedRegion(m_ProjectManagement.CurrentSnapshot, scale).IsVisible(scale * mousePosition.Value.X, scale * mousePosition.Value.Y))
                    {
                        Survey.II.Vector point = new Survey.II.Vector(mousePosition.Value.X, mousePosition.Value.Y);

                        data = m_ProjectManagement.CurrentSnapshot.GetValueForLocation(point);
                    }
                    else
                        data = null;

                    UpdateDataListWithData(data);
                    // The PHY-mode legend only follows the pointer when that visualization is
                    // active.
                    if (Settings.Default.Visualization == (int)VisualizationType.PhyModeCoverage)
                        UpdatePhyModeLegend(data);
                }
            }
            else
            {
                if (SurveyWorkView.Mode == SurveyWorkView.ViewMode.Visualization)
                {
                    UpdateDataListWithData(null);
                    if (Settings.Default.Visualization == (int)VisualizationType.PhyModeCoverage)
                        UpdatePhyModeLegend(null);
                }
            }
        }

        /// <summary>
        /// Refreshes the network list from the latest scan, recomputes Stop/Resume and Undo, and
        /// redraws the map overlays after the survey data changes.
        /// </summary>
        public void DataChangedNotificationHandler()
        {
            UpdateListWithData(m_ProjectManagement.CurrentSnapshot, SurveyWorkView.LastWlanScanResult);
            AdjustStopResumeButton();
            AdjustUndoButton();

            SurveyWorkView.UpdateOverlayImages();
        }

        /// <summary>
        /// The array holds two optional calibration points. Both set gives a green label and
        /// prefills the length of the line between them; fewer than two gives a red count label.
        /// </summary>
        private void calibrationPointsChangedHandler(Point?[] points)
        {
            if (points.Length == 2)
            {
                if ((points[0].HasValue) && (points[1].HasValue))
                {
                    CalibrationLabel.Text = string.Format(Lang.SRV_CALLIBRATION_POINT_COUNT_FORMAT, 2);
                    CalibrationLabel.ForeColor = Color.Green;

                    var firstPoint = points[0].Value;
                    var secondPoint = points[1].Value;

                    string mapUnitsString = this.m_CalibrationUnits_Button.Text;
                    // Pixel distance divided by the pixel ratio gives meters: points (0,0) and
                    // (300,400) are 500 px apart, which at 100 px/m is 5 m, or about 16.4 ft when
                    // feet are shown.
                    double lengthOfCurrentLine = Math.Sqrt(Math.Pow(firstPoint.X - secondPoint.X, 2) + Math.Pow(firstPoint.Y - secondPoint.Y, 2)) / this.m_ProjectManagement.CurrentSnapshot.PixelsPerMeter;
                    if (mapUnitsString.Equals(Lang.GLOB_FEET))
                        lengthOfCurrentLine = MapUnitsConverter.Convert(lengthOfCurrentLine, MapUnits.Meters, MapUnits.Feet);

                    // Setting Value raises ValueChanged when the value differs, which passes the
                    // same length straight back to the work view as the real line length.
                    CalibrationNumericUpDown.Value = (decimal)lengthOfCurrentLine;
                }

                else if ((points[0].HasValue) && (!points[1].HasValue))
                {
                    CalibrationLabel.Text = string.Format(Lang.SRV_CALLIBRATION_POINT_COUNT_FORMAT, 1);
                    CalibrationLabel.ForeColor = Color.Red;
                }

                else if ((!points[0].HasValue) && (!points[1].HasValue))
                {
                    CalibrationLabel.Text = string.Format(Lang.SRV_CALLIBRATION_POINT_COUNT_FORMAT, 0);
                    CalibrationLabel.ForeColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Each edit of the length is converted to meters and sent to the work view at once; zero
        /// or negative values are ignored.
        /// </summary>
        private void CalibrationNumericUpDown_ValueChanged(object sender, EventArgs args)
        {
            var inputData = (double)CalibrationNumericUpDown.Value;

            if (this.m_CalibrationUnits_Button.Text.Equals(Lang.GLOB_FEET))
                inputData = MapUnitsConverter.Convert(inputData, MapUnits.Feet, MapUnits.Meters);

            if (0 < inputData)
                SurveyWorkView.SetCalibrationLineRealLength(inputData);
        }
    }
}
