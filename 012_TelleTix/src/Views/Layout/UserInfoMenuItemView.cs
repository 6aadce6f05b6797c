using FFImageLoading.Forms;
using TelleTix.Controls;
using TelleTix.Converters;
using Xamarin.Forms;
using static TelleTix.GuiHelper;
using UserInfoMenuItem = TelleTix.ViewModels.Layout.UserInfoMenuItem;

namespace TelleTix.Views.Layout
{
    /// <summary>
    /// Full user entry of the side menu: the user's icon, name and WMID; tapping the WMID copies it.
    /// </summary>
    public class UserInfoMenuItemView : Grid
    {
        public UserInfoMenuItemView()
        {
            var iconSize = Styling.MenuImageSize;
            var icon = new MyCachedImage
            {
                WidthRequest = iconSize,
                HeightRequest = iconSize,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            icon.SetBinding(CachedImage.TransformationsProperty, nameof(UserInfoMenuItem.IconSource),
                converter: InstancedValueConverter<ListItemImageTransformationConverter>.Instance);
            icon.SetBinding(CachedImage.SourceProperty, nameof(UserInfoMenuItem.IconSource));

            var title = new Label
            {
                LineBreakMode = Styling.TailTrunctionLineBreakMode,
                TextColor = Colors.MainMenuTextColor,
                FontSize = Styling.ListItemTitleFontSize,
                FontFamily = TelleTixFonts.FontFamilyBold
            };
            title.SetBinding(Label.TextProperty, nameof(UserInfoMenuItem.Title));

            var details = new Label
            {
                LineBreakMode = Styling.TailTrunctionLineBreakMode,
                TextColor = Colors.MainMenuTextColor,
                FontSize = Styling.ListItemDetailFontSize
            };
            details.SetBinding(Label.TextProperty, nameof(UserInfoMenuItem.Details));
            var copy = new TapGestureRecognizer();
            copy.SetBinding(TapGestureRecognizer.CommandProperty, nameof(UserInfoMenuItem.CopyWmidCommand));
            details.GestureRecognizers.Add(copy);

            var text = new StackLayout { Spacing = 0, VerticalOptions = LayoutOptions.Center, Children = { title, details } };

            Padding = new Thickness(MenuItemView.MenuGridPadding.Left, MenuItemView.MenuGridPadding.Top, MenuItemView.MenuGridPadding.Right, 6);
            ColumnSpacing = 13;
            BackgroundColor = Colors.MenuUserItemBackgroundColor;
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            this.Add(icon, 0, 0);
            this.Add(text, 1, 0);
        }
    }
}
