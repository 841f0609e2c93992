using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.Controls
{
	/// <summary>
	/// A ListBox that draws its own items (the designers set an owner-draw mode): one line of text
	/// per item, highlighted when selected.
	/// </summary>
	public class ListBox : System.Windows.Forms.ListBox
	{
		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			e.ItemHeight = ItemHeight;
			base.OnMeasureItem(e);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < Items.Count)
			{
				var selected = (e.State & DrawItemState.Selected) != 0;
				TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds,
					selected ? SystemColors.HighlightText : ForeColor,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}
