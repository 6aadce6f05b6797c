/*
 * Clips an inner view into a circle of the given diameter and sizes the inner view to fill it. The
 * frame has no shadow and uses the icon background color, and unlike ActionImageFrame, nothing
 * here is bound.
 */
using App.Controls;
using App.Core.Fonts;
using Xamarin.Forms;

namespace TelleTix.Controls
{
    public class RoundImageFrame : ChatFrame
    {
        public RoundImageFrame(double size, View inner)
        {
            IsClippedToBounds = true;
            Padding = 0;
            CornerRadius = (float) (size / 2);
            WidthRequest = size;
            HeightRequest = size;
            inner.VerticalOptions = LayoutOptions.CenterAndExpand;
            inner.HorizontalOptions = LayoutOptions.Center;
            VerticalOptions = LayoutOptions.Center;
            HasShadow = false;
            inner.WidthRequest = size;
            inner.HeightRequest = size;
            BackgroundColor = GuiHelper.Colors.ActionListFrameColorIconBackground;
            Content = inner;
        }
    }
}
