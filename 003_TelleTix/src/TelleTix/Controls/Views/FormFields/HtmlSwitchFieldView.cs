/*
 * Shows an HTML-formatted label beside a toggle switch, both bound to an HtmlSwitchField, with the
 * hint and validation elements stacked underneath. The label sits in a star column that takes
 * whatever width the auto-sized switch column leaves.
 */
using TelleTix.Controls.Models.FormFields;
using App.Controls;
using LabelHtml.Forms.Plugin.Abstractions;
using TelleTix.Controls;
using TelleTix.Controls.Views;
using TelleTix.Converters;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
	public class HtmlSwitchFieldView : FieldViewBase
	{
		public HtmlSwitchFieldView()
		{
			var labelFormPresenter = new HtmlLabel
			{
				AndroidListIndent = 0,
				FontSize = GuiHelper.Styling.FormLabelFontSize,
				VerticalTextAlignment = TextAlignment.Center,
				VerticalOptions = LayoutOptions.Center,
				TextColor = GuiHelper.Colors.FormLabelFontColor,
				FontFamily = GuiHelper.Styling.FontFamily
			};
			labelFormPresenter.SetBinding(Label.TextProperty, nameof(HtmlSwitchField.Label));

			var switchControl = new Switch();
			// With no source set, the trigger's binding reads IsFocused from the binding context,
			// and its exit actions run when that value stops equalling false.
			var focusTrigger = new DataTrigger(typeof(View))
			{
				Binding = new Binding(nameof(VisualElement.IsFocused)),
				Value = false,
			};

			focusTrigger.ExitActions.Add(new ViewFocusTriggerAction());
			switchControl.Triggers.Add(focusTrigger);
			switchControl.OnColor = GuiHelper.Colors.Accent;
			// IsToggled binds two-way by default, so toggling the switch writes back to Value.
			switchControl.SetBinding(Switch.IsToggledProperty, nameof(HtmlSwitchField.Value));
			switchControl.SetBinding(VisualElement.IsEnabledProperty, nameof(HtmlSwitchField.Enabled));
			switchControl.VerticalOptions = LayoutOptions.Center;

			var grid = new CompressedGrid();
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
			grid.Add(labelFormPresenter, 0, 0);
			grid.Add(switchControl, 1, 0);
			Children.Add(grid);

			Children.Add(CreateHint());
			Children.Add(CreateValidation());
		}
	}
}
