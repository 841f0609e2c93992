/*
 * Generic delegate for cancellable events about an item of type T.
 */
namespace NetSpot.Survey.Specialized {
    public delegate void ItemCancelEventHandler<T>(object sender, ItemCancelEventArgs<T> args);
}
