/*
 * Image subtype with no added members, used for RoundBtn's inner image.
 */
using Xamarin.Forms;

namespace TelleTix.Pages
{
    public class MyImage : Image
    {
    }
}
