/*
 * Lays out a labelled text area from CreateTextArea that fills the parent's width, with an
 * optional validation image to its right and the hint and validation elements underneath.
 */
using App.Controls;
using TelleTix.Controls.Views;
using TelleTix.Converters;
using TelleTix.Models;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
	public class TextAreaFieldView : FieldViewBase
	{
		public TextAreaFieldView()
		{
			var label = CreateLabel();
			label.SetBinding(Label.TextProperty, "Label");
			Children.Add(label);

			HorizontalOptions = LayoutOptions.FillAndExpand;

			var grid = new CompressedGrid
			{
				RowSpacing = 0,
				ColumnSpacing = 0
			};

			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

			grid.Add(CreateTextArea(), 0, 0);

			// Without the image, the auto column stays empty and takes no width, leaving the whole
			// row to the text area.
			if (GuiHelper.Styling.UseFieldValidationImage)
			{
				var image = CreateValidationImage();
				image.Margin = new Thickness(5, 0, 0, 0);
				grid.Add(image, 1, 0);
			}

			Children.Add(grid);
			Children.Add(CreateHint());
			Children.Add(CreateValidation());
		}
	}
}
