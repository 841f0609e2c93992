/*
 * Runs the networks panel's menus: giving a network an alias, creating, renaming and removing
 * custom groups, moving a network between groups, choosing the grouping, selecting networks in
 * bulk and switching the visualization. Every handler works on the current snapshot held by
 * m_ProjectManagement. When a handler changes stored data it sets HasChanges, then refreshes the
 * tree through UpdateListWithData or the work view through UpdateHeatmap and UpdateOverlayImages.
 * Each bulk-selection handler builds a BSSID list and hands it to SetSelectedNetworks, which
 * stores it and redraws. The alias, grouping and visualization handlers first ask the activator
 * whether the feature may be used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NetSpot.Core.Activation;
using NetSpot.Localization;
using NetSpot.Properties;
using NetSpot.Controls;
using NetSpot.Forms;
using MenuItem = NetSpot.Controls.MenuItem;

namespace NetSpot
{
	/// <summary>
	/// Networks list panel
	/// </summary>
	public partial class SurveyView : UserControl
	{
		/// <summary>
		/// Change alias of the selected item in the list of networks
		/// </summary>
		private void ChangeAliasItem_Click(object sender, EventArgs args)
		{
			// When the activator refuses the alias feature, no dialog opens and nothing changes.
			if (Program.Base.Activator.UsingFeature(AppFeature.AliasCreationPossibility))
			{
				InlineStringForm renameform;
				// The selected node must carry a WlanNetwork in its Tag, otherwise this cast
				// throws.
				var info = (WlanNetwork)NetworksTreeView.SelectedNode.Tag;
				string alias;
				// TryGetValue leaves alias null when the BSSID has no entry, so the dialog opens
				// with no value.
				m_ProjectManagement.CurrentSnapshot.AliasList.TryGetValue(info.BSSID, out alias);
				renameform = new InlineStringForm(string.Format(Lang.SRV_TB_CAPT_NEW_ALIAS, info.BSSID), Lang.SRV_TB_ALIAS);
				// Accepting an empty value is what lets the user delete an alias.
				renameform.CanBeEmpty = true;
				renameform.Value = alias;
				if (renameform.ShowDialog(ParentForm) == DialogResult.OK)
				{
					alias = renameform.Value;
					if (String.IsNullOrEmpty(alias))
					{
						// HasChanges is set only when an alias was actually removed; alias becomes
						// null so the header below falls back to the SSID.
						if (m_ProjectManagement.CurrentSnapshot.AliasList.ContainsKey(info.BSSID))
						{
							m_ProjectManagement.CurrentSnapshot.AliasList.Remove(info.BSSID);
							m_ProjectManagement.CurrentSnapshot.HasChanges = true;
						}
						alias = null;
					}
					else
					{
						// Updating through the indexer when the key exists avoids Add throwing on
						// a duplicate key.
						if (m_ProjectManagement.CurrentSnapshot.AliasList.ContainsKey(info.BSSID))
						{
							m_ProjectManagement.CurrentSnapshot.AliasList[info.BSSID] = alias;
							m_ProjectManagement.CurrentSnapshot.HasChanges = true;
						}
						else
						{
							m_ProjectManagement.CurrentSnapshot.AliasList.Add(info.BSSID, alias);
							m_ProjectManagement.CurrentSnapshot.HasChanges = true;
						}
					}
					// Update header
					NetworksTreeView.SelectedNode.Text =
						(GroupingType.Ssid != NetworksGroupingType ||
						NetworksTreeView.SelectedNode.Parent.Text == Lang.SRV_UNGROUPED_GROUP_NAME) ?
						alias == null ? info.SSID + " / " + info.BSSID : alias + " / " + info.BSSID :
						alias == null ? info.BSSID : alias;
					// In the header rule above, under SSID grouping (outside the ungrouped group)
					// the parent node already shows the SSID, so the node shows only the alias or
					// the BSSID. Otherwise it shows "SSID / BSSID" or "alias / BSSID", so alias
					// "Lobby" becomes "Lobby / " plus the BSSID. The overlay images are redrawn
					// afterwards.
					SurveyWorkView.UpdateOverlayImages();
				}
			}
		}

		/// <summary>
		/// Add the new custom group
		/// </summary>
		private void AddCustomGroupItem_Click(object sender, EventArgs args)
		{
			InlineStringForm renameform;
			DialogResult result;
			SurveyData survey = m_ProjectManagement.CurrentSnapshot;
			string groupName = Lang.SRV_DEFAULT_CUSTOM_GROUP_NAME;
			string replacement;
			bool repeat;

			// The dialog reopens, prefilled with the last entry, whenever the user turns down the
			// suggested unique name; Cancel ends the loop.
			do
			{
				repeat = true;
				renameform = new InlineStringForm(Lang.SRV_TB_CAPT_NEW_CUSTOM_GROUP, Lang.SRV_TB_GROUP_NAME);
				renameform.Value = groupName;
				result = renameform.ShowDialog(ParentForm);
				groupName = renameform.Value;
				if (result == DialogResult.OK)
				{
					replacement = groupName;
					int attempts = 0;
					// Appends " (n)" with rising n until the name is neither an existing group nor
					// the reserved ungrouped name. For example, with "Office" and "Office (1)"
					// taken, typing "Office" gives "Office (2)".
					while (survey.CustomGroups.ContainsKey(replacement) || replacement.Equals(Lang.SRV_UNGROUPED_GROUP_NAME))
						replacement = string.Format("{0} ({1})", groupName, ++attempts);

					// No question is asked when the typed name was already free. Otherwise Yes
					// accepts the suggested name and No returns to the dialog.
					if (renameform.Value.Equals(replacement)
						|| MsgBox.Show(ParentForm, MsgBox.IconType.Question, Lang.SRV_MB_CAPT_CUSTOM_GROUP_NAME_EXISTS,
							string.Format(Lang.SRV_MB_CUSTOM_GROUP_NAME_EXISTS, groupName, replacement), MsgBox.Buttons.YesNo) == DialogResult.Yes)
					{
						// A new group starts with no member BSSIDs.
						var list = new List<string>();
						survey.CustomGroups.Add(replacement, list);
						survey.HasChanges = true;
						UpdateListWithData(survey, null);
						repeat = false;
					}
				}
				else
				{
					repeat = false;
				}
			} while (repeat);
		}

		/// <summary>
		/// Renames custom group
		/// </summary>
		private void RenameCustomGroupItem_Click(object sender, EventArgs args)
		{
			InlineStringForm renameform;
			DialogResult result;
			SurveyData survey = m_ProjectManagement.CurrentSnapshot;
			// The old name comes from the node text, so the selected node must be a custom group
			// whose text equals its dictionary key.
			string oldname = NetworksTreeView.SelectedNode.Text;
			List<string> list;
			string groupName = oldname;
			string replacement;
			bool repeat;

			do
			{
				repeat = true;
				renameform = new InlineStringForm(Lang.SRV_TB_CAPT_RENAME_CUSTOM_GROUP, Lang.SRV_TB_GROUP_NAME);
				renameform.Value = groupName;
				result = renameform.ShowDialog(ParentForm);
				groupName = renameform.Value;
				// OK with an unchanged name ends the loop without changes, the same as Cancel.
				if (result == DialogResult.OK && groupName != oldname)
				{
					replacement = groupName;
					int attempts = 0;
					while (survey.CustomGroups.ContainsKey(replacement) || replacement.Equals(Lang.SRV_UNGROUPED_GROUP_NAME))
						replacement = string.Format("{0} ({1})", groupName, ++attempts);

					if (renameform.Value.Equals(replacement)
						|| MsgBox.Show(ParentForm, MsgBox.IconType.Question, Lang.SRV_MB_CAPT_CUSTOM_GROUP_NAME_EXISTS,
							string.Format(Lang.SRV_MB_CUSTOM_GROUP_NAME_EXISTS, groupName, replacement), MsgBox.Buttons.YesNo) == DialogResult.Yes)
					{
						// The existing BSSID list moves to the new key, so members stay in the
						// group. The collision loop guarantees replacement is not a key, so Add
						// cannot clash with oldname before it is removed.
						list = survey.CustomGroups[oldname];
						survey.CustomGroups.Add(replacement, list);
						survey.CustomGroups.Remove(oldname);
						survey.HasChanges = true;
						UpdateListWithData(survey, null);
						repeat = false;
					}
				}
				else
				{
					repeat = false;
				}
			} while (repeat);
		}

		/// <summary>
		/// Removes custom group
		/// </summary>
		private void RemoveCustomGroupItem_Click(object sender, EventArgs args)
		{
			SurveyData survey = m_ProjectManagement.CurrentSnapshot;
			string oldname = NetworksTreeView.SelectedNode.Text;

			// The key check makes this a no-op when the selected node is not a custom group; the
			// group's membership list is dropped with it.
			if (survey.CustomGroups.ContainsKey(oldname))
			{
				survey.CustomGroups.Remove(oldname);
				survey.HasChanges = true;
				UpdateListWithData(survey, null);
			}
		}

		/// <summary>
		/// Moves wlan network from the one custom group to another
		/// </summary>
		private void MoveNetworkToGroupMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs args)
		{
			SurveyData survey = m_ProjectManagement.CurrentSnapshot;
			// The target group is found by the clicked item's text, so the item text must match a
			// group key exactly.
			string targetGroupName = args.ClickedItem.Text;
			WlanNetwork info = (WlanNetwork)NetworksTreeView.SelectedNode.Tag;
			List<string> bssids;
			bool updateTreeNeeded = false;

			// Look for network in the source list
			foreach (var group in survey.CustomGroups)
			{
				if (group.Value.Contains(info.BSSID))
				{
					group.Value.Remove(info.BSSID);
					updateTreeNeeded = true;
					break;
				}
			}

			// Look for the target list
			if (survey.CustomGroups.TryGetValue(targetGroupName, out bssids))
			{
				bssids.Add(info.BSSID);
				updateTreeNeeded = true;
			}

			// The snapshot is marked changed and the tree rebuilt only if a list was actually
			// modified.
			if (updateTreeNeeded)
			{
				survey.HasChanges = true;
				UpdateListWithData(survey, null);
			}
		}

		/// <summary>
		/// Called when user clicks on the settings button
		/// </summary>
		private void buttonSidebarSettings_Click(object sender, EventArgs e)
		{
			// The menu is positioned relative to the sender, so the sender must be a Control.
			Control btn = sender as Control;
			var contextmenu = new ContextMenuStrip() { ShowImageMargin = false };

			// Network selecting menu
			var selectmenu = new MenuItem()
			{
				Text = Lang.SRV_MI_NETWORKS_GROUPING,
				Padding = new Padding(10, 2, 0, 2)
			};
			contextmenu.Items.Add(selectmenu);

			// The check margin lets the loop below tick the active grouping.
			var groupingsmenus = new ContextMenuStrip() { ShowCheckMargin = true, ShowImageMargin = false };
			selectmenu.DropDown = groupingsmenus;
			MenuItem mi = new MenuItem()
			{
				Text = Lang.SRV_MI_GROUP_BY_SSID,
				Padding = new Padding(0, 2, 0, 2),
				Tag = GroupingType.Ssid
			};
			selectmenu.DropDownItems.Add(mi);
			mi = new MenuItem()
			{
				Text = Lang.SRV_MI_GROUP_BY_PHY_MODE,
				Padding = new Padding(0, 2, 0, 2),
				Tag = GroupingType.PhyMode
			};
			selectmenu.DropDownItems.Add(mi);
			mi = new MenuItem()
			{
				Text = Lang.SRV_MI_GROUP_BY_CHANNEL,
				Padding = new Padding(0, 2, 0, 2),
				Tag = GroupingType.Channel
			};
			selectmenu.DropDownItems.Add(mi);
			mi = new MenuItem()
			{
				Text = Lang.SRV_MI_GROUP_BY_VENDOR,
				Padding = new Padding(0, 2, 0, 2),
				Tag = GroupingType.Vendor
			};
			selectmenu.DropDownItems.Add(mi);
			mi = new MenuItem()
			{
				Text = Lang.SRV_MI_GROUP_BY_SECURITY_MODE,
				Padding = new Padding(0, 2, 0, 2),
				Tag = GroupingType.Security
			};
			selectmenu.DropDownItems.Add(mi);
			mi = new MenuItem()
			{
				Text = Lang.SRV_MI_GROUP_BY_BAND,
				Padding = new Padding(0, 2, 0, 2),
				Tag = GroupingType.FrequencyBand
			};
			selectmenu.DropDownItems.Add(mi);
			mi = new MenuItem()
			{
				Text = Lang.SRV_MI_CUSTOM_GROUPING,
				Padding = new Padding(0, 2, 0, 2),
				Tag = GroupingType.Custom
			};
			selectmenu.DropDownItems.Add(mi);

			// All grouping items share one handler, which reads the GroupingType back from the
			// Tag.
			foreach (MenuItem item in selectmenu.DropDownItems)
			{
				item.Click += GroupItem_Click;
				if ((GroupingType)item.Tag == NetworksGroupingType)
				{
					item.Checked = true;
				}
			}

			// Select all networks
			mi = new MenuItem()
			{
				Text = Lang.SRV_MI_SELECT_ALL_NETWORKS,
				Padding = new Padding(10, 2, 0, 2)
			};
			mi.Click += SelectAllNetworks_ToolStripItem_Click;
			contextmenu.Items.Add(mi);

			// Deselect all networks
			mi = new MenuItem()
			{
				Text = Lang.SRV_MI_DESELECT_ALL_NETWORKS,
				Padding = new Padding(10, 2, 0, 2)
			};
			mi.Click += DeselectAllNetworks_ToolStripItem_Click;
			contextmenu.Items.Add(mi);

			// Select networks by channel
			// Get full channels list
			var channels = new List<uint>();
			// Collects distinct channels and sorts them ascending, so networks on channels 11, 1,
			// 6 and 1 give submenu entries 1, 6 and 11.
			foreach (var item in m_ProjectManagement.CurrentSnapshot.GetFullNetworkList())
			{
				if (!channels.Contains(item.Channel))
				{
					channels.Add(item.Channel);
				}
			}
			channels.Sort();
			var nitems = new List<MenuItem>();
			var aitems = new List<MenuItem>();
			// Two separate item lists are built because a menu item can belong to only one
			// drop-down. The channel is kept only in Text, which the handlers parse back.
			foreach (var item in channels)
			{
				// Select networks
				nitems.Add(
					new MenuItem()
					{
						Text = item.ToString(),
						Padding = new Padding(10, 2, 0, 2),
					});
				nitems[nitems.Count - 1].Click += SelectNetworksByChannel_ToolStripItem_Click;
				// Add networks to selected
				aitems.Add(
					new MenuItem()
					{
						Text = item.ToString(),
						Padding = new Padding(10, 2, 0, 2),
					});
				aitems[aitems.Count - 1].Click += AddNetworksByChannel_ToolStripItem_Click;
			}
			// Menu item with subitems for selecting by channel
			mi = new MenuItem()
			{
				Text = Lang.SRV_MI_NETWORKS_SELECTING_BY_CHANNEL,
				Padding = new Padding(10, 2, 0, 2)
			};
			mi.DropDownItems.AddRange(nitems.ToArray());
			contextmenu.Items.Add(mi);

			// Menu item with subitems for adding by channel
			mi = new MenuItem()
			{
				Text = Lang.SRV_MI_NETWORKS_ADDING_TO_SELECTED_BY_CHANNEL,
				Padding = new Padding(10, 2, 0, 2)
			};
			mi.DropDownItems.AddRange(aitems.ToArray());
			contextmenu.Items.Add(mi);

			// Anchored at the button's top-right corner, the menu opens upwards and to the left.
			contextmenu.Show(btn, new Point(btn.Width, 0), ToolStripDropDownDirection.AboveLeft);
		}
		private void SelectAllNetworks_ToolStripItem_Click(object sender, EventArgs args)
		{
			// Select all networks.
			var list = m_ProjectManagement.CurrentSnapshot.GetFullNetworkList();
			// Replaces the selection with every BSSID in the full network list.
			var sel = new List<string>(list.Count);
			foreach (var item in list)
			{
				sel.Add(item.BSSID);
			}
			SetSelectedNetworks(sel);
		}
		private void DeselectAllNetworks_ToolStripItem_Click(object sender, EventArgs args)
		{
			// Deselect all networks.
			var sel = new List<string>();
			// An empty list clears the selection.
			SetSelectedNetworks(sel);
		}
		private void SelectNetworksByChannel_ToolStripItem_Click(object sender, EventArgs args)
		{
			// Select networks with the given channel.
			var list = m_ProjectManagement.CurrentSnapshot.GetFullNetworkList();
			var sel = new List<string>(list.Count);
			// The text was produced by uint.ToString when the menu was built, so parsing it
			// recovers the channel.
			var channel = uint.Parse(((MenuItem)sender).Text);
			foreach (var item in list)
			{
				if (item.Channel == channel)
				{
					sel.Add(item.BSSID);
				}
			}
			SetSelectedNetworks(sel);
		}
		private void AddNetworksByChannel_ToolStripItem_Click(object sender, EventArgs args)
		{
			// Add networks with the given channel to the selected ones.
			var list = m_ProjectManagement.CurrentSnapshot.GetFullNetworkList();
			var sel = new List<string>(list.Count);
			// Starts from the current selection; the Contains check keeps out duplicates. With A
			// selected and channel 6 holding A and B, the result is A then B.
			sel.AddRange(m_ProjectManagement.CurrentSnapshot.SelectedBssids);
			var channel = uint.Parse(((MenuItem)sender).Text);
			foreach (var item in list)
			{
				if (item.Channel == channel && !sel.Contains(item.BSSID))
				{
					sel.Add(item.BSSID);
				}
			}
			SetSelectedNetworks(sel);
		}
		private void SetSelectedNetworks(List<string> list)
		{
			// The list is stored on the snapshot, and the heatmap, overlays and tree checkboxes
			// are refreshed from it.
			m_ProjectManagement.CurrentSnapshot.SelectedBssids = list;
			SurveyWorkView.UpdateHeatmap();
			SurveyWorkView.UpdateOverlayImages();
			UpdateSelectedNetworksCheckboxes();
		}

		private void GroupItem_Click(object sender, EventArgs e)
		{
			MenuItem mi = (MenuItem)sender;
			// An item without a Tag falls back to SSID grouping.
			GroupingType type = GroupingType.Ssid;
			if (mi.Tag != null)
			{
				type = (GroupingType)mi.Tag;
			}
			// The feature name passed to the activator is the lower-cased enum name, so PhyMode
			// gives "phymode". The grouping changes only when the activator allows it.
			var feature = Enum.GetName(typeof(GroupingType), type).ToLower();
			if (Program.Base.Activator.UsingFeature(AppFeature.SurveyNetworkCustomGroupingPossibility, feature))
			{
				NetworksGroupingType = type;
			}
		}

		/// <summary>
		/// Called when user selects something in the visualization settings menu
		/// </summary>
		private void VisualizationType_ContextMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs args)
		{
			// Each visualization menu item carries its VisualizationType in Tag.
			Core.Survey.VisualizationType type = (Core.Survey.VisualizationType)args.ClickedItem.Tag;
			// Sample projects may switch visualizations without the activator check.
			if (m_ProjectManagement.CurrentProject.IsSampleProject ||
				Program.Base.Activator.UsingFeature(AppFeature.SurveyVisualizationsSwitchingPossibility, type))
			{
				m_VisualizationType_Button.Text = args.ClickedItem.Text;
				// The setting is saved and the legend, tree and maps redrawn only when the choice
				// differs from the stored value; the button text updates in either case.
				if (Settings.Default.Visualization != (int)type)
				{
					Settings.Default.Visualization = (int)type;
					Settings.Default.Save();
					AdjustLegendPictureBox();
					NetworksTreeView.Invalidate();
					SurveyWorkView.UpdateHeatmap();
					SurveyWorkView.UpdateOverlayImages();
				}
			}
		}
	}
}
