/*
 * Lays out a credit card number field from top to bottom. First comes a caption label, then a row
 * with a card image in a light gray rounded frame, the text input bound to Value, a hint button
 * and, optionally, a validation image. A hint and a validation message follow. The hint button's
 * enabled state, visibility, image and command all come from the bound CreditCardNumberField.
 */
using TelleTix.Controls.Models.FormFields;
using App.Core.Controls;
using App.Controls;
using TelleTix.Cells;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields {
    public class CreditCardNumberFieldView : FieldViewBase {
        public CreditCardNumberFieldView() {


            var img = new TextFieldImage(Styling.ValidationImageSize, nameof(CreditCardNumberField.Source));


            var l = CreateLabel();
            l.SetBinding(Label.TextProperty, nameof(Label));
            Children.Add(l);
            Frame frame = new Frame {
                Padding = new Thickness(5, 0),
                CornerRadius = 5,
                HasShadow = false,
                BackgroundColor = Color.LightGray,
                Content = img,
                Margin = RightSpacing,
            };
            var testBtn = new HintImageButton {
                Margin = LeftSpacing,
            };

            testBtn.SetBinding(IsEnabledProperty, nameof(CreditCardNumberField.Enabled));
            testBtn.SetBinding(IsVisibleProperty, nameof(CreditCardNumberField.HintVisible));
            testBtn.SetBinding(RoundBtn.SourceProperty, nameof(CreditCardNumberField.ButtonImage));
            testBtn.SetBinding(TappableRoundBtn.CommandProperty, nameof(CreditCardNumberField.ButtonCommand));

            var inputLayout = new HorizontalStack(frame, CreateTextInput(nameof(CreditCardNumberField.Value)), testBtn);
            // The validation image is appended only when the style setting enables it, and it then
            // sits at the end of the input row.
            if (Styling.UseFieldValidationImage) {
                inputLayout.Add(CreateValidationImage(true));
            }

            Children.Add(inputLayout);
            Children.Add(CreateHint());
            Children.Add(CreateValidation());
        }
    }
}
