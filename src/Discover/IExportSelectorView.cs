/*
 * View contract exposing export item names, the current selection, a submit-enabled flag and a
 * Selected event.
 */
using System;
using System.Collections.Generic;

namespace NetSpot.Discover {
    public interface IExportSelectorView {
        event EventHandler Selected;

        IList<string> Items { get; set; }
        IReadOnlyList<string> SelectedItems { get; set; }

        bool CanSubmit { get; set; }
    }
}
