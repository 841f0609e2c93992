/*
 * Grid column whose cells are cloned from a MarkedTextCell template.
 */
namespace NetSpot.Discover.Components {
    using System.Windows.Forms;

    internal sealed class MarkedTextColumn : DataGridViewColumn {
        public MarkedTextColumn() {
            this.CellTemplate = new MarkedTextCell();
        }
    }
}
