/*
 * Two label subclasses with empty constructors; the auto-size variant derives from the no-padding
 * one and adds nothing to it.
 */
using Xamarin.Forms;
using static TelleTix.GuiHelper;

namespace TelleTix.Pages
{
    public class NoPaddingAutoSizeLabel : NoPaddingLabel
    {
        public NoPaddingAutoSizeLabel()
        {
        }
    }

    public class NoPaddingLabel : Label
    {
        public NoPaddingLabel()
        {
        }
    }
}
