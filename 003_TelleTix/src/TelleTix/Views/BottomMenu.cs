using System.Collections;
using System.Collections.Specialized;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.Views
{
	/// <summary>
	/// The bar of bottom menu tabs: one equal column per item of the bound collection, each drawn
	/// by the template and running its item's command when tapped.
	/// </summary>
	public class BottomMenu : Grid
	{
		public static readonly BindableProperty ItemsProperty =
			BindableProperty.Create(nameof(Items), typeof(IEnumerable), typeof(BottomMenu), null, propertyChanged: OnItemsChanged);

		private readonly DataTemplate _template;
		private readonly Thickness _padding;

		public BottomMenu(string itemsBinding, DataTemplate template)
		{
			_template = template;
			_padding = Padding;
			ColumnSpacing = 0;
			RowSpacing = 0;
			BackgroundColor = GuiHelper.Colors.BottomMenuBackground;
			this.SetBinding(ItemsProperty, itemsBinding);
		}

		public IEnumerable Items
		{
			get => (IEnumerable)GetValue(ItemsProperty);
			set => SetValue(ItemsProperty, value);
		}

		/// <summary>
		/// Keeps the tabs clear of the screen's bottom inset (the home indicator area).
		/// </summary>
		public void SetBottomInset(double bottom)
		{
			Padding = new Thickness(_padding.Left, _padding.Top, _padding.Right, _padding.Bottom + bottom);
		}

		private static void OnItemsChanged(BindableObject bindable, object oldValue, object newValue)
		{
			var menu = (BottomMenu)bindable;
			if (oldValue is INotifyCollectionChanged oldC)
			{
				oldC.CollectionChanged -= menu.Items_CollectionChanged;
			}

			if (newValue is INotifyCollectionChanged newC)
			{
				newC.CollectionChanged += menu.Items_CollectionChanged;
			}

			menu.Rebuild();
		}

		private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			Device.BeginInvokeOnMainThread(Rebuild);
		}

		private void Rebuild()
		{
			Children.Clear();
			ColumnDefinitions.Clear();
			if (Items == null)
			{
				return;
			}

			var column = 0;
			foreach (var item in Items)
			{
				var view = (View)_template.CreateContent();
				view.BindingContext = item;
				var tap = new TapGestureRecognizer();
				tap.Tapped += (s, e) =>
				{
					var command = (item as MenuItem)?.Command;
					if (command?.CanExecute(null) == true)
					{
						command.Execute(null);
					}
				};
				view.GestureRecognizers.Add(tap);
				ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				Children.Add(view, column++, 0);
			}
		}
	}
}
