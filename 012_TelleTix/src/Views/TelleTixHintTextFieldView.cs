/*
 * Builds a form field with a caption, a text input and an image button on one row, followed by a
 * hint and a validation message. Every part is bound to a HintTextField context. The button's
 * enabled state, visibility, image and command all come from that field, so the field model
 * decides when the button appears and what it runs.
 */
using App.Controls;
using App.Core;
using App.Core.Controls;
using TelleTix.Controls;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Theming;
using TelleTix.Controls.Views;
using TelleTix.Pages;
using Xamarin.Forms;
using Xamarin.CommunityToolkit.Markup;
using TelleTix.ViewModels.QrCode;
using TelleTix.Cells;
using BarcodeScanner.Mobile.Core;
using TelleTix.Views.QrCode;

namespace TelleTix.Views
    {
    public class TelleTixHintTextFieldView : FieldViewBase
        {
        public TelleTixHintTextFieldView()
            : base()
            {
            var label = CreateLabel().Bind(Label.TextProperty, nameof(HintTextField.Label));
            Children.Add(label);

            var hintButton = new TelleTixHintImageButton
                {
                    Margin = LeftSpacing,
                }
                 .Bind(IsEnabledProperty, nameof(HintTextField.Enabled))
                 .Bind(IsVisibleProperty, nameof(HintTextField.HintVisible))
                 .Bind(RoundBtn.SourceProperty, nameof(HintTextField.ButtonImage))
                 .Bind(TappableRoundBtn.CommandProperty, nameof(HintTextField.ButtonCommand));

            var grid = new HorizontalStack(CreateTextInput(nameof(HintTextField.Value)), hintButton);

            // The validation image joins the input row only when the global styling flag is set.
            // Otherwise only the validation message below reports errors.
            if (GuiHelper.Styling.UseFieldValidationImage)
                {
                grid.Add(CreateValidationImage());
                }
            Children.Add(grid);

            // The hint is created as not tappable, unlike the display view, which can choose.
            Children.Add(CreateHint(false));
            Children.Add(CreateValidation());
            }
        }
    }
