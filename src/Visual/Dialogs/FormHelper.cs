namespace NetSpot.Visual.Dialogs
{
  using System;

  using System.Runtime.InteropServices;

  using System.Windows.Forms;

  /// <summary>
  /// Provides an utility class that exposes some methods to be used upon <see cref="Form"/>s.
  /// </summary>
  /// 
  /// <threadsafety static="true" instance="false"/>
  public static class FormHelper
  {
    private const int WM_NCLBUTTONDOWN = 0xA1;
    private const int HT_CAPTION = 0x2;

    [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
    private static extern bool ReleaseCapture();

    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

    /// <summary>
    /// Moves the specified <see cref="Form"/> with mouse.
    /// </summary>
    /// 
    /// <param name="form">The <see cref="Form"/> being moved.</param>
    /// 
    /// <exception cref="ArgumentNullException"><paramref name="form"/> was a <see langword="null"/> 
    /// reference.</exception>
    /// <exception cref="Win32Exception">The underlying unmanaged code raised an exception.</exception>
    /// <exception cref="InvalidOperationException">The <paramref name="form"/> was disposed.</exception>
    public static void DragMove(Form form)
    {
      if (form == null)
      {
        throw new ArgumentNullException("form", "The parameter value is null.");
      }

      if (Environment.OSVersion.Platform != PlatformID.Win32NT) return; // user32 exists on Windows only

      // Capture must be released first: while the pressed control holds the mouse, the message
      // below would not start a window move.
      ReleaseCapture();
      // Passing this off as a left press on the caption hands the drag to the Windows move loop,
      // so call it from a MouseDown handler while the button is down.
      SendMessage(form.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
    }
  }
}
