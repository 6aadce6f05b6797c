/*
 * Extends the read-only caption with a value label indented 10 units on the left, then adds a hint
 * beneath it. Subclasses may pass a format string that is applied to the "Value" binding.
 */
using App.Controls;
using App.Core.Controls;
using TelleTix;
using TelleTix.Controls.Views;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public abstract class ReadonlyTextFieldBase : ReadonlyFieldView
    {
        protected Label Text { get; set; }

        protected ReadonlyTextFieldBase(string format = null)
        {
            Text = new Label
            {
                FontSize = Styling.FormTextSize,
                TextColor = Colors.FormLabelFontColor,
				FontFamily = Styling.FontFamily
            };
            Text.Margin = new Thickness(10, 0, 0, 0);

            // With a null format the value is shown unformatted; with "{0:N2}", for example, a
            // value of 3.5 displays as "3.50" in an English culture.
            Text.SetBinding(Label.TextProperty, "Value", stringFormat: format);
            Text.SetBinding(Label.TextColorProperty, "TextColor", stringFormat: format);
            Text.SetBinding(Label.FontSizeProperty, "TextSize");
            Text.SetBinding(Label.FontFamilyProperty, "FontFamily");

            Children.Add(Text);

            Children.Add(CreateHint());
        }
    }
}
