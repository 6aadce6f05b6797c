/*
 * Circular count badge whose visibility, text, font size and, optionally, background all come from
 * bindings against the current binding context. The count path b drives three bindings: visibility
 * through NotZeroConverter, label text through NotificationTextConverter and font size through
 * NotificationFsConverter. The nested converters below hold the mapping rules.
 */
using App.Effects;
using TelleTix.Converters;
using TelleTix.Core.Api;
using TelleTix.Core.Theming;
using Xamarin.Forms;

namespace TelleTix.Controls
{
    public class TelleTixNotificationLayout : Frame
    {
        /// <summary>
        /// The default badge is 30 units across and uses the menu badge colour.
        /// </summary>
        public TelleTixNotificationLayout(string b) : this(30, b, GuiHelper.Colors.MenuNotificationBadge) { }
        public TelleTixNotificationLayout(string b, string bg) : this(b)
        {
            // This binding is applied after the chained constructor runs, so it replaces the fixed
            // badge colour. BgConverter maps an int 1 to the pressed-toolbar colour and anything
            // else to the badge colour.
            this.SetBinding(BackgroundColorProperty, bg,
                converter: InstancedValueConverter<BgConverter>.Instance);
        }
        TelleTixNotificationLayout(double size, string b, Color background)
        {
            BackgroundColor = background;
            HeightRequest = size;
            WidthRequest = size;
            // A radius of half the size makes the frame a circle; for example, 30 gives 15.
            // Clipping keeps the label inside the circle.
            CornerRadius = (float)size / 2;
            IsClippedToBounds = true;
            VerticalOptions = LayoutOptions.Center;
            Padding = 0;
            Margin = new Thickness(4, 0);
            HasShadow = false;
            // The badge starts hidden, so nothing shows until the visibility binding supplies a
            // value.
            IsVisible = false;

            this.SetBinding(IsVisibleProperty,
                path: b,
                converter: InstancedValueConverter<NotZeroConverter>.Instance);
            var label = new Label()
            {
                Margin = new Thickness(0),
                Padding = new Thickness(4, 0),
                FontFamily = TelleTixFonts.FontFamilyBold,
                TextColor = GuiHelper.Colors.MenuNotificationBadgeText,
                LineBreakMode = LineBreakMode.NoWrap,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
            };
            label.Effects.Add(new AutoFitFontSizeEffect());
            label.SetBinding(Label.TextProperty, b,
                converter: InstancedValueConverter<NotificationTextConverter>.Instance);
            label.SetBinding(Label.FontSizeProperty, b,
                converter: InstancedValueConverter<NotificationFsConverter>.Instance);

            var v = new ContentView
            {
                VerticalOptions = LayoutOptions.Center,
                Content = label,
            };

            Content = v;
        }

        public class BgConverter : InstancedValueConverter<BgConverter>
        {
            public override object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                if (value is int i && i == 1)
                {
                    return GuiHelper.Colors.GetAppSpecific().TopToolbarPressedButtonBackground;
                }
                return GuiHelper.Colors.MenuNotificationBadge;
            }
        }

        public class NotificationTextConverter : InstancedValueConverter<NotificationTextConverter>
        {
            /// <summary>
            /// Counts above 99 collapse to "99+", so 150 shows as "99+". Smaller ints are returned
            /// as the int itself, and non-int values pass through unchanged.
            /// </summary>
            public override object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
                value is int i ? (i > 99 ? "99+" : (object)i) : value;
        }
        public class NotificationFsConverter : InstancedValueConverter<NotificationFsConverter>
        {
            /// <summary>
            /// Font size is 11 for the wider "99+" text or for a non-int value, and 15 for counts
            /// up to 99.
            /// </summary>
            public override object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) =>
                value is int i ? (i > 99 ? 11 : 15) : 11;
        }
    }
}
