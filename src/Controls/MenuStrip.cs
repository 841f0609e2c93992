using System.Windows.Forms;

namespace NetSpot.Controls
{
	/// <summary>
	/// Despite its name a context (pop-up) menu: it is shown next to a control.
	/// </summary>
	public class MenuStrip : ContextMenuStrip
	{
	}
}
