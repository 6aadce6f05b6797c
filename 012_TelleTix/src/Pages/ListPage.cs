using System.ComponentModel;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Pages
{
	/// <summary>
	/// The page of a list view model: its search bar, its Items (or its Groups while grouping is
	/// on) in rows of the template T, and the empty view. The list is built again when the view
	/// model's grouping flag changes.
	/// </summary>
	public class ListPage<T> : ListPageBase<T> where T : DataTemplate, new()
	{
		readonly ContentView _content;
		ListViewModelBase _vm;
		bool? _grouping;

		public ListPage() : base(0)
		{
			_content = new ContentView { VerticalOptions = LayoutOptions.FillAndExpand };
			layout.Children.Add(CreateSearchBar());
			layout.Children.Add(_content);
			layout.Children.Add(new EmptyView(250));
		}

		/// <summary>
		/// The list shown: grouped (ge) or flat.
		/// </summary>
		protected virtual ListView CreateContent(bool ge)
		{
			return ge
				? CreateGroupedList(ListViewRecycle, Dts, null)
				: CreateList(ListViewRecycle, Dts);
		}

		protected override void OnBindingContextChanged()
		{
			base.OnBindingContextChanged();
			if (_vm != null)
			{
				_vm.PropertyChanged -= Vm_PropertyChanged;
			}

			_vm = BindingContext as ListViewModelBase;
			if (_vm != null)
			{
				_vm.PropertyChanged += Vm_PropertyChanged;
			}

			UpdateContent();
		}

		void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == nameof(ListViewModelBase.GroupingEnabled))
			{
				Device.BeginInvokeOnMainThread(UpdateContent);
			}
		}

		void UpdateContent()
		{
			var ge = _vm?.GroupingEnabled ?? false;
			if (_grouping == ge && _content.Content != null)
			{
				return;
			}

			_grouping = ge;
			var list = CreateContent(ge);
			OnListCreated(list);
			_content.Content = list;
		}

		/// <summary>
		/// Called with each list built, before it is shown.
		/// </summary>
		protected virtual void OnListCreated(ListView list)
		{
		}
	}

	/// <summary>
	/// A list page whose group headers use the template G.
	/// </summary>
	public class ListPage<T, G> : ListPage<T> where T : DataTemplate, new() where G : DataTemplate, new()
	{
		protected static readonly G GDts = new G();

		protected override ListView CreateContent(bool ge)
		{
			return ge
				? CreateGroupedList(ListViewRecycle, Dts, GDts)
				: CreateList(ListViewRecycle, Dts);
		}
	}

	/// <summary>
	/// A list page that asks for the next page as rows come into view: each row shown is handed to
	/// the view model's LoadMoreCommand, which loads more when it is the last one.
	/// </summary>
	public class InfiniteScrollListPage<T> : ListPage<T> where T : DataTemplate, new()
	{
		protected override void OnListCreated(ListView list)
		{
			list.ItemAppearing += (s, e) =>
			{
				var command = (BindingContext as IInfiniteScrollListViewModel)?.LoadMoreCommand;
				if (command?.CanExecute(e.Item) == true)
				{
					command.Execute(e.Item);
				}
			};
		}
	}
}
