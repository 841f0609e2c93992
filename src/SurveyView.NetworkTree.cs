/*
 * Keeps the survey view's network tree in step with survey data and the user's selection.
 * UpdateListWithData rebuilds the tree from a snapshot, using GetGroups to bucket networks by the
 * current NetworksGroupingType. Group nodes sit at the top level and network nodes, each tagged
 * with its WlanNetwork, sit beneath them. Checkboxes mirror the current snapshot's SelectedBssids:
 * UpdateSelectedNetworksCheckboxes pushes that list into the tree, while the BeforeCheck and
 * AfterCheck handlers gate user checks through the activator and write the checked BSSIDs back
 * through SetSelectedNetworks. Rows are owner-drawn with a coverage icon, the node text and a
 * metric column picked by the visualization setting. Methods that can be reached off the UI thread
 * re-enter themselves there through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using NetSpot.Core.Activation;
using NetSpot.Controls;
using NetSpot.Localization;
using NetSpot.Reporter;
using NetSpot.Survey;
using NetSpot.Core.Survey;

namespace NetSpot
{
    public partial class SurveyView : UserControl
    {
        #region Events

        /// <summary>
        /// Switches the calibration distance between feet and meters and converts the current
        /// value. Picking the unit the button already shows does nothing, so the value is never
        /// converted twice. Any clicked text other than the feet label is treated as meters. For
        /// example, with 10 shown in meters, picking feet converts 10 meters to feet and relabels
        /// the button.
        /// </summary>
        private void CalibrationUnits_ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs args)
        {
            MapUnits fromUnits, toUnits;
            var clickedText = args.ClickedItem.Text;

            if (m_CalibrationUnits_Button.Text != clickedText)
            {
                if (clickedText.Equals(Lang.GLOB_FEET))
                {
                    fromUnits = MapUnits.Meters;
                    toUnits = MapUnits.Feet;
                }
                else
                {
                    fromUnits = MapUnits.Feet;
                    toUnits = MapUnits.Meters;
                }

                m_CalibrationUnits_Button.Text = clickedText;
                // The value passes through double for the converter and back to decimal for the
                // control.
                CalibrationNumericUpDown.Value = (decimal) MapUnitsConverter.Convert((double) CalibrationNumericUpDown.Value, fromUnits, toUnits);
            }
        }

        /// <summary>
        /// Refreshes the data held by each network node in place, without rebuilding the tree. A
        /// network found in the scan result by BSSID copies that data. A network missing from the
        /// result, or every network when result is null, is reset to its defaults. Only the
        /// group-then-network levels are walked, and nodes without a WlanNetwork tag are skipped.
        /// Invalidate makes the owner-drawn rows repaint with the new values.
        /// </summary>
        private void UpdateDataListWithData(WlanScanResult result)
        {
            foreach (TreeNode groupNode in NetworksTreeView.Nodes)
                foreach (TreeNode node in groupNode.Nodes)
                {
                    var network = node.Tag as WlanNetwork;
                    if (network != null)
                    {
                        var scanResult = result?.GetNetworkByBssid(network.BSSID);
                        if (scanResult != null)
                        {
                            network.CopyDataFromNetwork(scanResult);
                        }
                        else
                        {
                            network.ResetDefaultValues();
                        }
                    }
                }
            NetworksTreeView.Invalidate();
        }

        /// <summary>
        /// Sets each group checkbox from its children: checked only when the group has at least one
        /// child and every child is checked, so an empty group ends up unchecked. Assigning Checked
        /// raises BeforeCheck and AfterCheck, so the value is written only when it differs.
        /// </summary>
        private void CheckParentsIfAllSubsChecked()
        {
            foreach(TreeNode groupNode in NetworksTreeView.Nodes)
            {
                var parentChecked = true;
                if(groupNode.Nodes.Count == 0)
                {
                    parentChecked = false;
                }
                else
                {
                    foreach (TreeNode networkNode in groupNode.Nodes)
                        if (!networkNode.Checked)
                        {
                            parentChecked = false;
                            break;
                        }
                }
                if (groupNode.Checked != parentChecked)
                    groupNode.Checked = parentChecked;
            }
        }

        /// <summary>
        /// Builds the multi-line tooltip for a network node. The SSID, BSSID, channel and security
        /// lines are always present. A PHY-mode line is added only when PHYModesString is not null,
        /// and a vendor line only when the vendor lookup returns a name. The vendor line uses
        /// Append, so when it is present the text has no trailing newline.
        /// </summary>
        public static string TooltipTextForNetwork(WlanNetwork network)
        {
            var result = new StringBuilder();
            result.AppendLine(string.Format(Lang.SRV_TIP_SSID_FORMAT, network.SSID));
            result.AppendLine(string.Format(Lang.SRV_TIP_BSSID_FORMAT, network.BSSID));
            result.AppendLine(string.Format(Lang.SRV_TIP_CHANNEL_FORMAT, network.Channel));
            result.AppendLine(string.Format(Lang.SRV_TIP_SECURITY_MODE_FORMAT, WlanNetwork.SecurityModeString(network.Security)));

            var phyModes = network.PHYModesString;
            if (phyModes != null)
                result.AppendLine(string.Format(Lang.SRV_TIP_PHY_MODE_FORMAT, phyModes));

            var vendorName = Vendors.Current.GetShortVendorNameFrom(network.BSSID);
            if (vendorName != null)
                result.Append(string.Format(Lang.SRV_TIP_VENDOR_FORMAT, vendorName));

            return result.ToString();
        }

        /// <summary>
        /// Rebuilds the whole tree from a snapshot and an optional scan result while preserving the
        /// user's view: the selected node and which groups were collapsed. From another thread it
        /// re-enters itself synchronously on the UI thread; the two exception types thrown by
        /// Invoke are swallowed and the call just returns. A null snapshot empties the tree.
        /// </summary>
        private void UpdateListWithData(SurveyData snapshot, WlanScanResult result)
        {
            if (InvokeRequired)
            {
                try
                {
                    var me = new MethodInvoker(delegate { UpdateListWithData(snapshot, result); });
                    Invoke(me);
                }
                catch (InvalidOperationException) { } //Safety catch
                catch (NullReferenceException) { } //Safety catch
                return;
            }

            if (snapshot == null)
            {
                NetworksTreeView.Nodes.Clear();
                return;
            }

            // We create a list of networks and select current if case or restore selection
            var networks = new List<WlanNetwork>();
            TreeNode selectedNode = null;
            var currentNode = NetworksTreeView.SelectedNode;
            // A network node is remembered by its BSSID and a group node by its title, so the
            // matching node can be found again after the tree is rebuilt.
            var selectedText = currentNode != null
                                   ? (currentNode.Tag is WlanNetwork
                                          ? ((WlanNetwork)currentNode.Tag).BSSID
                                          : currentNode.Text)
                                   : null;
            // Holds the titles of groups that are currently collapsed. After the rebuild, every
            // group not listed here is expanded, so newly appearing groups open expanded.
            var expanded = new List<string>();
            foreach (TreeNode node in NetworksTreeView.Nodes)
                if (!node.IsExpanded)
                    expanded.Add(node.Text);

            // Fill networks list
            var groups = GetGroups(snapshot);
            // Every network gets its Rssi refreshed from the scan result, whatever the grouping.
            if (result != null)
                foreach (var network in groups.Values.SelectMany(o => o))
                {
                    // Networks absent from the scan result keep their previous Rssi.
                    var resultNetwork = result.GetNetworkByBssid(network.BSSID);
                    if (resultNetwork != null)
                        network.Rssi = resultNetwork.Rssi;
                }

            // Suppresses repainting while all nodes are cleared and re-added; EndUpdate below
            // resumes it.
            NetworksTreeView.BeginUpdate();
            NetworksTreeView.Nodes.Clear();
            // Groups come out in the sorted dictionary's order, as set by AlphanumComparator in
            // GetGroups.
            foreach(var groupTitle in groups.Keys)
            {
                List<WlanNetwork> networksInGroup;
                if(groups.TryGetValue(groupTitle, out networksInGroup))
                {
                    // Make an exception for orphan networks in SSID grouping
                    if (NetworksGroupingType == GroupingType.Ssid && 
                        groupTitle != Lang.SRV_HIDDEN_NETWORKS_GROUP_NAME &&
                        networksInGroup.Count == 1)
                    {
                        networks.Add(networksInGroup[0]);
                        continue;
                    }

                    var groupNode = NetworksTreeView.Nodes.Add(groupTitle);
                    groupNode.NodeFont = new Font("Segoe UI", 8F, FontStyle.Bold);
                    groupNode.ForeColor = Color.DarkGray;
                    if (groupTitle == selectedText)
                        selectedNode = groupNode;

                    foreach(var network in networksInGroup)
                    {
                        string alias;
                        snapshot.AliasList.TryGetValue(network.BSSID, out alias);

                        // With SSID grouping the group title already names the SSID, so children
                        // show only the alias or the BSSID. For SSID "Office", BSSID B and no
                        // alias: SSID grouping gives "B", other groupings give "Office / B", and
                        // an empty SSID gives just "B". With alias A: SSID grouping gives "A",
                        // others give "A / B".
                        string nodeText;
                        if (alias != null)
                            nodeText = NetworksGroupingType == GroupingType.Ssid ? alias : alias + " / " + network.BSSID;
                        else
                            nodeText = NetworksGroupingType == GroupingType.Ssid || string.IsNullOrEmpty(network.SSID)
                                           ? network.BSSID
                                           : network.SSID + " / " + network.BSSID;

                        var node = groupNode.Nodes.Add(nodeText);
                        node.Tag = network;
                        node.NodeFont = new Font("Segoe UI Semibold", 8F);
                        node.ToolTipText = SurveyView.TooltipTextForNetwork(network);

                        // Check state comes from the current snapshot's SelectedBssids rather than
                        // the snapshot argument. It is assigned only on change because the
                        // assignment raises BeforeCheck, which may cancel it.
                        var isChecked = m_ProjectManagement.CurrentSnapshot.SelectedBssids.Contains(network.BSSID);
                        if (node.Checked != isChecked)
                            node.Checked = isChecked;

                        if (network.BSSID == selectedText)
                            selectedNode = node;
                    }
                    
                    // Expands the group unless it was collapsed before the rebuild.
                    if (!expanded.Contains(groupTitle))
                        groupNode.Expand();
                }
            }

            // The node for single-network SSIDs is added after all sorted groups, so it always
            // comes last. Its children show "SSID / BSSID" or "alias / BSSID", because this
            // group's title does not name an SSID.
            if (networks.Count > 0)
            {
                var groupNode = NetworksTreeView.Nodes.Add(Lang.SRV_UNGROUPED_GROUP_NAME);
                groupNode.NodeFont = new Font("Segoe UI", 8F, FontStyle.Bold);
                groupNode.ForeColor = Color.DarkGray;
                if (Lang.SRV_UNGROUPED_GROUP_NAME == selectedText)
                    selectedNode = groupNode;
                
                foreach (var network in networks)
                {
                    string alias;
                    snapshot.AliasList.TryGetValue(network.BSSID, out alias);

                    string nodeText;
                    if (alias != null)
                        nodeText = alias + " / " + network.BSSID;
                    else
                        nodeText = string.IsNullOrEmpty(network.SSID) ? network.BSSID : network.SSID + " / " + network.BSSID;

                    var node = groupNode.Nodes.Add(nodeText);
                    node.Tag = network;
                    node.NodeFont = new Font("Segoe UI Semibold", 8F);
                    node.ToolTipText = SurveyView.TooltipTextForNetwork(network);

                    var isChecked = m_ProjectManagement.CurrentSnapshot.SelectedBssids.Contains(network.BSSID);
                    if (node.Checked != isChecked)
                        node.Checked = isChecked;

                    if (network.BSSID == selectedText)
                        selectedNode = node;
                }

                if(!expanded.Contains(Lang.SRV_UNGROUPED_GROUP_NAME))
                    groupNode.Expand();
            }

            // Selection is restored only when a node matching the remembered BSSID or title was
            // rebuilt.
            if (selectedNode != null) NetworksTreeView.SelectedNode = selectedNode;

            // Shows the "no networks" panel when the rebuilt tree has no nodes at all.
            m_NoNetworks_FlowLayoutPanel.Visible = NetworksTreeView.Nodes.Count == 0;

            NetworksTreeView.EndUpdate();

            // Group nodes are created unchecked and only their children receive check states, so
            // group checkboxes are derived once the tree is complete.
            CheckParentsIfAllSubsChecked();
        }

        /// <summary>
        /// Maps every network in the snapshot's full list to a group title based on the grouping
        /// type, and returns title-to-networks lists sorted by AlphanumComparator. In Custom
        /// grouping, each custom group is seeded with an empty list first, so empty groups still
        /// appear as nodes that can be renamed or removed. A null or empty title falls into a
        /// fallback group: hidden networks for SSID, unknown vendor for Vendor, and the ungrouped
        /// group for the rest.
        /// </summary>
        private SortedDictionary<string, List<WlanNetwork>> GetGroups(SurveyData snapshot)
        {
            var result = new SortedDictionary<string, List<WlanNetwork>>(new AlphanumComparator());

            if (NetworksGroupingType == GroupingType.Custom)
            {
                foreach (var group in snapshot.CustomGroups)
                {
                    var list = new List<WlanNetwork>();
                    result.Add(group.Key, list);
                }
            }

            foreach(var n in snapshot.GetFullNetworkList())
            {
                string title;
                switch (NetworksGroupingType)
                {
                    case GroupingType.Ssid:
                        title = n.SSID;
                        break;
                    case GroupingType.PhyMode:
                        title = n.PHYModesString;
                        break;
                    case GroupingType.Channel:
                        title = n.Channel.ToString();
                        break;
                    case GroupingType.Vendor:
                        title = Vendors.Current.GetShortVendorNameFrom(n.BSSID);
                        break;
                    case GroupingType.Security:
                        title = WlanNetwork.SecurityModeString(n.Security);
                        break;
                    case GroupingType.FrequencyBand:
                        // Any band other than 2.4 GHz is labeled as the 5 GHz band.
                        title = n.Band == WlanNetwork.FrequencyBand.Band24GHz ? 
                            string.Format(Lang.SRV_LEGEND_BAND_FORMAT, 2.4, Lang.GLOB_GHZ) : 
                            string.Format(Lang.SRV_LEGEND_BAND_FORMAT, 5, Lang.GLOB_GHZ);
                        break;
                    case GroupingType.Custom:
                        // A network found in no custom group gets the default pair, whose Key is
                        // null, so it falls into the ungrouped group below.
                        title = snapshot.CustomGroups.SingleOrDefault(o => o.Value.Contains(n.BSSID)).Key;
                        break;
                    default:
                        title = n.SSID;
                        break;
                }

                if(string.IsNullOrEmpty(title))
                {
                    switch (NetworksGroupingType)
                    {
                        case GroupingType.Ssid:
                            title = Lang.SRV_HIDDEN_NETWORKS_GROUP_NAME;
                            break;
                        case GroupingType.Vendor:
                            title = Lang.SRV_UNKNOWN_VENDOR_NETWORKS_GROUP_NAME;
                            break;
                        default:
                            title = Lang.SRV_UNGROUPED_GROUP_NAME;
                            break;
                    }
                }

                List<WlanNetwork> networksInGroup;
                // A group's list is created the first time its title is met. Custom groups were
                // already seeded above.
                if (!result.TryGetValue(title, out networksInGroup))
                {
                    networksInGroup = new List<WlanNetwork>();
                    result.Add(title, networksInGroup);
                }
                networksInGroup.Add(n);
            }

            return result;
        }

        /// <summary>
        /// Pushes the current snapshot's SelectedBssids into the existing nodes without rebuilding
        /// the tree; a null list is treated as empty, which unchecks everything. Checkboxes are
        /// assigned only when they change, since assignment raises the check events. A group is
        /// checked unless one of its network children is unselected. Children without a WlanNetwork
        /// tag are skipped and don't affect the group. Uses the same Invoke re-entry as
        /// UpdateListWithData.
        /// </summary>
        private void UpdateSelectedNetworksCheckboxes()
        {
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new MethodInvoker(delegate { UpdateSelectedNetworksCheckboxes(); }));
                }
                catch (InvalidOperationException) { } //Safety catch
                catch (NullReferenceException) { } //Safety catch
                return;
            }

            var selectedBssids = m_ProjectManagement.CurrentSnapshot.SelectedBssids ?? new List<string>();
            foreach (TreeNode groupNode in NetworksTreeView.Nodes)
            {
                var parentChecked = true;
                foreach (TreeNode networkNode in groupNode.Nodes)
                {
                    var network = networkNode.Tag as WlanNetwork;
                    if (network == null) continue;
                    if (selectedBssids.Contains(network.BSSID))
                    {
                        if (!networkNode.Checked)
                            networkNode.Checked = true;
                    }
                    else
                    {
                        if (networkNode.Checked) networkNode.Checked = false;
                        parentChecked = false;
                    }
                }
                if (groupNode.Checked != parentChecked)
                    groupNode.Checked = parentChecked;
            }
            NetworksTreeView.Invalidate();
        }

        /// <summary>
        /// Passes the selected network's BSSID to the work view for highlighting. Selecting a group
        /// node clears the highlight.
        /// </summary>
        private void NetworksTreeView_AfterSelect(object sender, TreeViewEventArgs args)
        {
            var network = args.Node.Tag as WlanNetwork;
            if (network != null)
                SurveyWorkView.HighlightedBssid = network.BSSID;
            else
                SurveyWorkView.HighlightedBssid = null;
        }

        /// <summary>
        /// On right-click, builds a fresh context menu acting on SelectedNode. MouseDown has
        /// already moved the selection to the clicked row. Change alias needs a network node, and
        /// create group needs Custom grouping. Rename and remove need Custom grouping and a group
        /// node other than the ungrouped one. Move needs Custom grouping and a network node.
        /// </summary>
        private void NetworksTreeView_MouseClick(object sender, MouseEventArgs args)
        {
            if (args.Button == MouseButtons.Right)
            {
                var menu = new ContextMenuStrip {ShowImageMargin = false, ShowCheckMargin = false};

                var changeAliasItem = new Controls.MenuItem {Padding = new Padding(10, 2, 0, 2), Text = Lang.SRV_CMI_CHANGE_ALIAS};
                changeAliasItem.Enabled = (NetworksTreeView.SelectedNode != null) && (NetworksTreeView.SelectedNode.Tag is WlanNetwork);
                changeAliasItem.Click += ChangeAliasItem_Click;
                menu.Items.Add(changeAliasItem);

                var addCustomGroupItem = new Controls.MenuItem {Padding = new Padding(10, 2, 0, 2), Text = Lang.SRV_CMI_CREATE_CUSTOM_GROUP};
                addCustomGroupItem.Enabled = NetworksGroupingType == GroupingType.Custom;
                addCustomGroupItem.Click += AddCustomGroupItem_Click;
                menu.Items.Add(addCustomGroupItem);

                var renameCustomGroupItem = new Controls.MenuItem {Padding = new Padding(10, 2, 0, 2), Text = Lang.SRV_CMI_RENAME_CUSTOM_GROUP};
                renameCustomGroupItem.Enabled = NetworksGroupingType == GroupingType.Custom && 
                                                (NetworksTreeView.SelectedNode != null && 
                                                 NetworksTreeView.SelectedNode.Tag == null &&
                                                 NetworksTreeView.SelectedNode.Text != Lang.SRV_UNGROUPED_GROUP_NAME);
                renameCustomGroupItem.Click += RenameCustomGroupItem_Click;
                menu.Items.Add(renameCustomGroupItem);

                var removeCustomGroupItem = new Controls.MenuItem {Padding = new Padding(10, 2, 0, 2), Text = Lang.SRV_CMI_REMOVE_CUSTOM_GROUP};
                removeCustomGroupItem.Enabled = NetworksGroupingType == GroupingType.Custom && 
                                                (NetworksTreeView.SelectedNode != null && 
                                                 NetworksTreeView.SelectedNode.Tag == null &&
                                                 NetworksTreeView.SelectedNode.Text != Lang.SRV_UNGROUPED_GROUP_NAME);
                removeCustomGroupItem.Click += RemoveCustomGroupItem_Click;
                menu.Items.Add(removeCustomGroupItem);

                var moveNetworkToGroupItem = new Controls.MenuItem { Padding = new Padding(10, 2, 0, 2), Text = Lang.SRV_CMI_MOVE_TO_CUSTOM_GROUP };

                var groupMenu = new ContextMenuStrip { ShowImageMargin = false, ShowCheckMargin = false };
                groupMenu.ItemClicked += MoveNetworkToGroupMenu_ItemClicked;

                // The move submenu lists the ungrouped target first, then each custom group by
                // name. Picks are handled by MoveNetworkToGroupMenu_ItemClicked.
                var ungroupedItem = new Controls.MenuItem { Padding = new Padding(10, 2, 0, 2), Text = Lang.SRV_UNGROUPED_GROUP_NAME };
                groupMenu.Items.Add(ungroupedItem);

                foreach (var group in m_ProjectManagement.CurrentSnapshot.CustomGroups)
                {
                    var item = new Controls.MenuItem { Padding = new Padding(10, 2, 0, 2), Text = group.Key };
                    groupMenu.Items.Add(item);
                }

                moveNetworkToGroupItem.Enabled = NetworksGroupingType == GroupingType.Custom &&
                                                  (NetworksTreeView.SelectedNode != null &&
                                                   NetworksTreeView.SelectedNode.Tag != null &&
                                                   NetworksTreeView.SelectedNode.Tag is WlanNetwork);
                moveNetworkToGroupItem.DropDown = groupMenu;
                menu.Items.Add(moveNetworkToGroupItem);

                var canBeDisplayed = false;

                // The menu is shown only if at least one item is enabled, so a right-click where
                // nothing applies shows nothing.
                foreach (var item in menu.Items)
                    if (((Controls.MenuItem) item).Enabled)
                        canBeDisplayed = true;

                if (canBeDisplayed)
                    menu.Show(sender as Control, args.Location);
            }
        }

        /// <summary>
        /// Paints each row by hand. Sizes are given at the 96 DPI baseline and scaled by the
        /// graphics DPI. The right-hand data column is 42 scaled pixels wide, plus the scrollbar
        /// width when a vertical scrollbar shows, because it is measured from the control's full
        /// Width. Network rows get a 16-pixel scaled indent holding the icon; group rows get
        /// neither. At 144 DPI the scale is 1.5: the column is 63, the indent 24, the reserve 6,
        /// and the icon area 18 wide and the row height minus 6 tall.
        /// </summary>
        private void NetworksTreeView_DrawNode(object sender, DrawTreeNodeEventArgs args)
        {
            var g = args.Graphics;

            var dpi = new PointF(g.DpiX / 96f, g.DpiY / 96f);
            var textAreaX = (int)(42f * dpi.X);

            if (NetworksTreeView.VisibleScrollbars.HasFlag(ScrollBars.Vertical))
                textAreaX += SystemInformation.VerticalScrollBarWidth;

            var indent = args.Node.Tag != null ? (int)(16f * dpi.X) : 0;
            var reserve = (int)(4 * dpi.X);

            var iconArea = new Rectangle(args.Bounds.X + reserve,
                                         args.Bounds.Y + reserve / 2,
                                         indent - reserve,
                                         args.Bounds.Height - reserve);

            // Background
            if (args.State.HasFlag(TreeNodeStates.Selected) || args.State.HasFlag(TreeNodeStates.Focused))
                using (var bgBrush = new SolidBrush(Color.FromArgb(0xff, 100, 153, 203)))
                    g.FillRectangle(bgBrush, new Rectangle(args.Bounds.X, args.Bounds.Y, NetworksTreeView.Width - args.Bounds.X, args.Bounds.Height));

            // Icon
            var network = args.Node.Tag as WlanNetwork;
            if (network != null && m_ProjectManagement.CurrentSnapshot != null)
            {
                var totalNumberOfScans = m_ProjectManagement.CurrentSnapshot.ScanPointCount;
                // The icon colour comes from the share of scan points where the network was found:
                // below 0.5 red, below 0.75 yellow, otherwise green. For example, found at 3 of 5
                // points gives 0.6, so yellow. A padlock variant is used when security isn't Open,
                // and the 24x24 art is used from 1.5x scaling upward, otherwise 12x12.
                var scannedPercentage = (double) network.FoundCount/totalNumberOfScans;

                var secured = network.Security != WlanNetwork.SecurityMode.Open;
                var highDpi = dpi.X >= 1.5f;

                Image icon;
                if (scannedPercentage < 0.5)
                    icon = secured
                                ? (highDpi
                                       ? NetSpot.Properties.Resources.Srv_Network_Red_Secured_24x24
                                       : NetSpot.Properties.Resources.Srv_Network_Red_Secured_12x12)
                                : (highDpi
                                       ? NetSpot.Properties.Resources.Srv_Network_Red_24x24
                                       : NetSpot.Properties.Resources.Srv_Network_Red_12x12);
                else if (scannedPercentage < 0.75)
                    icon = secured
                               ? (highDpi
                                      ? NetSpot.Properties.Resources.Srv_Network_Yellow_Secured_24x24
                                      : NetSpot.Properties.Resources.Srv_Network_Yellow_Secured_12x12)
                               : (highDpi
                                      ? NetSpot.Properties.Resources.Srv_Network_Yellow_24x24
                                      : NetSpot.Properties.Resources.Srv_Network_Yellow_12x12);
                else
                    icon = secured
                               ? (highDpi
                                      ? NetSpot.Properties.Resources.Srv_Network_Green_Secured_24x24
                                      : NetSpot.Properties.Resources.Srv_Network_Green_Secured_12x12)
                               : (highDpi
                                      ? NetSpot.Properties.Resources.Srv_Network_Green_24x24
                                      : NetSpot.Properties.Resources.Srv_Network_Green_12x12);

                // Scales the icon to fit inside the icon area while keeping its aspect ratio, then
                // centres it. For example, a 24x24 icon in an 18x18 area is drawn at 18x18.
                var scale = Math.Min((float)iconArea.Width / icon.Width, (float)iconArea.Height / icon.Height);
                var size = new Size((int)(icon.Width * scale), (int)(icon.Height * scale));
                var region = new Rectangle(
                                    iconArea.X + (iconArea.Width - size.Width) / 2,
                                    iconArea.Y + (iconArea.Height - size.Height) / 2,
                                    size.Width, size.Height);
                g.DrawImage(icon, region);
            }

            // Margin and data
            var dataText = network != null ?
                               (NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.Signal ? 
                                    (network.Rssi == -96 ? "-" : network.Rssi.ToString("F0")) :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.SignalToInterferenceRatio ?
                                    (network.Sir == -96 ? "-" : network.Sir.ToString("F0")) :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.HttpsDownload ?
                                    (network.HttpDownloadBitsPerSec == 0 ? "-" : (network.HttpDownloadBitsPerSec / 1000000).ToString("F2")) :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.HttpsUpload ?
                                    (network.HttpUploadBitsPerSec == 0 ? "-" : (network.HttpUploadBitsPerSec / 1000000).ToString("F2")) :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.WirelessTransmitRate ?
                                    (network.TransmitRateBitsPerSec == 0 ? "-" : (network.TransmitRateBitsPerSec / 1000000).ToString("F2")) :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.OverlappingChannels ?
                                    (network.Sir == -96 ? "-" : network.Sir.ToString("F0")) :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.LowSignal ?
                                    (network.Rssi == -96 ? "-" : network.Rssi.ToString("F0")) :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.LowHttpsDownload ?
                                    (network.HttpDownloadBitsPerSec == 0 ? "-" : (network.HttpDownloadBitsPerSec / 1000000).ToString("F2")) :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.LowHttpsUpload ?
                                    (network.HttpUploadBitsPerSec == 0 ? "-" : (network.HttpUploadBitsPerSec / 1000000).ToString("F2")) :
                                // all other
                                    (network.Rssi == -96 ? "-" : network.Rssi.ToString("F0")))
                               : (NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.Signal ? 
                                    Lang.GLOB_DBM :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.SignalToInterferenceRatio ?
                                    Lang.GLOB_DB :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.HttpsDownload ?
                                    Lang.GLOB_MBPS :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.HttpsUpload ?
                                    Lang.GLOB_MBPS :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.WirelessTransmitRate ?
                                    Lang.GLOB_MBPS :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.OverlappingChannels ?
                                    Lang.GLOB_DB :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.LowSignal ?
                                    Lang.GLOB_DBM :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.LowHttpsDownload ?
                                    Lang.GLOB_MBPS :
                                NetSpot.Properties.Settings.Default.Visualization == (int)VisualizationType.LowHttpsUpload ?
                                    Lang.GLOB_MBPS :
                                // all other
                                    Lang.GLOB_DBM);
            // Text turns white on selected rows. The data column's text starts at the column's
            // left edge and never wraps.
            using (var dataBrush = new SolidBrush(args.Node.IsSelected ? Color.White : Color.FromArgb(0xff, 0x3c, 0x3c, 0x3c)))
            using (var format = new StringFormat())
            {
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                format.FormatFlags = StringFormatFlags.NoWrap;
                g.DrawString(dataText, args.Node.NodeFont, dataBrush,
                              new Rectangle(NetworksTreeView.Width - textAreaX,
                                            args.Bounds.Y,
                                            textAreaX,
                                            args.Bounds.Height),
                              format);

                // The node text is cut with an ellipsis where the data column and the icon indent
                // leave no more room.
                format.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(args.Node.Text, args.Node.NodeFont, dataBrush,
                              new Rectangle(args.Bounds.X + indent,
                                            args.Bounds.Y,
                                            NetworksTreeView.Width - args.Bounds.X - textAreaX - indent,
                                            args.Bounds.Height),
                              format);
            }

            // Stops the tree from drawing its own node content over the custom painting.
            args.DrawDefault = false;
        }

        /// <summary>
        /// Selects the node under the pointer when the press lands anywhere from the node's left
        /// edge to the control's right edge, not just on its text. This way a right-click's context
        /// menu acts on the clicked row. Presses left of the node's X don't change the selection
        /// here.
        /// </summary>
        private void NetworksTreeView_MouseDown(object sender, MouseEventArgs args)
        {
            var nodeAt = NetworksTreeView.GetNodeAt(args.Location);
            var b = nodeAt != null ? new Rectangle(nodeAt.Bounds.X, nodeAt.Bounds.Y, NetworksTreeView.Width - nodeAt.Bounds.X, nodeAt.Bounds.Height) : Rectangle.Empty;
            if (b.Contains(args.Location))
            {
                NetworksTreeView.SelectedNode = nodeAt;
            }
        }

        /// <summary>
        /// Gates every check change through the activator. A group node with no children can never
        /// be checked. The count assumes that the toggled node, and all children of a toggled
        /// group, end up checked whatever the direction, and adds every network node already
        /// checked. For example, 2 checked networks elsewhere plus checking a 3-network group gives
        /// 5. Outside a sample project, a refusal from UsingFeature cancels the change.
        /// </summary>
        private void NetworksTreeView_BeforeCheck(object sender, TreeViewCancelEventArgs args)
        {
            var treeView = (TreeView)sender;
            if (args.Node.Tag == null && args.Node.Nodes.Count == 0)
            {
                args.Cancel = true;
                return;
            }
            var count = 0;
            foreach (TreeNode groupNode in treeView.Nodes)
            {
                var inNode = groupNode == args.Node;
                foreach (TreeNode networkNode in groupNode.Nodes)
                    if (inNode || networkNode == args.Node || networkNode.Checked)
                        count++;
            }

            // If current project isn't demo project and activator doesn't allow to use this number 
            // of networks, we don't change the checked value, but cancel the check.
            if (!m_ProjectManagement.CurrentProject.IsSampleProject &&
                !Program.Base.Activator.UsingFeature(
                    AppFeature.SurveyNetworkSelectingPossibility, count))
                args.Cancel = true;
        }

        /// <summary>
        /// Handles only user-driven checks. Changes made from code arrive with Action Unknown and
        /// return at once, so the cascade below doesn't recurse or write the selection back
        /// repeatedly. A group's new state is copied to its children, and a network's parent group
        /// is then re-derived. The BSSIDs of all checked network nodes across the tree are then
        /// passed to SetSelectedNetworks. Each child assignment also goes through BeforeCheck and
        /// can be cancelled there.
        /// </summary>
        private void NetworksTreeView_AfterCheck(object sender, TreeViewEventArgs args)
        {
            if (args.Action == TreeViewAction.Unknown)
                return;

            // set each node the value of the current checked case
            foreach (TreeNode node in args.Node.Nodes)
                if (node.Checked != args.Node.Checked)
                    node.Checked = args.Node.Checked;

            // set the value for parent
            if (args.Node.Parent != null)
            {
                var parentChecked = true;
                if (args.Node.Parent.Nodes.Count == 0)
                {
                    parentChecked = false;
                }
                else
                {
                    foreach (TreeNode node in args.Node.Parent.Nodes)
                    {
                        if (!node.Checked)
                        {
                            parentChecked = false;
                            break;
                        }
                    }
                }
                if (args.Node.Parent.Checked != parentChecked)
                    args.Node.Parent.Checked = parentChecked;
            }

            // Collect checked bssids
            var selectedBssids = new List<string>();
            foreach (TreeNode groupNode in NetworksTreeView.Nodes)
                foreach (TreeNode networkNode in groupNode.Nodes)
                    if (networkNode.Checked)
                    {
                        var network = networkNode.Tag as WlanNetwork;
                        if (network != null) selectedBssids.Add(network.BSSID);
                    }

            SetSelectedNetworks(selectedBssids);
        }

        #endregion
    }
}
