/*
 * A menu item that also carries a background colour, set to the chat button background by default.
 */
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Views.Messages
{
    public class ImgButtonRowItem : MenuItem
    {
        public Color BackgroundColor { get; set; }

        public ImgButtonRowItem()
        {
            BackgroundColor = Colors.ChatButtonBackground;
        }
    }
}
