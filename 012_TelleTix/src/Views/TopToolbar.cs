/*
 * Builds the rounded header at the top of a page: a background image under a panel with an avatar
 * on the left and a row of buttons on the right. The panel binds to TopToolbarLeftItem and
 * TopToolbarItems of DataViewModelBase through the inherited binding context. Each item in
 * TopToolbarItems is rendered as a TopToolbarButton through the shared Template. The status bar
 * height from IStatusBar is read once, when the toolbar is built, and becomes the panel's top
 * padding. GetToolbarHeight adds that height to a fixed 65.
 */
using App.Core.Controls;
using FFImageLoading.Forms;
using Xamarin.Forms;
using TelleTix.Controls;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Core.Theming;
using TelleTix.Converters;
using TelleTix.ViewModels;

namespace TelleTix.Views
{
    public class TopToolbar : Frame
    {
        /// <summary>
        /// All toolbars share this one template. BindableLayout creates a TopToolbarButton for each
        /// item and makes that item its binding context.
        /// </summary>
        public static readonly DataTemplate Template = new DataTemplate(typeof(TopToolbarButton));

        public static int GetToolbarHeight()
        {
            var statusBar = Resolver.Resolve<IStatusBar>();
            // For a status bar 24 units high this returns 89. IStatusBar is resolved again on
            // every call.
            return 65 + statusBar.GetHeight();
        }

        private static View GetAvatar()
        {
            double height = GuiHelper.Styling.MenuImageSize;

            var image = new MyCachedImage
            {
                Aspect = Aspect.AspectFit,
                HeightRequest = height,
                WidthRequest = height,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                LoadingPriority = FFImageLoading.Work.LoadingPriority.High,
                CacheDuration = ListItemBase.DefaultImageCacheDuration
            };

            // Binding BindingContext to TopToolbarLeftItem makes the image's other bindings, and
            // the tap's Command, resolve against that item instead of the view model.
            image.SetBinding(BindingContextProperty, path: nameof(DataViewModelBase.TopToolbarLeftItem));

            // ListItemImageTransformationConverter picks the transformations from the same
            // IconImageSource that is used as the image Source.
            image.SetBinding(CachedImage.TransformationsProperty, path: nameof(TopMenuItem.IconImageSource),
                converter: InstancedValueConverter<ListItemImageTransformationConverter>.Instance);

            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(TopMenuItem.Command));
            image.GestureRecognizers.Add(tap);

            image.SetBinding(CachedImage.SourceProperty, nameof(TopMenuItem.IconImageSource));

            var view = new ContentView { Content = image };
            view.Margin = new Thickness(20, 20, 20, 0);
            // The wrapper keeps the page's binding context. So the avatar's visibility follows
            // TopToolbarItems through CollectionNotEmptyConverter, not the left item itself.
            view.SetBinding(IsVisibleProperty, path: nameof(DataViewModelBase.TopToolbarItems),
                converter: InstancedValueConverter<CollectionNotEmptyConverter>.Instance);

            return view;
        }

