/*
 * Reports, per row index, whether a row is discarded and its adjusted text colour.
 */
using System.Drawing;

namespace NetSpot.Discover.Components {
    public interface IRowAppearanceProvider {
        bool IsRowDiscarded(int index);

        Color GetModifiedForegroundColorForRow(int index, Color original);
    }
}
