/*
 * Shows a scrollable, owner-drawn list of check-box rows and reports additions, removals and check
 * changes through events. The Items collection sets each item's Owner on insert and clears it on
 * removal, and an owned item's setters repaint the control. Painting, hit testing and the scroll
 * extent all work out rows from ItemHeight and the scroll offset, so they agree on which row sits
 * where.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.Survey.Specialized
{
	/// <summary>
	/// Owner-drawn list of checkable items; a click on an enabled item toggles its check mark.
	/// </summary>
	public class ListControl : Panel
	{
		/// <summary>
		/// One row of the list.
		/// </summary>
		public class Item
		{
			private string m_Description;
			private bool m_IsEnabled;
			private bool m_IsChecked;

			/// <summary>
			/// Set and cleared only by ItemCollection; while it is null the setters just store the
			/// value, with no repaint or event.
			/// </summary>
			internal ListControl Owner;

			public Item(string description, object tag)
			{
				m_Description = description;
				m_IsEnabled = true;
				Tag = tag;
			}

			public object Tag { get; private set; }

			public string Description
			{
				get { return m_Description; }
				set
				{
					m_Description = value;
					if (Owner != null) {
						Owner.Invalidate();
					}
				}
			}

			public bool IsEnabled
			{
				get { return m_IsEnabled; }
				set
				{
					m_IsEnabled = value;
					if (Owner != null) {
						Owner.Invalidate();
					}
				}
			}

			public bool IsChecked
			{
				get { return m_IsChecked; }
				set
				{
					// Assigning the current value does nothing, so ItemCheckedChanged fires only
					// on a real change, after the repaint is requested.
					if (m_IsChecked != value) {
						m_IsChecked = value;
						if (Owner != null) {
							Owner.Invalidate();
							Owner.OnItemCheckedChanged(new ItemEventArgs<Item>(this));
						}
					}
				}
			}
		}

		/// <summary>
		/// The item collection; it tells the owner of every item added or removed.
		/// </summary>
		private class ItemCollection : Collection<Item>
		{
			private readonly ListControl m_Owner;

			public ItemCollection(ListControl owner)
			{
				m_Owner = owner;
			}

			protected override void InsertItem(int index, Item item)
			{
				base.InsertItem(index, item);
				// The item is attached after the base insert and before the event, so handlers
				// find it in the list with its owner set.
				item.Owner = m_Owner;
				m_Owner.OnItemAdded(new ItemEventArgs<Item>(item));
			}

			protected override void RemoveItem(int index)
			{
				// Read before the base removal, which would shift later items into this index.
				Item item = this[index];
				base.RemoveItem(index);
				item.Owner = null;
				m_Owner.OnItemRemoved(new ItemEventArgs<Item>(item));
			}

			protected override void SetItem(int index, Item item)
			{
				// Replacing goes through remove and insert, so the old item is detached and both
				// ItemRemoved and ItemAdded fire, in that order.
				RemoveItem(index);
				InsertItem(index, item);
			}

			protected override void ClearItems()
			{
				// Removing one by one from the end detaches and reports every item; the base clear
				// would do neither.
				while (Count != 0) {
					RemoveItem(Count - 1);
				}
			}
		}

		private readonly ItemCollection m_Items;
		private int m_MouseOverIndex;

		public ListControl()
		{
			m_Items = new ItemCollection(this);
			m_MouseOverIndex = -1;
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public event ItemEventHandler<Item> ItemAdded;
		public event ItemEventHandler<Item> ItemRemoved;
		public event ItemEventHandler<Item> ItemCheckedChanged;

		public IList<Item> Items
		{
			get { return m_Items; }
		}

		public Color MouseOverItemColor { get; set; }

		private int ItemHeight
		{
			get { return Font.Height + 10; }
		}

		private void OnItemAdded(ItemEventArgs<Item> args)
		{
			AdjustScrollSize();
			if (ItemAdded != null) {
				ItemAdded(this, args);
			}
		}

		private void OnItemRemoved(ItemEventArgs<Item> args)
		{
			AdjustScrollSize();
			if (ItemRemoved != null) {
				ItemRemoved(this, args);
			}
		}

		private void OnItemCheckedChanged(ItemEventArgs<Item> args)
		{
			if (ItemCheckedChanged != null) {
				ItemCheckedChanged(this, args);
			}
		}

		private void AdjustScrollSize()
		{
			// Zero width keeps scrolling vertical; 8 rows with a 15 px font (25 px each) need 200
			// px.
			AutoScrollMinSize = new Size(0, m_Items.Count * ItemHeight);
			Invalidate();
		}

		private int IndexAt(Point location)
		{
			// AutoScrollPosition.Y is negative once scrolled, so subtracting it adds the offset:
			// scrolled 50 px, a point at y 10 with 25 px rows gives (10 + 50) / 25 = 2. The y
			// check sends points above the top to -1, which the truncating division would not.
			int index = (location.Y - AutoScrollPosition.Y) / ItemHeight;
			return (0 <= location.Y && index < m_Items.Count) ? index : -1;
		}

		protected override void OnPaint(PaintEventArgs args)
		{
			base.OnPaint(args);

			int height = ItemHeight;
			int box = Font.Height - 2;
			for (int i = 0; i < m_Items.Count; i++) {
				Item item = m_Items[i];
				Rectangle row = new Rectangle(0, AutoScrollPosition.Y + i * height, ClientSize.Width, height);
				if (!args.ClipRectangle.IntersectsWith(row)) {
					continue;
				}
				if (i == m_MouseOverIndex && item.IsEnabled) {
					using (SolidBrush brush = new SolidBrush(MouseOverItemColor)) {
						args.Graphics.FillRectangle(brush, row);
					}
				}
				ButtonState state = (item.IsChecked ? ButtonState.Checked : ButtonState.Normal) | (item.IsEnabled ? 0 : ButtonState.Inactive);
				// The 6 px inset and centring put a 13 px box in a 25 px row at row.Y + 6, and the
				// text then starts at x 25.
				ControlPaint.DrawCheckBox(args.Graphics, new Rectangle(row.X + 6, row.Y + (height - box) / 2, box, box), state);
				Rectangle text = new Rectangle(row.X + box + 12, row.Y, row.Width - box - 12, height);
				TextRenderer.DrawText(args.Graphics, item.Description, Font, text, item.IsEnabled ? ForeColor : SystemColors.GrayText,
					TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			}
		}

		protected override void OnMouseMove(MouseEventArgs args)
		{
			base.OnMouseMove(args);

			int index = IndexAt(args.Location);
			if (index != m_MouseOverIndex) {
				m_MouseOverIndex = index;
				Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs args)
		{
			base.OnMouseLeave(args);

			m_MouseOverIndex = -1;
			Invalidate();
		}

		protected override void OnMouseClick(MouseEventArgs args)
		{
			base.OnMouseClick(args);

			int index = IndexAt(args.Location);
			// A disabled item cannot be checked.
			if (args.Button == MouseButtons.Left && index != -1 && m_Items[index].IsEnabled) {
				m_Items[index].IsChecked = !m_Items[index].IsChecked;
			}
		}
	}
}
