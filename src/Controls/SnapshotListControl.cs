/*
 * Draws a horizontal strip of tabs from its own item list, each tab sized to its name, followed by
 * a "+" tab, and turns mouse actions into requests for the owner. GetItemBounds recomputes the
 * layout on each paint, hit test and mouse move, so painting and clicks work from the same
 * rectangles. Requests about one item go through Raise, which drops them if the item is no longer
 * in the list. The selection is an index that SelectedItemIndex, RemoveItem and ClearItems keep in
 * range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NetSpot.Localization;

namespace NetSpot.Controls
{
	/// <summary>
	/// A row of snapshot tabs with a "+" tab at the end. A click selects a tab, "+" asks to add a
	/// snapshot (SnapshotCreatingRequested may refuse), a double click asks to rename one and the
	/// right-click menu asks to rename, describe, remove or merge. The owner does the work and
	/// then updates the list; the list itself only changes through its methods.
	/// </summary>
	public class SnapshotListControl : Control
	{
		public class SnapshotItem
		{
			/// <summary>
			/// Setting a name repaints the owning strip, since tab widths and text depend on the
			/// name.
			/// </summary>
			public string Name
			{
				get
				{
					return m_Name;
				}

				set
				{
					m_Name = value;
					m_Owner.Invalidate();
				}
			}

			/// <summary>
			/// Shown as the tab's tooltip on the next mouse move over it; changing it does not
			/// repaint.
			/// </summary>
			public string Description { get; set; }

			internal SnapshotItem(SnapshotListControl owner)
			{
				m_Owner = owner;
			}

			private readonly SnapshotListControl m_Owner;
			private string m_Name;
		}

		public class SnapshotItemEventArgs : EventArgs
		{
			public SnapshotItem Item { get; private set; }

			public SnapshotItemEventArgs(SnapshotItem item)
			{
				Item = item;
			}
		}

		public delegate void SnapshotItemEventHandler(object sender, SnapshotItemEventArgs e);

		public event EventHandler SelectedItemIndexChanged;
		public event EventHandler AddRequested;
		public event EventHandler MergingRequested;
		public event CancelEventHandler SnapshotCreatingRequested;
		public event SnapshotItemEventHandler RemoveRequested;
		public event SnapshotItemEventHandler ChangeNameRequested;
		public event SnapshotItemEventHandler ChangeDescriptionRequested;

		public SnapshotListControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			m_Menu = new ContextMenuStrip();
			// The menu handlers act on m_MenuItem, the tab right-clicked last, rather than on
			// whatever is selected when the item is chosen.
			m_Menu.Items.Add(Lang.APP_SRV_MI_RENAME_ZONE, null, (s, e) => Raise(ChangeNameRequested, m_MenuItem));
			m_Menu.Items.Add(Lang.APP_SRV_MI_DESCRIBE_ZONE, null, (s, e) => Raise(ChangeDescriptionRequested, m_MenuItem));
			m_Menu.Items.Add(Lang.APP_SRV_MI_REMOVE_ZONE, null, (s, e) => Raise(RemoveRequested, m_MenuItem));
			m_Menu.Items.Add(new ToolStripSeparator());
			// Merging concerns the whole list, so it is raised without an item.
			m_Menu.Items.Add(Lang.SRV_MRG_CAPT_NORMAL, null, (s, e) => MergingRequested?.Invoke(this, EventArgs.Empty));
		}

		public int ItemCount
		{
			get
			{
				return m_Items.Count;
			}
		}

		public SnapshotItem this[int index]
		{
			get
			{
				return m_Items[index];
			}
		}

		public int SelectedItemIndex
		{
			get
			{
				return m_SelectedIndex;
			}

			set
			{
				// Any out-of-range index, for example 5 with three items, becomes -1 (no
				// selection) instead of throwing.
				if (value < -1 || value >= m_Items.Count)
				{
					value = -1;
				}
				// The event fires only on a real change, so clicking the tab that is already
				// selected does not raise it.
				if (value != m_SelectedIndex)
				{
					m_SelectedIndex = value;
					Invalidate();
					SelectedItemIndexChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// The selection is reset without raising SelectedItemIndexChanged.
		/// </summary>
		public void ClearItems()
		{
			m_Items.Clear();
			m_SelectedIndex = -1;
			Invalidate();
		}

		public void AddNewSnapshotItem(string name, string description)
		{
			m_Items.Add(new SnapshotItem(this) { Name = name, Description = description });
			Invalidate();
		}

		/// <summary>
		/// Removes an item; the selection keeps to its item (none if that was the one removed),
		/// without raising SelectedItemIndexChanged.
		/// </summary>
		public void RemoveItem(int index)
		{
			// For example, with items 0 to 3 and item 3 selected, removing item 1 moves the
			// selection to 2, so it stays on the same item.
			m_Items.RemoveAt(index);
			if (index == m_SelectedIndex)
			{
				m_SelectedIndex = -1;
			}
			else if (index < m_SelectedIndex)
			{
				m_SelectedIndex--;
			}
			Invalidate();
		}

		public int IndexOf(SnapshotItem item)
		{
			return m_Items.IndexOf(item);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			var index = HitTest(e.Location);
			// HitTest returns m_Items.Count for the "+" tab because its rectangle comes last, and
			// -1 for empty space to its right.
			if (index == m_Items.Count)
			{
				if (e.Button == MouseButtons.Left)
				{
					var args = new CancelEventArgs();
					// A handler sets Cancel to refuse; AddRequested is raised only if no handler
					// did.
					SnapshotCreatingRequested?.Invoke(this, args);
					if (!args.Cancel)
					{
						AddRequested?.Invoke(this, EventArgs.Empty);
					}
				}
			}
			else if (index >= 0)
			{
				// A click with any mouse button selects the tab, so the context menu opens on the
				// newly selected tab.
				SelectedItemIndex = index;
				if (e.Button == MouseButtons.Right)
				{
					m_MenuItem = m_Items[index];
					m_Menu.Show(this, e.Location);
				}
			}
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			var index = HitTest(e.Location);
			// The index check leaves out the "+" tab and empty space, so a double click there asks
			// for no rename.
			if (e.Button == MouseButtons.Left && index >= 0 && index < m_Items.Count)
			{
				Raise(ChangeNameRequested, m_Items[index]);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			var index = HitTest(e.Location);
			var tip = (index >= 0 && index < m_Items.Count) ? m_Items[index].Description : null;
			// The tooltip is set only when its text changes, so moving within one tab does not
			// reset it.
			if (tip != m_ToolTip.GetToolTip(this))
			{
				m_ToolTip.SetToolTip(this, tip);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			var bounds = GetItemBounds();
			using (var pen = new Pen(Color.FromArgb(220, 220, 220)))
			using (var selected = new SolidBrush(Color.FromArgb(205, 220, 235)))
			{
				for (int i = 0; i < bounds.Count; i++)
				{
					if (i == m_SelectedIndex)
					{
						e.Graphics.FillRectangle(selected, bounds[i]);
					}
					// The extra last rectangle belongs to the "+" tab.
					var text = i < m_Items.Count ? m_Items[i].Name : "+";
					TextRenderer.DrawText(e.Graphics, text, Font, bounds[i], Enabled ? ForeColor : SystemColors.GrayText,
						TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
					// A light divider at each tab's right edge, inset 4 pixels at the top and
					// bottom.
					e.Graphics.DrawLine(pen, bounds[i].Right - 1, bounds[i].Top + 4, bounds[i].Right - 1, bounds[i].Bottom - 4);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_Menu.Dispose();
				m_ToolTip.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// One rectangle per item and a last one for "+"; items share the width left when their
		/// names don't fit.
		/// </summary>
		private List<Rectangle> GetItemBounds()
		{
			var widths = new List<int>();
			// 20 pixels around "+" and 24 around each name give room beside the text.
			var addWidth = TextRenderer.MeasureText("+", Font).Width + 20;
			var total = 0;
			foreach (var item in m_Items)
			{
				widths.Add(TextRenderer.MeasureText(item.Name ?? String.Empty, Font).Width + 24);
				total += widths[widths.Count - 1];
			}
			// When the tabs plus "+" are wider than the control, each tab is capped at an equal
			// share of the width left after "+", at least 1 pixel. For example, a width of 300, a
			// 30-pixel "+" and three items give a cap of 90, so only wider tabs shrink and their
			// names get an ellipsis.
			if (total + addWidth > Width && m_Items.Count != 0)
			{
				var width = Math.Max(1, (Width - addWidth) / m_Items.Count);
				for (int i = 0; i < widths.Count; i++)
				{
					widths[i] = Math.Min(widths[i], width);
				}
			}
			// The "+" tab keeps its full width and comes last, which lets HitTest report it as
			// index m_Items.Count.
			widths.Add(addWidth);
			var bounds = new List<Rectangle>();
			var left = 0;
			foreach (var width in widths)
			{
				bounds.Add(new Rectangle(left, 0, width, Height));
				left += width;
			}
			return bounds;
		}

		private int HitTest(Point point)
		{
			var bounds = GetItemBounds();
			// FindIndex gives -1 when the point lies in no rectangle.
			return bounds.FindIndex(b => b.Contains(point));
		}

		private void Raise(SnapshotItemEventHandler handler, SnapshotItem item)
		{
			// Drops requests for an item that has left the list, such as a menu item whose tab was
			// removed or cleared while the menu was open.
			if (item != null && m_Items.Contains(item))
			{
				handler?.Invoke(this, new SnapshotItemEventArgs(item));
			}
		}

		private readonly List<SnapshotItem> m_Items = new List<SnapshotItem>();
		private readonly ContextMenuStrip m_Menu;
		private readonly ToolTip m_ToolTip = new ToolTip();
		private SnapshotItem m_MenuItem;
		/// <summary>
		/// -1 means no tab is selected.
		/// </summary>
		private int m_SelectedIndex = -1;
	}
}
