/*
 * Lays out a labelled text input with a hint image button on one row, an optional validation image
 * after them, then a hint and a validation message. The constructor flag only chooses how the hint
 * below the row is created.
 */
using App.Core.Controls;
using App.Core.Extensions;
using Resx;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public class HintTextFieldView : FieldViewBase
    {
        public HintTextFieldView() : this(false) { }

        public HintTextFieldView(bool hinttappable)
        {
            var label = CreateLabel();
            label.SetBinding(Label.TextProperty, "Label");
            Children.Add(label);

            // Zero margin on every side, so only the stack spacing of 6 separates the button from
            // the input.
            var btn = new global::App.Controls.HintImageButton { Margin = 0.0 };
            btn.SetBinding(IsEnabledProperty, "Enabled");
            btn.SetBinding(IsVisibleProperty, "HintVisible");
            btn.SetBinding(TelleTix.Pages.RoundBtn.SourceProperty, "ButtonImage");
            btn.SetBinding(TelleTix.Pages.TappableRoundBtn.CommandProperty, "ButtonCommand");

            var stack = new HorizontalStack(CreateTextInput(), btn);
            stack.SetSpacing(6);

            if (TelleTix.GuiHelper.Styling.UseFieldValidationImage)
            {
                stack.Add(CreateValidationImage(false));
            }

            Children.Add(stack);

            Children.Add(CreateHint(hinttappable, false));
            Children.Add(CreateValidation());
        }
    }
}
