using System.Windows.Forms;

namespace NetSpot.Controls
{
	/// <summary>
	/// A ToolStripMenuItem whose image is a DPI-aware picture.
	/// </summary>
	public class MenuItem : ToolStripMenuItem
	{
		public Picture Picture
		{
			get
			{
				return m_Picture;
			}

			set
			{
				m_Picture = value;
				Image = value == null ? null : value.Image;
			}
		}

		private Picture m_Picture;
	}
}
