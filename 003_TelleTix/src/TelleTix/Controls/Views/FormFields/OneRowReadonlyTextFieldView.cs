/*
 * Shows a read-only caption and value on a single row, followed by a hint. The caption is bound to
 * "Label" with a trailing colon and sits in the left column. The value is bound to "Value" and is
 * right-aligned in the right column. The parameterless constructor passes false for hintTappable,
 * which is forwarded to CreateHint.
 */
using App.Controls;
using App.Core.Controls;
using TelleTix;
using TelleTix.Controls;
using TelleTix.Controls.Views;
using static TelleTix.GuiHelper;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
    public class OneRowReadonlyTextFieldView : FieldViewBase
    {
        public OneRowReadonlyTextFieldView() : this(false) { }

        public OneRowReadonlyTextFieldView(bool hintTappable)
        {
            var label = new Label
            {
                FontSize = Styling.FormLabelFontSize,
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.WordWrap,
				FontFamily = Styling.FontFamily,
                TextColor = Colors.DetailsListItemTitleTextColor
            };

			// The string format turns a "Label" of "Total" into "Total:".
			label.SetBinding(Label.TextProperty, "Label", stringFormat:"{0}:");

			var label2 = new Label
			{
				FontSize = Styling.FormLabelFontSize,
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.WordWrap,
				HorizontalTextAlignment = TextAlignment.End,
				HorizontalOptions = LayoutOptions.End,
				FontFamily = Styling.FontFamilyLight,
                TextColor = Colors.DetailsListItemDetailTextColor
			};

			label2.SetBinding(Label.TextProperty, "Value");
			label2.SetBinding(Label.TextColorProperty, "TextColor");

			var grid = new CompressedGrid
			{
				Padding = new Thickness(0, 0, 0, 0),
			};

			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
			// Both columns are star-sized with weight 1, so the caption and value each get half
			// the row width and wrap within it instead of pushing each other out.
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

			grid.Add(label, 0, 0);
			grid.Add(label2, 1, 0);


			Children.Add(grid);
			Children.Add(CreateHint(hintTappable));
        }
    }
}
