/*
 * Builds a two-column offers list: a header row over a list whose cells are each split into a left
 * and a right half. Each half of TradesListItemCell shows three formatted labels and runs its own
 * command when tapped. OffersTemplateSelector hands out these cells through two static templates,
 * and the header and its separator bind to IsListEmpty so they appear only while the list has
 * items.
 */
using System.Windows.Input;
using TelleTix.Cells;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using Xamarin.Forms;
using TelleTix.ViewModels;
using TelleTix.ViewModels.TelsaNex;
using static TelleTix.Pages.ListPageBase;

namespace TelleTix.Views.TelsaNex
{
    public class Offers : ListPageBase<OffersTemplateSelector>
	{
        public Offers() : base(0)
        {
            layout.Children.Add(CreateGridHeader());
            layout.Children.Add(CreateList(ListViewRecycle, Dts));
            layout.Children.Add(new EmptyView(250));
        }

		/// <summary>
		/// The header uses the same two equal Star columns as TradesListItemCell, so each header
		/// label sits above the matching half of the rows.
		/// </summary>
		private View CreateGridHeader()
		{
			var leftHeader = CreateHeaderPart(nameof(Queries.LeftHeader));
			var rightHeader = CreateHeaderPart(nameof(Queries.RightHeader));

			var grid = new Grid { ColumnSpacing = 0, RowSpacing = 0 };
			// Through NotConverter, the grid is visible only while IsListEmpty is false; the
			// separator repeats this binding.
			grid.SetBinding(VisualElement.IsVisibleProperty, nameof(ListViewModelBase.IsListEmpty), converter: InstancedValueConverter<NotConverter>.Instance);

			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

			var separator = ListPageBase.CreateSeparator(Color.FromHex("#F2F2F2"));
			separator.SetBinding(VisualElement.IsVisibleProperty, nameof(ListViewModelBase.IsListEmpty), converter: InstancedValueConverter<NotConverter>.Instance);


			grid.Add(leftHeader, 0, 0);
			grid.Add(rightHeader, 1, 0);
			grid.Add(separator, 0, 1);
			// The separator sits alone in the second Auto row and spans both columns to draw one
			// line under both headers.
			Grid.SetColumnSpan(separator, 2);
			return grid;
		}

		/// <summary>
		/// Binds FormattedText, so the view model must supply a formatted string under the given
		/// property name; the label is centred both as a view and in its text.
		/// </summary>
		private static View CreateHeaderPart(string binding)
		{
			var label = new Label();
            label.SetBinding(Label.FormattedTextProperty, binding);
            label.HorizontalOptions = Xamarin.Forms.LayoutOptions.Center;
            label.VerticalOptions = Xamarin.Forms.LayoutOptions.Center;
            label.HorizontalTextAlignment = Xamarin.Forms.TextAlignment.Center;
            label.VerticalTextAlignment = Xamarin.Forms.TextAlignment.Center;
            label.Margin = new Thickness(10);
			return label;
		}
	}

