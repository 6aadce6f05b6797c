/*
 * Builds a bound purse card: a background image with a padded grid on top. The grid shows the
 * purse number and name with a copy icon, a balance and currency row with a QR icon, a secondary
 * balance line and up to two action buttons. Every control reads its value from the binding
 * context by property path, and each icon or button's visibility follows its bound command path
 * through NotNullConverter. On phones the card stretches to the parent width with its height at
 * 0.625 of that width; on other idioms it is a fixed 400 by 250 card centred in its space.
 * PurseCardGrid wraps the layout in a transparent rounded Frame that clips its content.
 */
using App.Core.Controls;
using FFImageLoading;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using static TelleTix.ImageHelper;
using TelleTix.Controls;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Cells
{
    /// <summary>
    /// RelativeLayout lets the background image and the content grid share the same space: neither
    /// is given an x or y constraint, so both sit at the origin and overlap, with the later one
    /// drawn above.
    /// </summary>
    public class PurseCardGridLayout : RelativeLayout
    {
        /// <summary>
        /// Fixed card size used on non-phone idioms; 250 / 400 equals mult, so the fixed card has
        /// the same shape as the phone card.
        /// </summary>
        public const double CardHeight = 250.0;
        public const double CardWidth = 400.0;
        /// <summary>
        /// Height-to-width ratio on phones: a 360-wide parent gives a 225-high card, and a 400-wide
        /// parent gives exactly CardHeight.
        /// </summary>
        const double mult = 0.625f;

        /// <summary>
        /// Makes a 35x35 tappable icon whose tap runs the command at path cmd. Its visibility is
        /// bound to that same path through NotNullConverter, so whether the icon shows is tied to
        /// the command on the item.
        /// </summary>
        protected static MyCachedImage CreateImageButton(string image, string cmd)
        {
            var b = new MyCachedImage
            {
                Source = image,
                WidthRequest = 35,
                HeightRequest = 35,
                VerticalOptions = LayoutOptions.Center
            };
            b.SetBinding(IsVisibleProperty, cmd, converter: InstancedValueConverter<NotNullConverter>.Instance);

            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, cmd);
            // "." binds the parameter to the binding context itself, so the command receives the
            // whole item rather than one of its properties.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
            b.GestureRecognizers.Add(tapGestureRecognizer);
            return b;
        }

        /// <summary>
        /// The number and name labels share size, colour and truncation; they differ only in label
        /// type, font weight and vertical alignment, with the number bold and centred above the
        /// name.
        /// </summary>
        protected static Label GetNumberLabel()
        {
            var label = new NoPaddingLabel
            {
                LineBreakMode = Styling.TailTrunctionLineBreakMode,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 16,
                LineHeight = 1.0,
                TextColor = Color.White,
                FontFamily = TelleTixFonts.FontFamilyBold,
            };
            label.SetBinding(Label.TextProperty, "PurseNumber");
            return label;
        }

        protected static Label GetNameLabel()
        {
            var label = new Label
            {
                LineBreakMode = Styling.TailTrunctionLineBreakMode,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalTextAlignment = TextAlignment.Start,
                FontSize = 16,
                LineHeight = 1.0,
                TextColor = Color.White,
                FontFamily = TelleTixFonts.FontFamily,
            };
            label.SetBinding(Label.TextProperty, "PurseName");
            return label;
        }

        protected static Label GetWmzBalanceLabel()
        {
            var label = new Label
            {
                LineBreakMode = Styling.TailTrunctionLineBreakMode,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalTextAlignment = TextAlignment.Start,
                FontSize = 16,
                LineHeight = 1.0,
                TextColor = Color.White,
                FontFamily = TelleTixFonts.FontFamily,
            };
            label.SetBinding(Label.TextProperty, "WmzText");

            // Text and visibility both use the WmzText path, so whether this line shows depends on
            // NotEmptyConverter applied to the same text it displays.
            label.SetBinding(IsVisibleProperty, "WmzText", converter: InstancedValueConverter<NotEmptyConverter>.Instance);
            return label;
        }

        protected static Label GetBalanceLabel()
        {
            var label = new NoPaddingAutoSizeLabel
            {
                LineBreakMode = LineBreakMode.NoWrap,
                VerticalOptions = LayoutOptions.Center,
                FontSize = 40,
                TextColor = Color.White,
                FontFamily = TelleTixFonts.FontFamilyBold,
            };
            label.SetBinding(Label.TextProperty, "AmountString");
            return label;
        }

        protected static Label GetCurrencyLabel()
        {
            var label = new NoPaddingLabel
            {
                LineBreakMode = LineBreakMode.NoWrap,
                VerticalOptions = LayoutOptions.Start,
                FontSize = 20,
                TextColor = Color.White,
                FontFamily = TelleTixFonts.FontFamily,
                Margin = new Thickness(5, 0, 0, 0)
            };
            label.SetBinding(Label.TextProperty, "Currency");
            return label;
        }

        protected static View GetBackgroundImage()
        {
            // Aspect.Fill stretches the image to whatever size the layout gives it, so the
            // background is distorted rather than cropped when the card ratio differs from the
            // image's.
            var image = new Image
            {
                Aspect = Aspect.Fill,
            };
            image.SetBinding(Image.SourceProperty, "BackgroundImagePath");
            return image;
        }

        /// <summary>
        /// Outlined transparent button whose caption and command both come from bound paths. Like
        /// the icons, it passes the binding context as its parameter, and its visibility follows
        /// the command path through NotNullConverter.
        /// </summary>
        protected static Button CreateButton(string text, string command)
        {
            var button = new SingleLineButton
            {
                TextColor = Color.White,
                BorderColor = Color.White,
                Font = Font.OfSize(TelleTixFonts.FontFamilyBold, 16),
                FontFamily = TelleTixFonts.FontFamilyBold,
                BorderWidth = 1,
                CornerRadius = 10,
                FontSize = 16,
                BackgroundColor = Color.Transparent,
                Padding = new Thickness(15, 0)
            };
            button.SetBinding(Button.TextProperty, text);
            button.SetBinding(Button.CommandProperty, command);
            button.SetBinding(Button.CommandParameterProperty, ".");
            button.SetBinding(IsVisibleProperty, command, converter: InstancedValueConverter<NotNullConverter>.Instance);
            return button;
        }

        public PurseCardGridLayout()
        {
            var backgroundImage = GetBackgroundImage();
            var balanceLabel = GetBalanceLabel();
            var currencyLabel = GetCurrencyLabel();

            var numberLabel = GetNumberLabel();
            var nameLabel = GetNameLabel();
            // Stacks the number above the name; this stack is placed next to the copy icon in
            // titleStackWithButtons.
            var titleStack = new VerticalStack(numberLabel, nameLabel)
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.Center
            };

            var topRowFlexLayout = new MyFlexLayout()
            {
                JustifyContent = FlexJustify.Start,
                AlignContent = FlexAlignContent.Center,
                AlignItems = FlexAlignItems.Start,
                Margin = 0,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.StartAndExpand
            };
            topRowFlexLayout.Children.Add(balanceLabel);
            // When space is tight, the balance (shrink 1) narrows while the currency (shrink 0)
            // keeps its natural width, so the currency text is never the one squeezed.
            FlexLayout.SetShrink(balanceLabel, 1);
            topRowFlexLayout.Children.Add(currencyLabel);
            FlexLayout.SetShrink(currencyLabel, 0);

            var copyImage = CreateImageButton(Actions.Copy, "CopyNumberCommand");
            var qrImage = CreateImageButton(Actions.QrCode, "QrCodeCommand");
            // End alignment keeps the QR icon at the right of its Auto column in the balance grid.
            qrImage.HorizontalOptions = LayoutOptions.End;

            var titleStackWithButtons = new HorizontalStack(titleStack, copyImage);
            titleStackWithButtons.SetSpacing(10);


            // Balance block: the Star column holds the balance row with the WMZ line below it, and
            // the Auto column holds the QR icon beside the balance.
            var grid = new Grid
            {
                ColumnSpacing = 10,
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            // FlexLayoutWrapper hosts the flex row inside the grid cell; CenterAndExpand keeps the
            // balance vertically centred in the Star row.
            grid.Add(new FlexLayoutWrapper(topRowFlexLayout) { VerticalOptions = LayoutOptions.CenterAndExpand }, 0, 0);
            grid.Add(qrImage, 1, 0);
            grid.Add(GetWmzBalanceLabel(), 0, 1);

            // Both buttons read their caption and command from the item. The 10-unit left margin
            // on the second one is the only gap between them, since no spacing is set on the flex
            // row.
            var buttonButton = CreateButton("ButtonText", "ButtonCommand");
            var button2Button = CreateButton("Button2Text", "Button2Command");
            button2Button.Margin = new Thickness(10, 0, 0, 0);

            var flexLayout = new MyFlexLayout()
            {
                JustifyContent = FlexJustify.Start,
                AlignContent = FlexAlignContent.Center,
                AlignItems = FlexAlignItems.Start,
                Margin = 0
            };
            flexLayout.Children.Add(buttonButton);
            flexLayout.Children.Add(button2Button);

            // Both buttons are allowed to narrow when the row is too short for their natural
            // widths.
            FlexLayout.SetShrink(buttonButton, 1);
            FlexLayout.SetShrink(button2Button, 1);

            // Card content: a title row (Auto), the balance block taking the remaining height
            // (Star) and the button row (Auto) at the bottom. The 20 padding insets all of it from
            // the card edge.
            var grid2 = new Grid();
            grid2.Padding = 20;
            grid2.RowSpacing = 5;
            grid2.ColumnSpacing = 0;
            grid2.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            grid2.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            grid2.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            grid2.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            grid2.Add(titleStackWithButtons, 0, 0);
            grid2.Add(grid, 0, 1);
            grid2.Add(new FlexLayoutWrapper(flexLayout) {VerticalOptions = LayoutOptions.End}, 0, 2);

            // Non-phone layout: both layers get fixed 400x250 sizes and are wrapped in centred
            // ContentViews. Each is then placed in a full-width, 250-high slot, so the card stays
            // card-sized and centred however wide the parent is.
            if (Device.Idiom != TargetIdiom.Phone)
            {
                var height = CardHeight;
                var width = CardWidth;

                grid2.WidthRequest = width;
                grid2.HeightRequest = height;
                grid2.HorizontalOptions = LayoutOptions.Center;

                backgroundImage.WidthRequest = width;
                backgroundImage.HeightRequest = height;

                var grid2ContentView = new ContentView
                {
                    HorizontalOptions = LayoutOptions.Center,
                    WidthRequest = width,
                    HeightRequest = height,
                    Content = grid2
                };

                var backgroundImageContentView = new ContentView
                {
                    HorizontalOptions = LayoutOptions.Center,
                    WidthRequest = width,
                    HeightRequest = height,
                    Content = backgroundImage
                };

                // The background layer is added first so that the content layer added next draws
                // on top of it.
                Children.Add(new ContentView { Content = backgroundImageContentView }, widthConstraint: Constraint.RelativeToParent(x => x.Width), heightConstraint: Constraint.Constant(height));
                Children.Add(new ContentView { Content = grid2ContentView }, widthConstraint: Constraint.RelativeToParent(x => x.Width), heightConstraint: Constraint.Constant(height));
            }
            else
            {
                // Phone layout: both layers stretch to the parent width and take mult times that
                // width as their height. RelativeLayout re-evaluates these constraints when the
                // parent width changes.
                Children.Add(backgroundImage, widthConstraint: Constraint.RelativeToParent(x => x.Width), heightConstraint: Constraint.RelativeToParent(x => mult * x.Width));
                Children.Add(grid2, widthConstraint: Constraint.RelativeToParent(x => x.Width), heightConstraint: Constraint.RelativeToParent(x => mult * x.Width));
            }

            // Gives the layout itself the card size on non-phone idioms, so its parent measures it
            // as 400x250.
            if (Device.Idiom != TargetIdiom.Phone)
            {
                HeightRequest = CardHeight;
                WidthRequest = CardWidth;
            }
        }
    }

    /// <summary>
    /// Rounded, shadowless frame around the card layout. IsClippedToBounds keeps the background
    /// image and the content inside the frame, and the 10 margin spaces the card from its
    /// surroundings.
    /// </summary>
    public class PurseCardGrid : Frame
    {
        public PurseCardGrid()
        {
            BackgroundColor = Color.Transparent;
            HorizontalOptions = LayoutOptions.Center;
            Padding = 0;
            CornerRadius = 20;
            HasShadow = false;
            Margin = 10;
            Content = new PurseCardGridLayout();
            IsClippedToBounds = true;
        }
    }
}
