using System;
using System.Diagnostics;

namespace NetSpot
{
	/// <summary>
	/// Opens web addresses with the system's opener (the default browser).
	/// </summary>
	public static class Browser
	{
		public static void Browse(string uri)
		{
			try
			{
				// Mono on Unix does not hand an address to the system opener itself.
				if (Environment.OSVersion.Platform == PlatformID.Unix)
					Process.Start("xdg-open", "\"" + uri + "\"")?.Dispose();
				else
					Process.Start(uri)?.Dispose();
			}
			catch (Exception)
			{
				// No browser to open it with: nothing to do.
			}
		}
	}
}
