/*
 * Builds menu cells that switch between a full menu row and an icon-only collapsed form. Each cell
 * stacks both forms in one grid cell, binds their visibility to the same IsCollapsed property (the
 * full form through NotConverter), and routes taps to NavigateCommand. The collapsed plain item
 * draws its icon in a frame, with a round badge for NotificationsCount on top whose text and font
 * size come from two converters that cap the display at "99+". The user-info variant shows only
 * the bound icon on its own background.
 */
using App.Core.Controls;
using App.Effects;
using FFImageLoading;
using FFImageLoading.Forms;
using FFImageLoading.Work;
using Xamarin.Forms;
using TelleTix.Cells;
using TelleTix.Controls;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using static TelleTix.ImageHelper;
using ImageHelp = FFImageLoading.Forms;

namespace TelleTix.Views.Layout
{
    /// <summary>
    /// Menu cell for the user-info entry; its collapsed form is CollapsedUserInfoMenuItemView and
    /// its full form UserInfoMenuItemView.
    /// </summary>
    public class TelleTixUserInfoMenuCollapsableCell : NavigatableListItemCell
    {
        public TelleTixUserInfoMenuCollapsableCell()
        {
            this.SetBinding(CommandProperty, "NavigateCommand");
            var collapsedMenu = new CollapsedUserInfoMenuItemView();
            collapsedMenu.SetBinding(VisualElement.IsVisibleProperty, "IsCollapsed");

            var notCollapsedMenu = new UserInfoMenuItemView();
            notCollapsedMenu.SetBinding(VisualElement.IsVisibleProperty, "IsCollapsed",
                converter: InstancedValueConverter<NotConverter>.Instance);
            var grid = new Grid();
            // Both views are added without row or column arguments, so they overlap in the single
            // row and column defined below, and only their visibility decides which one is seen.
            grid.Children.Add(collapsedMenu);
            grid.Children.Add(notCollapsedMenu);
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            SetView(grid);
        }
    }

    public class CollapsedUserInfoMenuItemView : Grid
    {
        public CollapsedUserInfoMenuItemView()
        {
            var iconSize = Styling.MenuImageSize;
            // When loading fails, Actions.SelfInfo is shown in place of the icon, and the icon
            // loads at high priority.
            var menuIcon = new MyCachedImage
            {
                WidthRequest = iconSize,
                HeightRequest = iconSize,
                CacheDuration = TappableViewCell.ImageCacheDuration,
                ErrorPlaceholder = Actions.SelfInfo,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LoadingPriority = LoadingPriority.High
            };
            // Transformations and Source both bind to IconSource, so the converter derives the
            // transformations from the same value that is being loaded.
            menuIcon.SetBinding(ImageHelp.CachedImage.TransformationsProperty, "IconSource",
                converter: InstancedValueConverter<ListItemImageTransformationConverter>.Instance);
            menuIcon.SetBinding(ImageHelp.CachedImage.SourceProperty, "IconSource");

            // The inner container carries the user-item background and the menu padding, while the
            // outer grid below adds the general menu background and a 6-unit gap underneath.
            var container = new Grid
            {
                Padding = MenuItemView.MenuGridPadding,
                ColumnSpacing = 0,
                RowSpacing = 0,
                BackgroundColor = Colors.MenuUserItemBackgroundColor,
                RowDefinitions = { new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) } },
                ColumnDefinitions = {new ColumnDefinition {Width = new GridLength(1, GridUnitType.Auto)}}
            };
            container.Add(menuIcon, 0, 0);

