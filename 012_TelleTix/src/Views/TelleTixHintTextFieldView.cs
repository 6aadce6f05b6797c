using App.Controls;
using App.Core;
using App.Core.Controls;
using TelleTix.Controls;
using TelleTix.Core.Theming;
using TelleTix.Controls.Views;
using TelleTix.Pages;
using Xamarin.Forms;
using Xamarin.CommunityToolkit.Markup;
using TelleTix.ViewModels.QrCode;
using TelleTix.Cells;
using BarcodeScanner.Mobile.Core;
using TelleTix.Views.QrCode;
using static TelleTix.GuiHelper;
using TextFieldCell = TelleTix.Controls.Models.FormFields.HintTextField;
using ICanAddChildren = Xamarin.Forms.Layout<Xamarin.Forms.View>;

namespace TelleTix.Views
    {
    /// <summary>
    /// A text input with a round hint button beside it, then the hint text and validation message
    /// under the row.
    /// </summary>
    public class TelleTixHintTextFieldView : FieldViewBase
        {
        public TelleTixHintTextFieldView()
            : base()
            {
            var label = CreateLabel().Bind(Label.TextProperty, nameof(TextFieldCell.Label));
            ((ICanAddChildren)this).Children.Add(label);

            // Enabled and visibility come from the cell, so the button can be hidden or disabled
            // without rebuilding the row.
            var hintButton = new TelleTixHintImageButton
                {
                    Margin = LeftSpacing,
                }
                 .Bind(IsEnabledProperty, nameof(TextFieldCell.Enabled))
                 .Bind(IsVisibleProperty, nameof(TextFieldCell.HintVisible))
                 .Bind(RoundBtn.SourceProperty, nameof(TextFieldCell.ButtonImage))
                 .Bind(TappableRoundBtn.CommandProperty, nameof(TextFieldCell.ButtonCommand));

            var grid = new HorizontalStack(CreateTextInput(nameof(TextFieldCell.Value)), hintButton);

            // The validation image is only appended when styling asks for it, so it always comes
            // after the hint button.
            if (Styling.UseFieldValidationImage)
                {
                grid.Add(CreateValidationImage());
                }
            ((ICanAddChildren)this).Children.Add(grid);

            ((ICanAddChildren)this).Children.Add(CreateHint(false));
            ((ICanAddChildren)this).Children.Add(CreateValidation());
            }
        }
    }
