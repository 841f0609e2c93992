using System;
using System.Drawing;
using NetSpot.Core.Survey;
using NetSpot.Properties;

namespace NetSpot.Survey
{
	/// <summary>
	///   Represents a utility that prepares surveyed region of a floor and visualizations of
	///   measured Wi-Fi signal characteristics for export to the NetSpot Report.
	/// </summary>
	public static class Painter
	{
		/// <summary>
		///   Returns an image with surveyed region of a floor and scan points.
		/// </summary>
		/// <param name="size">
		///   A <see cref="Size"/> that specifies the required image size.
		/// </param>
		/// <param name="snapshot">
		///   A reference to <see cref="SurveyData"/> object, that serves as data source.
		/// </param>
		/// <param name="marker">
		///   A <see cref="ScanPointMarkerStyle"/> that specifies the type of Wi-Fi scan point
		///   markers, drawn on the image.
		/// </param>
		/// <param name="useScaled">
		///   A boolean that specifies whether to use scaled variants of Wi-Fi scan point markers.
		///   Scaled markers  have 2x size comparing to their normal variants.
		/// </param>
		/// <returns>
		///   An instance of <see cref="Image"/> with surveyed region of a floor
		///   or <see langword="null"/> if an error occurs.
		/// </returns>
		//
		public static Image GetSurveyedRegionImage(Size size, SurveyData snapshot, ScanPointMarkerStyle marker, bool useScaled)
		{
			Image result;

			try
			{
				// Any failure below, including a zero or negative size or a missing map image, is
				// caught and turns into a null result instead of an exception.
				result = new Bitmap(size.Width, size.Height);

				((Bitmap)result).SetResolution(18, 18);

				Image image;
				Size markerSize;
				Image marker2 = null;
				int tip = 0;

				int renderingScale = 8;

				// The surveyed region is rendered at eight times the output size and scaled down
				// when drawn, e.g. a 300x200 request renders a 2400x1600 overlay.
				markerSize = new Size(renderingScale * size.Width, renderingScale * size.Height);

				switch (marker)
				{
				case ScanPointMarkerStyle.Simple:
					marker2 = useScaled ? Resources.Srv_Point_24x36 : Resources.Srv_Point_12x18;
					tip = 19;
						break;
				case ScanPointMarkerStyle.Detailed:
						marker2 = useScaled ? Resources.Srv_DetailedPoint_64x82 : Resources.Srv_DetailedPoint_32x41;
						tip = 21;
						break;
				default:
						break;
				}

				using (Graphics g = Graphics.FromImage(result))
				{
					image = RenderMapImage(size, snapshot);
					// ClipBounds of a fresh Graphics covers the whole bitmap, so each layer is
					// stretched to fill it. The map is drawn first so the translucent region lies
					// on top of it.
					g.DrawImage(image, g.ClipBounds);

					image = RenderSurveyedRegionImage(markerSize, snapshot);
					g.DrawImage(image, g.ClipBounds);

					// Each marker's tip, 19/24 of its height down (21/24 for detailed), sits on its
					// scan point; the size is given so the low resolution does not shrink it.
					if (marker2 != null)
						foreach (var vertex in snapshot.AllScanPoints)
							g.DrawImage(marker2, new Rectangle((int)(vertex.X * size.Width / snapshot.MapSize.Width) - marker2.Width / 2,
								(int)(vertex.Y * size.Height / snapshot.MapSize.Height) - tip * marker2.Height / 24, marker2.Width, marker2.Height));

				}
			}
			catch (Exception)
			{
				result = null;
			}

			return result;
		}

		/// <summary>
		///   Returns an image with visualization of measured Wi-Fi signal characteristics.
		/// </summary>
		/// <param name="snapshot">
		///   A reference to <see cref="SurveyData"/> object, that serves as data source.
		/// </param>
		/// <param name="size">
		///   A <see cref="Size"/> that specifies the required image size.
		/// </param>
		/// <param name="type">
		///   A <see cref="VisualizationType"/> that specifies the type of visualization.
		/// </param>
		/// <returns>
		///   An instance of <see cref="Image"/> with visualization of measured Wi-Fi signal
		///   characteristics or <see langword="null"/> if an error occurs.
		/// </returns>
		//
		public static Image GetHeatmapImage(SurveyData snapshot, Size size, VisualizationType type)
		{
			Image result;

			try
			{
				result = new Bitmap(size.Width, size.Height);

				Image image;

				using (Graphics g = Graphics.FromImage(result))
				{
					image = RenderMapImage(size, snapshot);
					g.DrawImage(image, g.ClipBounds);
				}
			}
			catch (Exception)
			{
				// Any failure yields null, as in GetSurveyedRegionImage.
				result = null;
			}

			return result;
		}

		private static Image RenderMapImage(Size size, SurveyData snapshot)
		{
			Image image = new Bitmap(snapshot.MapImage, size);

			return image;
		}

		private static Image RenderSurveyedRegionImage(Size size, SurveyData snapshot)
		{
			Image image = new Bitmap(size.Width, size.Height);

			// The region comes back in map coordinates, so it is scaled by output size over map
			// size: a 1000x500 map drawn into 2400x1600 gives sx 2.4 and sy 3.2.
			Region region = Program.Base.Painter.GetSurveyedRegion(snapshot, 1.0);

			// With no region the overlay stays fully transparent and the output shows only the
			// map.
			if (region != null)
			{
				System.Drawing.Drawing2D.Matrix m;
				float sx, sy;

				sx = (float)size.Width / (float)snapshot.MapSize.Width;
				sy = (float)size.Height / (float)snapshot.MapSize.Height;

				m = new System.Drawing.Drawing2D.Matrix(sx, 0, 0, sy, 0, 0);

				region.Transform(m);

				using (Graphics g = Graphics.FromImage(image))
				{
					using (Brush b = new SolidBrush(SurveyedRegionColor))
					{
						g.FillRegion(b, region);
					}
				}
			}

			return image;
		}

		#region Private Fields

		/// <summary>
		/// Half alpha keeps the map visible under the filled region.
		/// </summary>
		private static Color SurveyedRegionColor = Color.FromArgb(128, Color.Lime);

		#endregion
	}
}
