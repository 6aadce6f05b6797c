/*
 * Builds a filterable list page: a top row holding a caption and a currency picker, then the list,
 * then an empty-state view. The picker fills itself from FilterValues on the binding context,
 * writes the chosen entry back to FilterValue and shows each entry's Text.
 */
using App.Controls;
using Resx;
using System;
using TelleTix.Controls;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using Xamarin.Forms;
using static TelleTix.Pages.ListPageBase;
using Filter = TelleTix.ViewModels.TelsaNex.Index;
using FilterValue = TelleTix.Controls.Models.FormFields.PickerItem;

namespace TelleTix.Views.TelsaNex
{
    public class Index : ListPageBase<TelsaNexTemplateSelector>
	{
        public Index() : base(0)
        {
			// One Auto row; the Auto column sizes to the caption and the Star column gives the
			// picker all remaining width.
			CompressedGrid grid = new CompressedGrid();
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

			Label queryLabel = new Label { FontFamily = Styling.FontFamily, TextColor = Colors.TextColor, FontSize = Styling.FormLabelFontSize, VerticalOptions = LayoutOptions.Center };
			queryLabel.Text = SR.TelsaNex_Index_Currency;
			grid.Add(queryLabel, 0, 0);

			grid.Add(CreateSearchFilter(), 1, 0);

			grid.Margin = TelleTixSizes.GridPadding;
			// Added before the list and the empty view, so the filter row comes first among
			// layout's children.
			layout.Children.Add(grid);
            layout.Children.Add(CreateList(ListViewRecycle, Dts));
            layout.Children.Add(new EmptyView(250));
        }

        protected View CreateSearchFilter()
        {
            var picker = new Picker { HorizontalOptions = LayoutOptions.StartAndExpand, FontFamily = Styling.FormInputFontFamily, FontSize = Styling.FormInputTextSize, HeightRequest = Styling.FormInputHeight, BackgroundColor = Color.Transparent, TextColor = Colors.InputTextColor};
            // The paths are plain strings from nameof and resolve against the runtime
            // BindingContext, so renamed view-model properties must keep these names in step.
            picker.SetBinding(Picker.ItemsSourceProperty, nameof(Filter.FilterValues));
            picker.SetBinding(Picker.SelectedItemProperty, nameof(Filter.FilterValue));
            picker.ItemDisplayBinding = new Binding(nameof(FilterValue.Text));
            picker.Title = SR.TelsaNex_Index_SelectCurrency;

            // The wrapper is set to Start so it does not stretch across the Star column.
            return new FormInputCornerWrapper(picker) { HorizontalOptions = LayoutOptions.Start };
        }
    }
}
