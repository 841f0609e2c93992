/*
 * A SplitContainer subclass that adds no members or behaviour of its own.
 */
using System.Windows.Forms;

namespace NetSpot.CustomControls
{
    public class CustomSplitContainer : SplitContainer
    {
    }
}
