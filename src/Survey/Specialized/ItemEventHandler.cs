/*
 * Generic delegate for events that carry an item of type T.
 */
namespace NetSpot.Survey.Specialized {
    public delegate void ItemEventHandler<T>(object sender, ItemEventArgs<T> args);
}
