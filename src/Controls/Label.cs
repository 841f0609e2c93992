namespace NetSpot.Controls
{
	/// <summary>
	/// A Label whose background can be a DPI-aware picture.
	/// </summary>
	public class Label : System.Windows.Forms.Label
	{
		public Picture BackgroundPicture
		{
			get
			{
				return m_BackgroundPicture;
			}

			set
			{
				m_BackgroundPicture = value;
				BackgroundImage = value == null ? null : value.Image;
			}
		}

		private Picture m_BackgroundPicture;
	}
}
