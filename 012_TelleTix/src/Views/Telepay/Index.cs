/*
 * Telepay start page: a header with a search bar, a hint line and a contacts button sits above a
 * recycled list of TelepayListItemCell rows and an empty-state view. TelepayIndexTemplateSelector
 * returns one static template for every item. Index builds the layout in its constructor and wraps
 * it in a grid that fills the page before setting it as content.
 */
using App.Core.Controls;
using static TelleTix.GuiHelper;
using TelleTix.Cells;
using TelleTix.Converters;
using TelleTix.Pages;
using Xamarin.Forms;
using Grid = App.Controls.CompressedGrid;

namespace TelleTix.Views.Telepay
{
    public class TelepayIndexTemplateSelector : ListPageTemplateSelectorBase
    {
        protected static readonly DataTemplate Template = new DataTemplate(() => new TelepayListItemCell(Styling.ListItemImageSize));

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container) =>
            Template;
    }

    public class Index : ListPageBase<TelepayIndexTemplateSelector>
    {
        public Index() : base(0)
        {
            var contactsButton = new TelleTixHintImageButton();
            // Bound by a string literal, so unlike the nameof bindings the property name is not
            // checked when compiling.
            contactsButton.SetBinding(IsVisibleProperty, "ContactsButtonVisible");
            contactsButton.Source = ImageHelper.Buttons.Contacts;
            contactsButton.SetBinding(TappableRoundBtn.CommandProperty, nameof(ViewModels.Telepay.Index.ContactsCommand));
            contactsButton.Margin = 0;
            contactsButton.VerticalOptions = LayoutOptions.Start;

            var hintLabel = new Label
            {
                FontSize = Styling.HintTextSize,
                FontFamily = Styling.FontFamilyLight,
                TextColor = Colors.ListItemDateTextColor,
                HorizontalTextAlignment = TextAlignment.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            hintLabel.SetBinding(Label.TextProperty, nameof(ViewModels.Telepay.Index.SearchHint));

            // Two auto rows hold the search bar and the hint; the auto column holds the contacts
            // button, which spans both rows so it sits beside them.
            var headerGrid = new Grid {RowSpacing = 0};
            headerGrid.Margin = new Thickness(20, 10, 20, 0);
            headerGrid.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Auto)});
            headerGrid.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Auto)});
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)});
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Auto)});

            var searchBar = CreateSearchBar();
            searchBar.Margin = 0;
            headerGrid.Add(searchBar, 0, 0);
            headerGrid.Add(hintLabel, 0, 1);
            headerGrid.Add(contactsButton, 1, 0);
            Xamarin.Forms.Grid.SetRowSpan(contactsButton, 2);

            // Children of the layout inherited from ListPageBase are added in this order: header,
            // list, then empty view.
            layout.Children.Add(headerGrid);
            layout.Children.Add(CreateList(ListViewRecycle, Dts));
            layout.Children.Add(new EmptyView(250));

            // A single star-sized cell that fills the page hosts the layout before it is passed to
            // SetContent.
            var grid = new Xamarin.Forms.Grid {VerticalOptions = LayoutOptions.FillAndExpand};
            grid.RowDefinitions.Add(new RowDefinition{Height = new GridLength(1, GridUnitType.Star)});
            grid.ColumnDefinitions.Add(new ColumnDefinition{Width = new GridLength(1, GridUnitType.Star)});
            grid.Add(layout, 0, 0);
            SetContent(grid, 0);
        }
    }
}
