/*
 * Builds a collapsible group header from a thin divider stacked above a one-row grid. The grid
 * shows an "Open"-driven indicator image on the left, the bound title in the stretching middle
 * column and an optional icon on the right. A tap anywhere on the row runs the bound
 * ToggleCommand, while the right icon has its own recognizer bound to IconTapCommand with its
 * parameter. Only the grid is bound to IsVisible, so a hidden group still leaves its divider in
 * place.
 */
using App.Core.Controls;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Views.Correspondents
{
	public class GroupHeaderView : VerticalStack
	{
		/// <summary>
		/// Height of the divider line above the header row.
		/// </summary>
		public const int BoxSize = 1;

		public GroupHeaderView()
		{
			var split = new BoxView { BackgroundColor = Colors.LayoutBackgroundColor, HeightRequest = BoxSize };

			var imageSize = Styling.ListItemImageSize;
			var icon = new Image { VerticalOptions = LayoutOptions.Center, WidthRequest = imageSize, HeightRequest = imageSize };
			icon.SetBinding(Image.SourceProperty, "Icon");

			var label = new Label
			{
				LineBreakMode = LineBreakMode.NoWrap,
				FontSize = Styling.ListItemTitleFontSize,
				VerticalOptions = LayoutOptions.Center,
                FontFamily = TelleTixFonts.FontFamilyBold,
                TextColor = Colors.GroupHeaderFontColor,
				Margin = new Thickness(0, 0, 0, 0)
			};
			label.SetBinding(Label.FormattedTextProperty, "Title");

            // The indicator is 60% of the list image size, so a size of 40 gives a 24 by 24 image.
            var open = new Image { VerticalOptions = LayoutOptions.Center, WidthRequest = imageSize * 0.6, HeightRequest = imageSize * 0.6, Margin = new Thickness(0, 0, 0, 0) };
            // The indicator picture is chosen from the Open value by
            // ToggleGroupImageSourceConverter, so it follows the group's open state.
            open.SetBinding(Image.SourceProperty, "Open", BindingMode.Default, InstancedValueConverter<ToggleGroupImageSourceConverter>.Instance);

            var grid = new Grid
			{
				ColumnSpacing = 0,
				RowSpacing = 0,
				Padding = new Thickness(20, 10, 10, 10),
				BackgroundColor = Colors.EvenListItemRowBackground,
			};
			grid.SetBinding(VisualElement.IsVisibleProperty,"IsVisible");
			// Three columns: auto for the indicator, star for the title so it takes the remaining
			// width, auto for the right icon.
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });



            // The right icon has a fixed 20-unit size, unlike the indicator, and a 10-unit right
            // margin.
            const int toggleGroupIconSize = 20;
            
            var toggleGroupIcon = new Image { VerticalOptions = LayoutOptions.Center, WidthRequest = toggleGroupIconSize, HeightRequest = toggleGroupIconSize, Margin = new Thickness(0, 0, 10, 0) };

            var tapToggleGroupIcon = new TapGestureRecognizer();
            // The command and its parameter both come from the binding context, so the item
            // decides what a tap on the icon does.
            tapToggleGroupIcon.SetBinding(TapGestureRecognizer.CommandProperty, "IconTapCommand");
            tapToggleGroupIcon.SetBinding(TapGestureRecognizer.CommandParameterProperty, "IconTapCommandParameter");

            toggleGroupIcon.GestureRecognizers.Add(tapToggleGroupIcon);
            // The icon is visible only when NotNullConverter accepts the bound Icon value.
            toggleGroupIcon.SetBinding(VisualElement.IsVisibleProperty, "Icon", BindingMode.Default, InstancedValueConverter<NotNullConverter>.Instance);
            toggleGroupIcon.SetBinding(Image.SourceProperty, "Icon");

            grid.Add(open, 0, 0);
            grid.Add(label, 1, 0);

            grid.Add(toggleGroupIcon, 2, 0);

            var tap = new TapGestureRecognizer();
            // The recognizer sits on the whole grid, so a tap anywhere in the row runs
            // ToggleCommand.
            tap.SetBinding(TapGestureRecognizer.CommandProperty, "ToggleCommand");
            grid.GestureRecognizers.Add(tap);
            
            

            // Added first, so the divider is drawn above the header grid.
            Add(split);
            grid.SetBinding(VisualElement.IsVisibleProperty, "IsVisible");
            Add(grid);

				
		}	
	}
}
