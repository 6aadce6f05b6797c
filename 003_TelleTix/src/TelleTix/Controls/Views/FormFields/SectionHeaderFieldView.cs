/*
 * Section header that reuses the read-only caption and also binds its color and size to
 * "TextColor" and "TextSize".
 */
using Xamarin.Forms;
using TelleTix.Converters;
using static TelleTix.GuiHelper;

namespace TelleTix.Controls.Views.FormFields
{
    public class SectionHeaderFieldView : ReadonlyFieldView
    {
        public SectionHeaderFieldView()
        {
            Label.SetBinding(Xamarin.Forms.Label.TextColorProperty, "TextColor");
            Label.SetBinding(Xamarin.Forms.Label.FontSizeProperty, "TextSize");
        }
    }
}
