/*
 * Defines a section of a grouped list: an observable collection of list items with a title, a
 * short name, an icon and an icon-tap command. A group is either filled once from a sequence or
 * kept in sync with an `IObservableList` through a DynamicData binding that `Dispose` ends. Two
 * groups are equal when their titles and item counts match, whatever items they hold.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DynamicData;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
    public class Group : Group<ListItemBase>
    {
        public Group(IEnumerable<ListItemBase> items) : base(items) { }

		public Group(IObservableList<ListItemBase> g) : base(g) { }
    }

	public class Group<T> : ObservableCollectionExtendedFast<T>, IDisposable where T : ListItemBase
    {
		private ImageSource icon;

		public Group(IEnumerable<T> items) : base(items) 
		{
            SupportsBatchRemove = false;
        }

		public Group() 
        {
            SupportsBatchRemove = false;
        }

		protected IDisposable _disposable;

        public Group(IObservableList<T> g)
        {
            SupportsBatchRemove = false;

			// Every change to `g` is bound into this collection; the subscription is kept so that
			// `Dispose` stops the syncing.
			_disposable = g.Connect()
				.MyObserveOnDispatcher()
				.Bind(this)
				.Subscribe();
        }

		public string Title { get; set; }

		public string ShortGroupName { get; set; }

		public ImageSource Icon
		{
			get => icon;
			set
			{
				icon = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(Icon)));
			}
		}

		public System.Windows.Input.ICommand IconTapCommand { get; set; }

		public object IconTapCommandParameter { get; set; }

		public override bool Equals(object obj)
		{
			var other = obj as Group<T>;
			if (other == null)
				return false;

			return Equals(other);
		}

		bool Equals(Group<T> to)
		{
			// Example: two groups titled "A" with 3 items each are equal even when their items
			// differ.
			if (Title != to.Title || Count != to.Count)
				return false;

			return true;
		}

		/// <summary>
		/// A constant hash stays consistent with `Equals`, which reads `Title` and `Count`, both of
		/// which can change.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

        public void Dispose()
        {
			_disposable?.Dispose();
        }
    }
}