    /// <summary>
    /// A row cell whose BindingContext is an offer item: the left half shows BuyPrice, BuyQuantity
    /// and LeftRow3, the right half SellPrice, SellQuantity and RightRow3.
    /// </summary>
    public class TradesListItemCell : ViewCell
	{
        public TradesListItemCell()
        {
			// LeftCommand takes the item's SellCommand and RightCommand its BuyCommand; the tap
			// handlers below run these bound commands.
			this.SetBinding(LeftCommandProperty, nameof(OffersListItem.SellCommand));
			this.SetBinding(RightCommandProperty, nameof(OffersListItem.BuyCommand));

			Label leftLabel1 = CreateLabel(nameof(OffersListItem.BuyPrice));
			Label leftLabel2 = CreateLabel(nameof(OffersListItem.BuyQuantity));
			Label leftLabel3 = CreateLabel(nameof(OffersListItem.LeftRow3));
			// With Wrap set, labels that do not fit on one line flow onto further lines instead of
			// being clipped side by side.
			var flexLeft = new FlexLayout { Wrap = FlexWrap.Wrap, JustifyContent = FlexJustify.Start, AlignItems = FlexAlignItems.Start, Margin = TappableViewCell.GridPadding };
			flexLeft.Children.Add(leftLabel1);
			flexLeft.Children.Add(leftLabel2);
			flexLeft.Children.Add(leftLabel3);
			var leftTap = new TapGestureRecognizer();
			// The tapped item is passed as the command parameter; when no command is bound the
			// null check makes the tap do nothing, and CanExecute is not consulted here.
			leftTap.Tapped += (s, e) => LeftCommand?.Execute(BindingContext);
			flexLeft.GestureRecognizers.Add(leftTap);

			Label rightLabel1 = CreateLabel(nameof(OffersListItem.SellPrice));
			Label rightLabel2 = CreateLabel(nameof(OffersListItem.SellQuantity));
			Label rightLabel3 = CreateLabel(nameof(OffersListItem.RightRow3));
            var flexRight = new FlexLayout { Wrap = FlexWrap.Wrap, JustifyContent = FlexJustify.Start, AlignItems = FlexAlignItems.Start, Margin = TappableViewCell.GridPadding };
			flexRight.Children.Add(rightLabel1);
			flexRight.Children.Add(rightLabel2);
			flexRight.Children.Add(rightLabel3);
			var rightTap = new TapGestureRecognizer();
			rightTap.Tapped += (s, e) => RightCommand?.Execute(BindingContext);
			flexRight.GestureRecognizers.Add(rightTap);

			// The grid has no spacing, so the two flex halves meet directly and split the width
			// equally.
			var grid = new Grid { ColumnSpacing = 0, RowSpacing = 0, BackgroundColor = Colors.UnevenListItemRowBackground };
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.Add(flexLeft, 0, 0);
			grid.Add(flexRight, 1, 0);

			View = grid;
		}

		/// <summary>
		/// Each label is truncated at the tail and keeps a 5-unit right margin from its neighbour
		/// in the flex row.
		/// </summary>
		private static Label CreateLabel(string binding)
		{
			var label = new Label {
				LineBreakMode = Styling.TailTrunctionLineBreakMode,
                Margin = new Thickness(0, 0, 5, 0)
            };
			label.SetBinding(Label.FormattedTextProperty, binding);
			return label;
		}

		/// <summary>
		/// Bindable so it can be targeted by the SetBinding calls in the constructor; getter and
		/// setter go through the bindable property store.
		/// </summary>
		public static readonly BindableProperty LeftCommandProperty = BindableProperty.Create(nameof(LeftCommand), typeof(ICommand), typeof(ViewCell));
		public ICommand LeftCommand
		{
			get => (ICommand)GetValue(LeftCommandProperty);
			set => SetValue(LeftCommandProperty, value);
		}

		public static readonly BindableProperty RightCommandProperty = BindableProperty.Create(nameof(RightCommand), typeof(ICommand), typeof(ViewCell));
		public ICommand RightCommand
		{
			get => (ICommand)GetValue(RightCommandProperty);
			set => SetValue(RightCommandProperty, value);
		}
	}

    public class OffersTemplateSelector : ListPageTemplateSelectorBase
    {
		/// <summary>
		/// Both templates are static, built once for all selector instances, and both create an
		/// identical TradesListItemCell.
		/// </summary>
		private static readonly DataTemplate Template = new DataTemplate(() => {
			return new TradesListItemCell();
        });
        private static readonly DataTemplate Template2 = new DataTemplate(() => {
            return new TradesListItemCell();
        });
        /// <summary>
        /// Evenize decides which of the two templates this item gets; the cell built is the same
        /// either way.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            return Evenize(item, container, Template2, Template);
        }
    }
}
