using System;
using System.Drawing;

namespace NetSpot.Controls
{
	/// <summary>
	/// One picture drawn at up to eight screen resolutions; the image made for the screen's DPI
	/// (or the nearest larger one) is shown, scaled to the size it is meant to have.
	/// </summary>
	public class Picture
	{
		public Image Image_96 { get; set; }
		public Image Image_120 { get; set; }
		public Image Image_144 { get; set; }
		public Image Image_192 { get; set; }
		public Image Image_240 { get; set; }
		public Image Image_288 { get; set; }
		public Image Image_384 { get; set; }
		public Image Image_480 { get; set; }

		public Picture()
		{
		}

		public Picture(Picture copy)
		{
			Image_96 = copy.Image_96;
			Image_120 = copy.Image_120;
			Image_144 = copy.Image_144;
			Image_192 = copy.Image_192;
			Image_240 = copy.Image_240;
			Image_288 = copy.Image_288;
			Image_384 = copy.Image_384;
			Image_480 = copy.Image_480;
		}

		/// <summary>
		/// The image for the screen: the one made for its DPI or the nearest larger one, else the
		/// largest there is. Null when the picture holds none.
		/// </summary>
		public Image Image
		{
			get
			{
				int dpi;
				return Pick(out dpi);
			}
		}

		/// <summary>
		/// The size the image takes on screen, e.g. a 64x64 Image_192 is 32x32 at 96 DPI.
		/// </summary>
		public Size Size
		{
			get
			{
				int dpi;
				var image = Pick(out dpi);
				return image == null ? Size.Empty
					: new Size((int)Math.Round(image.Width * ScreenDpi / dpi), (int)Math.Round(image.Height * ScreenDpi / dpi));
			}
		}

		private Image Pick(out int dpi)
		{
			var images = new[] { Image_96, Image_120, Image_144, Image_192, Image_240, Image_288, Image_384, Image_480 };
			var dpis = new[] { 96, 120, 144, 192, 240, 288, 384, 480 };
			Image found = null;
			dpi = 96;
			for (int i = images.Length - 1; i >= 0; i--)
			{
				if (images[i] != null && (found == null || dpis[i] >= ScreenDpi))
				{
					found = images[i];
					dpi = dpis[i];
				}
			}
			return found;
		}

		internal static float ScreenDpi
		{
			get
			{
				if (s_ScreenDpi == 0f)
				{
					try
					{
						using (var g = Graphics.FromHwnd(IntPtr.Zero))
						{
							s_ScreenDpi = g.DpiX;
						}
					}
					catch (Exception)
					{
						s_ScreenDpi = 96f;
					}
				}
				return s_ScreenDpi;
			}
		}

		private static float s_ScreenDpi;
	}
}
