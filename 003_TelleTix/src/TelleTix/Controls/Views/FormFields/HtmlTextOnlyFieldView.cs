/*
 * Displays the field's Label as read-only HTML text with a 10-unit side margin, taking font size,
 * color and horizontal alignment from the field rather than from shared styling.
 */
using TelleTix.Controls.Models.FormFields;
using System;
using Xamarin.Forms;
using TelleTix.Controls.Views;
using TelleTix.Pages;

namespace TelleTix.Controls.Views.FormFields
{
    public class HtmlTextOnlyFieldView : FieldViewBase
	{
		public HtmlTextOnlyFieldView()
		{
			var label = new MyHtmlLabel
			{
				AndroidLegacyMode = true, // fix Unknown Exception: Phase 'text' with chunkType '1' not allowed at ( 17 , 63 )
				AndroidListIndent = 0,
				Margin = new Thickness(10, 0, 10, 0),
				VerticalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.Center,
				FontFamily = GuiHelper.Styling.FontFamily
			};
			label.SetBinding(Label.TextProperty, nameof(HtmlTextOnlyField.Label));
			label.SetBinding(Label.FontSizeProperty, nameof(HtmlTextOnlyField.FontSize));
			label.SetBinding(Label.TextColorProperty, nameof(HtmlTextOnlyField.TextColor));
			label.SetBinding(Label.HorizontalTextAlignmentProperty, nameof(HtmlTextOnlyField.HorizontalTextAlignment));
			// Only the label is added, so this view has no hint or validation elements.
			Children.Add(label);
		}
	}
}
