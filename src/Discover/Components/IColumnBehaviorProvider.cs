/*
 * Lets a caller ask, per column name, which sorting, resizing, reordering, replacing, hiding and
 * context-menu actions are allowed, and which column and direction sort by default.
 */
using System.ComponentModel;

namespace NetSpot.Discover.Components {
    public interface IColumnBehaviorProvider {
        string GetDefaultSortColumnName();
        ListSortDirection GetDefaultSortDirection();
        bool IsSortColumnVisible();
        bool CanSortByColumn(string name);
        void SortByColumn(string name, ListSortDirection direction);
        bool CanResizeColumn(string name);
        bool CanReorderColumn(string name);
        bool CanReplaceColumn(string name);
        bool CanOpenContextMenuOnColumn(string name);
        bool CanBeColumnShownInContextMenu(string name);
        bool CanHideColumn(string name);
    }
}
