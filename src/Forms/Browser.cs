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
				Process.Start(uri)?.Dispose();
			}
			catch (Exception)
			{
				// No browser to open it with: nothing to do.
			}
		}
	}
}
