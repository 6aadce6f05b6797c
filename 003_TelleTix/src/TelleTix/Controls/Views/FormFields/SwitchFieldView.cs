/*
 * Builds a three-column row holding an optional image, a label with its hint beneath it, and a
 * toggle switch, all bound to a SwitchField. Unlike most field views here, the hint sits beside
 * the switch inside the middle column, and no validation element is added.
 */
using TelleTix.Controls.Models.FormFields;
using App.Controls;
using App.Core.Controls;
using TelleTix.Cells;
using TelleTix.Controls.Views;
using TelleTix.Converters;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
	public class SwitchFieldView : FieldViewBase
	{
		public SwitchFieldView()
		{
			var img = new TextFieldImage(GuiHelper.Styling.ListItemImageSize, nameof(SwitchField.Image), nameof(SwitchField.ImageLoadErrorCommand));
			// Visibility follows Image through NotNullConverter; when the image is hidden, its
			// auto column collapses and ColumnSpacing 0 leaves no gap before the label.
			img.SetBinding(VisualElement.IsVisibleProperty, nameof(SwitchField.Image), converter: InstancedValueConverter<NotNullConverter>.Instance);

			var labelFormPresenter = CreateLabel();
			labelFormPresenter.VerticalTextAlignment = TextAlignment.Center;
			labelFormPresenter.VerticalOptions = LayoutOptions.Center;
			labelFormPresenter.SetBinding(Label.TextProperty, nameof(SwitchField.Label));

			var labelHintPresenter = new VerticalStack(labelFormPresenter, CreateHint())
			{
				VerticalOptions = LayoutOptions.Center,
			};

			var switchControl = new Switch();
			switchControl.OnColor = GuiHelper.Colors.Accent;
			switchControl.SetBinding(Switch.IsToggledProperty, nameof(SwitchField.Value));
			switchControl.SetBinding(VisualElement.IsEnabledProperty, nameof(SwitchField.Enabled));
			switchControl.VerticalOptions = LayoutOptions.Center;

			var grid = new CompressedGrid { ColumnSpacing = 0 };
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
			// The star column gives the label and hint all the width that the image and switch
			// columns leave.
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
			grid.Add(img, 0, 0);
			grid.Add(labelHintPresenter, 1, 0);
			grid.Add(switchControl, 2, 0);

			Children.Add(grid);
		}
	}
}
