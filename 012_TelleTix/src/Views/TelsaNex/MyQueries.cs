/*
 * Builds a query list page with a filter row above the list and an empty view below it. The filter
 * row shows a localized caption next to a picker whose items and selection are bound to
 * FilterValues and FilterValue on the MyQueries view model. Choosing an entry therefore writes the
 * selection back to the view model, and the view model decides how the list responds.
 */
using TelleTix.Cells;
using static TelleTix.GuiHelper;
using Xamarin.Forms;
using TelleTix.ViewModels.TelsaNex;
using Xamarin.CommunityToolkit.Markup;
using App.Controls;
using App.Core;
using TelleTix.Pages;
using Resx;
using ListViewModel = TelleTix.ViewModels.TelsaNex.MyQueries;
using ListFilterValue = TelleTix.Controls.Models.FormFields.PickerItem;

namespace TelleTix.Views.TelsaNex
    {
    public class MyQueries : ListPageBase<TelsaNexThreeRowTemplateSelector>
        {
        public MyQueries()
            : base(0)
            {
            // The caption text is read once from the resources when the page is built, not bound,
            // so it does not change with the binding context.
            var labelFilter = new Label
                {
                FontSize = Styling.FormLabelFontSize,
                FontFamily = Styling.FontFamily,
                TextColor = Colors.TextColor,
                VerticalOptions = LayoutOptions.Center
                }.Assign(x => x.Text = SR.TelsaNex_Index_Currency);

            // The first two star columns split the width equally between the caption and the
            // picker. The third, auto-sized column holds nothing, so it takes no width.
            var grid = new CompressedGrid { Margin = TelleTixSizes.GridPadding };
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.Add(labelFilter, 0, 0);
            grid.Add(CreateSearchFilter(), 1, 0);
            layout.Children.Add(grid);

            layout.Children.Add(CreateList(ListViewRecycle, Dts));
            layout.Children.Add(new EmptyView(250));
            }
        protected View CreateSearchFilter()
            {
            var pick = new Picker
                {
                FontSize = Styling.FormInputTextSize,
                FontFamily = Styling.FormInputFontFamily,
                HeightRequest = Styling.FormInputHeight,
                BackgroundColor = Xamarin.Forms.Color.Transparent,
                TextColor = Colors.InputTextColor,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                }.Bind(Picker.ItemsSourceProperty, nameof(ListViewModel.FilterValues))
                .Bind(Picker.SelectedItemProperty, nameof(ListViewModel.FilterValue));
            // Each PickerItem is shown by its Text property, and the resource title appears while
            // nothing is selected.
            pick.ItemDisplayBinding = new Binding(nameof(ListFilterValue.Text));
            pick.Title = SR.TelsaNex_Index_SelectCurrency;

            // The picker is wrapped in the form input frame so it looks like the other form
            // inputs, and the wrapper is what goes into the grid.
            var f = new FormInputCornerWrapper(pick);
            f.HorizontalOptions = LayoutOptions.StartAndExpand;
            return f;
            }
        }
    }