            Padding = new Thickness(0, 0, 0, 6);
            ColumnSpacing = 0;
            RowSpacing = 0;
            BackgroundColor = Colors.MenuBackgroundColor;
            ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)});
            RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Auto)});
            this.Add(container, 0, 0);
        }
    }

    /// <summary>
    /// The collapsed view binds directly to IsCollapsed, so it shows when IsCollapsed is true; the
    /// full MenuItemView binds the same property through NotConverter.
    /// </summary>
    public class TelleTixMenuCollapsableCell : NavigatableListItemCell
    {
        public TelleTixMenuCollapsableCell()
        {
            this.SetBinding(CommandProperty, "NavigateCommand");
            var collapsedMenu = new CollapsedMenuItemView();
            collapsedMenu.SetBinding(VisualElement.IsVisibleProperty, "IsCollapsed");
            
            var notCollapsedMenu = new MenuItemView();
            notCollapsedMenu.SetBinding(VisualElement.IsVisibleProperty, "IsCollapsed", converter: InstancedValueConverter<NotConverter>.Instance);

            var grid = new Grid();
            grid.Children.Add(collapsedMenu);
            grid.Children.Add(notCollapsedMenu);
            grid.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Auto)});
            grid.ColumnDefinitions.Add( new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)});

            SetView(grid);
        }
    }

    public class CollapsedMenuItemView : Grid
    {
        public CollapsedMenuItemView()
        {
            var iconSize = Styling.MenuImageSize;
            var menuIcon = new MyCachedImage
            {
                WidthRequest = iconSize,
                HeightRequest = iconSize,
                Aspect = Aspect.AspectFit,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center
            };
            menuIcon.SetBinding(ImageHelp.CachedImage.SourceProperty, "IconSource");

            // ActionImageFrame receives the icon size, the image and the IconSource path, while
            // the icon also binds its own source to IconSource.
            var iconImageWithFr = new ActionImageFrame(iconSize, menuIcon, "IconSource")
            {
                HorizontalOptions = LayoutOptions.Center
            };
            var menuNotification = new MenuNotificationLayout("NotificationsCount");

            Padding = MenuItemView.MenuGridPadding;
            ColumnSpacing = 0;
            RowSpacing = 0;
            BackgroundColor = Colors.MenuBackgroundColor;
            RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Auto)});
            // The badge is added after the icon into the same cell (0,0), so it draws on top, and
            // its own alignment and translation move it to the top-right corner.
            this.Add(iconImageWithFr, 0, 0);
            this.Add(menuNotification, 0, 0);
        }

        /// <summary>
        /// Round count badge whose visibility, text and font size all bind to the property path
        /// passed in.
        /// </summary>
        public class MenuNotificationLayout : Frame
        {
            public MenuNotificationLayout(string Source)
            {
                // A width and height of 22 with a corner radius of half that (11) turns the frame
                // into a circle.
                var wrapWidth = 22;
                BackgroundColor = Colors.MenuNotificationBadge;
                HeightRequest = wrapWidth;
                WidthRequest = wrapWidth;
                CornerRadius = wrapWidth / 2f;
                VerticalOptions = LayoutOptions.Start;
                HorizontalOptions = LayoutOptions.End;
                Padding = (Thickness) 0;
                HasShadow = false;
                // Shifts the badge 7 units right and 5 units up from its top-end position, so it
                // overhangs the icon's corner.
                TranslationX = 7;
                TranslationY = -5;
                // Visibility goes through NotZeroConverter on the same path that supplies the
                // text.
                this.SetBinding(VisualElement.IsVisibleProperty, Source, converter: InstancedValueConverter<NotZeroConverter>.Instance);

                var tx = new Label
                {
                    Padding = new Thickness(4,0),
                    Margin = new Thickness(0,0,0,0),
                    FontFamily = TelleTixFonts.FontFamilyBold,
                    TextColor = Colors.MenuNotificationBadgeText,
                    LineBreakMode = LineBreakMode.NoWrap,
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    Effects =
                    {
                        new AutoFitFontSizeEffect()
                    }
                };
                tx.SetBinding(Label.TextProperty, 
                    Source,converter: InstancedValueConverter<NotificationTextConverter>.Instance);
                // The font size comes from NotificationFsConverter on the same count, so a capped
                // "99+" is set smaller than a one- or two-digit count.
                tx.SetBinding(Label.FontSizeProperty, Source,
                    converter: InstancedValueConverter<NotificationFsConverter>.Instance);
                var wrapper = new ContentView {VerticalOptions = LayoutOptions.Center, Content = tx};
                Content = wrapper;
            }

            /// <summary>
            /// For an int above 99, such as 150, it returns the string "99+"; for 5 it returns the
            /// int 5 unchanged; any non-int value passes through as is.
            /// </summary>
            public class NotificationTextConverter : InstancedValueConverter<NotificationTextConverter>
            {
                public override object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
                {
                    if (value is int val)
                    {

                        if (val > 99)
                        {

                            return "99+";
                        }

                        return val;
                    }

                    return value;
                }
            }

            public class NotificationFsConverter : InstancedValueConverter<NotificationFsConverter>
            {
                public override object Convert(object value, System.Type targetType, object parameter,
                    System.Globalization.CultureInfo culture)
                {
                    // An int above 99 gives 9 and any other int gives 11; a value that is not an
                    // int also gives 9.
                    if (value is int val)
                    {

                        if (val > 99)
                        {

                            return 9;
                        }

                        return 11;
                    }
                    return 9;
                }
            }
        }
    }
}
