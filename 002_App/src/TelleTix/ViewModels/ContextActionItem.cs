/*
 * Holds an item's context menu actions in a collection that is created on first write. Change
 * events from that collection are re-raised as ContextActionsChanged with the collection as
 * sender.
 */
using System;
using System.Threading;
using App.Utils;
using TelleTix.Core;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	public abstract class ContextActionItem : ObservableObject, IHaveContextActions
	{
		protected ContextActionItem()
		{
			// With PublicationOnly, racing first accesses may each build and subscribe a
			// collection, but only one is kept and used.
			_contextActions = new Lazy<ObservableCollectionFast<MenuItem>>(() =>
			{
				var collection = new ObservableCollectionFast<MenuItem>();
				collection.CollectionChanged += WeakEventHandler.Wrap<System.Collections.Specialized.NotifyCollectionChangedEventHandler>(   
					OnCollectionChanged,
					h => collection.CollectionChanged -= h);

				return collection;
			}, LazyThreadSafetyMode.PublicationOnly);
		}

		private void OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			ContextActionsChanged?.Invoke(sender, e);
		}

		public event System.Collections.Specialized.NotifyCollectionChangedEventHandler ContextActionsChanged;

		private readonly Lazy<ObservableCollectionFast<MenuItem>> _contextActions;

		public System.Collections.Generic.IList<MenuItem> GetContextActions()
		{
			// Reads never create the collection: before the first add or clear, this returns null
			// and the count is 0.
			return _contextActions.IsValueCreated ? _contextActions.Value : null;
		}

		public int GetContextActionsCount()
		{
			return _contextActions.IsValueCreated ? _contextActions.Value.Count : 0;
		}

		public void ClearContextActions()
		{
			// Clearing creates the collection if it does not exist yet.
			_contextActions.Value.Clear();
		}

		public void AddContextAction(MenuItem i)
		{
			_contextActions.Value.Add(i);
		}

		public void AddContextAction(System.Collections.Generic.List<MenuItem> items, bool notify = true)
		{
			// The notify flag is passed straight through to AddRange.
			_contextActions.Value.AddRange(items, notify);
		}
	}
}
