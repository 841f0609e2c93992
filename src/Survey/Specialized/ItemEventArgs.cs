using System;
using System.ComponentModel;

namespace NetSpot.Survey.Specialized
{
	/// <summary>
	/// Carries the item an item notification is about.
	/// </summary>
	public class ItemEventArgs<T> : EventArgs
	{
		public ItemEventArgs(T item)
		{
			Item = item;
		}

		public T Item { get; private set; }
	}

	/// <summary>
	/// Carries the item a cancellable item notification is about.
	/// </summary>
	public class ItemCancelEventArgs<T> : CancelEventArgs
	{
		public ItemCancelEventArgs(T item)
		{
			Item = item;
		}

		public T Item { get; private set; }
	}
}
