/*
 * Wraps one input view in a clipped, shadowless frame whose rounding, background and border colour
 * come from the shared GuiHelper settings.
 */
using Xamarin.Forms;

namespace TelleTix.Pages;

public class FormInputCornerWrapper : Frame
{
    public FormInputCornerWrapper(View inner)
    {
        HorizontalOptions = LayoutOptions.FillAndExpand;
        IsClippedToBounds = true;
        HasShadow = false;

        // To allow showing the rounded corner inside the padding
        if (GuiHelper.Colors.FormInputCornerRadius > 0)
        {
            // The horizontal padding equals the corner radius, so a radius of 8 gives 8 units on
            // each side and keeps the inner view clear of the curve.
            Padding = new Thickness(GuiHelper.Colors.FormInputCornerRadius, 0);
        }
        else
        {
            // Without rounding, a fixed 5 units still separates the input from the frame edge.
            Padding = new Thickness(5, 0);
        }

        Content = inner;

        CornerRadius = GuiHelper.Colors.FormInputCornerRadius;
        BackgroundColor = GuiHelper.Colors.InputBackgroundColor;
        BorderColor = GuiHelper.Colors.EntryBorderColorFocused;
    }
}
