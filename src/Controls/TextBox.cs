/*
 * A plain TextBox subclass in this namespace that adds no behaviour of its own.
 */
namespace NetSpot.Controls
{
	public class TextBox : System.Windows.Forms.TextBox
	{
	}
}
