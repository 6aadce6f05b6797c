/*
 * Draws a round badge whose text and visibility both come from one binding path: it stays hidden
 * while the bound value is null and shows the value centred in a circle otherwise. A nested
 * converter maps an int to a font size, smaller for numbers above 99.
 */
using App.Effects;
using TelleTix.Converters;
using Xamarin.Forms;

namespace TelleTix.Views.Megaseller
{
    public class MegasellerNotificationLayout : Frame
    {

        // notification as layout
        public MegasellerNotificationLayout(string binding) : this(40, binding, TelleTix.GuiHelper.Colors.MenuNotificationBadge)
        {

        }
        MegasellerNotificationLayout(double size, string binding, Color background)
        {
            BackgroundColor = background;
            HeightRequest = size;
            WidthRequest = size;
            // Half the side gives a circle, for example 40 wide with radius 20.
            CornerRadius = ((float)size) / 2;

            // Clipping keeps the label and background inside the rounded corners.
            IsClippedToBounds = true;

            VerticalOptions = LayoutOptions.Center;

            
            
            Padding = 0;
            Margin = new Thickness(4, 0);
            HasShadow = false;
            // Starts hidden; the binding below then turns it on only when the bound value is not
            // null.
            IsVisible = false;
            this.SetBinding(Frame.IsVisibleProperty, binding, converter: InstancedValueConverter<NotNullConverter>.Instance);

            var label = new Label
            {
                Padding = new Thickness(4, 0),
                Margin = new Thickness(0, 0, 0, 0),
                FontFamily = TelleTix.TelleTixFonts.FontFamilyBold,
                TextColor = TelleTix.GuiHelper.Colors.MenuNotificationBadgeText,
                LineBreakMode = LineBreakMode.NoWrap,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center
            };
            // The effect fits the font size to the label's space inside the fixed-size circle.
            label.Effects.Add(new AutoFitFontSizeEffect());
            // Same path as the visibility binding, so the badge shows exactly the value that made
            // it visible.
            label.SetBinding(Label.TextProperty, binding);


            var content = new ContentView
            {
                VerticalOptions = LayoutOptions.Center,
                Content = label
            };

            Content = content;
        }

        public class NotificationFsConverter : InstancedValueConverter<NotificationFsConverter>
        {

            /// <summary>
            /// Any int above 99 gives 11 and any other int 15, for example 100 gives 11 and 42
            /// gives 15; a non-int value, including null, gives 11.
            /// </summary>
            public override object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
            {
                if (value is int i)
                {
                    if (i > 99)
                    {
                        return 11;
                    }
                    else
                    {
                        return 15;
                    }
                }
                else
                {
                    return 11;
                }
            }
        }
    }
}
