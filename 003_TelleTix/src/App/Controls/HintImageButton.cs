using TelleTix.Pages;
using Xamarin.Forms;
using static TelleTix.GuiHelper;

namespace App.Controls;

/// <summary>
/// A round image button as high as a form input, with the image at half that size, placed beside
/// an input (contacts, scanner, card test).
/// </summary>
public class HintImageButton : TappableRoundBtn
{
    public HintImageButton()
        : base(Styling.FormInputHeight, Styling.FormInputHeight / 2)
    {
        BtnBackgroundColor = Colors.FormButtonBackground;
        VerticalOptions = LayoutOptions.Center;
    }
}
