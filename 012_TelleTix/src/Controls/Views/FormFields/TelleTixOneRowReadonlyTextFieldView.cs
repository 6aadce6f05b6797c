/*
 * Read-only form row that shows a field's label and value side by side in two equal-width columns,
 * with a hint below. The label, the value and the value colour are bound to the Label, Value and
 * TextColor properties of the binding context.
 */
using App.Controls;
using TelleTix.Core.Api;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public class TelleTixOneRowReadonlyTextFieldView : FieldViewBase
    {
        /// <summary>
        /// The parameterless form builds the view with a non-tappable hint.
        /// </summary>
        public TelleTixOneRowReadonlyTextFieldView()
            : this(false)
        {
        }

        public TelleTixOneRowReadonlyTextFieldView(bool hintTappable)
            : base()
        {
            var cg = new CompressedGrid
            {
                Padding = new Thickness(0, 0, 0, 0),
            };
            // A single auto-height row lets the wrapping labels set the row's height.
            cg.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });
            cg.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Star),
            });
            cg.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Star),
            });

            var label = new Label
            {
                FontSize = GuiHelper.Styling.FormLabelFontSize,
                TextColor = GuiHelper.Colors.DetailsListItemTitleTextColor,
                LineBreakMode = LineBreakMode.WordWrap,
                FontFamily = GuiHelper.Styling.FontFamily,
                VerticalOptions = LayoutOptions.Center,
            };
            // Appends a colon to the bound label, so "Status" becomes "Status:".
            label.SetBinding(Label.TextProperty, "Label", stringFormat: "{0}:");

            var text = new Label
            {
                FontSize = GuiHelper.Styling.FormLabelFontSize,
                LineBreakMode = LineBreakMode.WordWrap,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.End,
                HorizontalOptions = LayoutOptions.End,
                FontFamily = TelleTixFonts.FontFamilyBold,
                TextColor = GuiHelper.Colors.DetailsListItemDetailTextColor,
            };
            text.SetBinding(Label.TextProperty, "Value");
            // Binding TextColor replaces the detail text colour set above once the binding
            // supplies a value.
            text.SetBinding(Label.TextColorProperty, "TextColor");

            cg.Add(label, 0, 0);
            cg.Add(text, 1, 0);
            Children.Add(cg);
            // The hint comes from the base class's CreateHint and is added after the grid, with
            // the tappable flag passed through.
            Children.Add(CreateHint(hintTappable, true));
        }
    }
}
