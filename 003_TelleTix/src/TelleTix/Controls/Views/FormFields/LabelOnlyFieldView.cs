using TelleTix;
using TelleTix.Controls.Views;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    /// <summary>
    /// labels should not be tappable or readonly or anything... they're just labels, for static 
    /// text. If you want it to be tappable, wrap just tag a tapcommand inside the cell definition
    /// </summary>
    public class LabelOnlyFieldView : FieldViewBase
    {
        public LabelOnlyFieldView()
        {
            var label = new Label
            {
                FontSize = Styling.HintTextSize,
            };

            label.SetBinding(Label.TextProperty, "Label");
            label.SetBinding(Label.TextColorProperty, "TextColor");
            label.SetBinding(Label.FontFamilyProperty, "FontFamily");

            // The view model's Padding is applied as the label's margin, not as padding on the
            // view.
            label.SetBinding(Label.MarginProperty, "Padding");

            Children.Add(label);
        }
    }
}
