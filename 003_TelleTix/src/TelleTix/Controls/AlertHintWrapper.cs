/*
 * Wraps any view in a start-aligned, rounded frame with the page hint background and border
 * colors, fixed padding, a small vertical margin and no shadow.
 */
using App.Core.Fonts;
using TelleTix.Controls.Views.FormFields;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls
{
    public class AlertHintWrapper : Xamarin.Forms.Frame
    {
        public AlertHintWrapper(View content)
        {
            HorizontalOptions = LayoutOptions.Start;
            Margin = new Thickness(0, 5, 0, 5);
            CornerRadius = 10;

            Content = content;
            BackgroundColor = Colors.PageHintBackground;
            BorderColor = Colors.PageHintBorder;
            Padding = 15;
            HasShadow = false;
        }
    }
}
