/*
 * Lists each screen's device name, bounds and primary flag for the report's system information. A
 * single horizontal DPI, read from a desktop-wide graphics object, is copied into every entry, and
 * the list is built at once rather than lazily.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NetSpot.ReporterTools
{
	/// <summary>
	/// Describes the screens for the report's system information.
	/// </summary>
	public static class ScreenInfoProvider
	{
		public class Info
		{
			public bool IsPrimary { get; set; }
			public string Description { get; set; }
			public Rectangle Bounds { get; set; }
			public float Dpi { get; set; }
		}

		public static IEnumerable<Info> GetScreenParameters()
		{
			float dpi;
			using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
				dpi = graphics.DpiX;

			return Screen.AllScreens.Select(o => new Info { IsPrimary = o.Primary, Description = o.DeviceName, Bounds = o.Bounds, Dpi = dpi }).ToList();
		}
	}
}
