using System.Windows.Forms;
using System.Drawing;

namespace NetSpot.Controls
{
    public class NumericUpDown : System.Windows.Forms.NumericUpDown
    {
        /// <summary>
        /// Only the first call with a non-identity factor is passed to the base. Later calls change
        /// nothing.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Need to check to avoid bug forgotting RightToLeftLayout
            if (factor.Width != 1.0f || factor.Height != 1.0f)
            {
                // Need to also replicate all the controls bahvior because this is an heritated control in C#.
                if (ScaleOnce)
                {
                    ScaleOnce = false;
                    base.ScaleControl(factor, specified);
                }
            }
        }

        private bool ScaleOnce = true;
    }
}
