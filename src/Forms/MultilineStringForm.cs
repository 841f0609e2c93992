using System.Drawing;
using System.Windows.Forms;

namespace NetSpot.Forms
{
	/// <summary>
	/// InlineStringForm with a multi-line value box (Enter starts a new line).
	/// </summary>
	public class MultilineStringForm : InlineStringForm
	{
		public MultilineStringForm(string caption, string parameter) : base(caption, parameter)
		{
			var box = (System.Windows.Forms.TextBox)Controls.Find("ValueTextBox", true)[0];
			box.Multiline = true;
			box.AcceptsReturn = true;
			box.ScrollBars = ScrollBars.Vertical;
			box.MinimumSize = new Size(250, 100);
			ClientSize = new Size(ClientSize.Width, ClientSize.Height + 80);
		}
	}
}