        public TopToolbar()
        {
            const int radius = 20;
            CornerRadius = radius;
            Padding = 0;
            // The negative top margin of one radius lifts the frame, so its top rounded corners
            // sit above its slot and only the bottom corners show.
            Margin = new Thickness(0, -radius, 0, 5);
            // Clipping keeps the background image inside the rounded corners.
            IsClippedToBounds = true;

            var background = new Image
            {
                Source = ImageHelper.TopToolbar.Background,
                Aspect = Aspect.AspectFill,
                VerticalOptions = LayoutOptions.Center
            };

            var buttonsStack = new BindableStack(isHorizontal: true, spacing: 10)
            {
                Margin = new Thickness(20, 20, 20, 0),
                HorizontalOptions = LayoutOptions.End
            };
            buttonsStack.SetBinding(BindableLayout.ItemsSourceProperty, nameof(DataViewModelBase.TopToolbarItems));
            BindableLayout.SetItemTemplate(buttonsStack, Template);

            // The button row shows or hides through the same converter and collection as the
            // avatar.
            buttonsStack.SetBinding(IsVisibleProperty, nameof(DataViewModelBase.TopToolbarItems), converter: InstancedValueConverter<CollectionNotEmptyConverter>.Instance);

            // Padding the panel by the status bar height keeps content below the status bar
            // area.
            var height = Resolver.Resolve<IStatusBar>().GetHeight();

            var topPanel = new Grid
            {
                Padding = new Thickness(0, height, 0, 20),
                RowSpacing = 0,
                ColumnSpacing = 0,
                RowDefinitions =
                    {
                        new RowDefinition {Height = GridLength.Auto}
                    },
                ColumnDefinitions =
                    {
                        new ColumnDefinition {Width = GridLength.Auto},
                        new ColumnDefinition {Width = GridLength.Star}
                    }
            };

            topPanel.Add(GetAvatar(), column: 0, row: 1);
            topPanel.Add(buttonsStack, column: 1, row: 1);

            var relativeLayout = new RelativeLayout();

            // The background spans the parent's width and takes its height from topPanel, so it
            // grows with the panel, status bar padding included.
            relativeLayout.Children.Add(background,
                    widthConstraint: Constraint.RelativeToParent((x) => x.Width),
                    heightConstraint: Constraint.RelativeToView(topPanel, (x, g) => g.Height));

            // A null height constraint lets topPanel size itself to its content.
            relativeLayout.Children.Add(topPanel,
                widthConstraint: Constraint.RelativeToParent((x) => x.Width), heightConstraint: null);

            Content = relativeLayout;
        }

        public class TopToolbarButton : Grid
        {
            private class InnerFrame : Frame
            {
                public InnerFrame()
                {
                    // The background color is read from the app-specific color set each time a
                    // frame is built.
                    var priorityColor = GuiHelper.Colors.GetAppSpecific().TopToolbarButtonBackground;
                    BackgroundColor = priorityColor;

                    const int size = 55;
                    CornerRadius = 10;

                    HeightRequest = WidthRequest = size;
                    HasShadow = false;
                    Padding = 0;
                    IsClippedToBounds = true;
                    VerticalOptions = LayoutOptions.Center;
                    HorizontalOptions = LayoutOptions.Center;
                }
            }

            public TopToolbarButton()
            {
                ColumnSpacing = 0;
                RowSpacing = 0;
                VerticalOptions = LayoutOptions.Center;
                HorizontalOptions = LayoutOptions.Center;

                var image = new Image();
                image.SetBinding(Image.SourceProperty, nameof(TopMenuItem.IconImageSource));
                image.Aspect = Aspect.AspectFit;

                image.HeightRequest = image.WidthRequest = 30;
                image.VerticalOptions = LayoutOptions.Center;
                image.HorizontalOptions = LayoutOptions.Center;

                const int size = 16;
                // The badge is a 16-unit circle with corner radius 8, aligned to the top-right of
                // the cell. It is shifted 6 units right and 6 up so it overlaps the button's
                // corner.
                var alert = new Frame
                {
                    Padding = 0,
                    TranslationY = -6,
                    TranslationX = 6,
                    WidthRequest = size,
                    HeightRequest = size,
                    CornerRadius = size / 2,
                    HasShadow = false,
                    BackgroundColor = GuiHelper.Colors.MenuNotificationBadge,
                    HorizontalOptions = LayoutOptions.End,
                    VerticalOptions = LayoutOptions.Start
                };
                // The badge is shown only while the item's HasNotifications is true.
                alert.SetBinding(IsVisibleProperty, path: nameof(TopMenuItem.HasNotifications));

                // A single star row and column put the frame and the badge in the same cell.
                RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

                var innerFrame = new InnerFrame
                {
                    Content = image
                };
                // Taps reach the item's Command only through this touch effect, which gets the
                // normal and pressed background colors and the Command binding path. The button
                // has no gesture recognizer of its own.
                TouchEffectHelper.AddTouchEffect(innerFrame, GuiHelper.Colors.GetAppSpecific().TopToolbarButtonBackground, GuiHelper.Colors.GetAppSpecific().TopToolbarPressedButtonBackground, nameof(TopMenuItem.Command));

                this.Add(innerFrame, column: 0, row: 0);
                // The badge is added after the frame so it draws on top of it.
                this.Add(alert, column: 0, row: 0);
            }
        }
    }
}
