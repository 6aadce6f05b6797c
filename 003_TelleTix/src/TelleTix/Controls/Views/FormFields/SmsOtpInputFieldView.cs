/*
 * Lays out a labelled one-time-code entry bound to an SmsOtpInputField, with an optional
 * validation image to its right and the hint and validation elements below. The entry is built by
 * CreateSmsOtpInput and wrapped by WrapCornerFrame before it goes into the grid's star column.
 */
using TelleTix.Controls.Models.FormFields;
using Xamarin.Forms;
using TelleTix.Controls.Views;
using TelleTix.Converters;
using static TelleTix.GuiHelper;
using App.Controls;

namespace TelleTix.Controls.Views.FormFields
{
	public class SmsOtpInputFieldView : FieldViewBase
	{
		public SmsOtpInputFieldView()
		{
			var label = CreateLabel();
			label.SetBinding(Label.TextProperty, "Label");
			Children.Add(label);

			var grid = new CompressedGrid
			{
				RowSpacing = 0,
				ColumnSpacing = 0
			};

			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			// The auto column holds nothing unless the validation image is added, so it then takes
			// no width and the entry spans the row.
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

			grid.Add(WrapCornerFrame(CreateSmsOtpInput()), 0, 0);

			if (Styling.UseFieldValidationImage)
			{
				var image = CreateValidationImage();
				// The left margin keeps a 5-unit gap between the entry's frame and the image.
				image.Margin = new Thickness(5, 0, 0, 0);
				grid.Add(image, 1, 0);
			}

			Children.Add(grid);
			Children.Add(CreateHint());
			Children.Add(CreateValidation());
		}

		/// <summary>
		/// The Text binding path defaults to the field's Value but can be pointed at another
		/// property; every other binding is fixed to SmsOtpInputField member names.
		/// </summary>
		protected static Entry CreateSmsOtpInput(string valueBinding = nameof(SmsOtpInputField.Value))
		{
            // The return type is Entry although an OtpEntry is built, so callers see only the base
            // type's members.
            var entry = new OtpEntry
            {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				ClearButtonVisibility = ClearButtonVisibility.WhileEditing,
				BackgroundColor = Colors.InputBackgroundColor,
				HeightRequest = Styling.FormInputHeight,
			};
			entry.SetBinding(Entry.TextProperty, valueBinding);
			entry.SetBinding(VisualElement.IsEnabledProperty, nameof(SmsOtpInputField.Enabled));
			entry.SetBinding(Entry.IsPasswordProperty, nameof(SmsOtpInputField.IsPassword));
			entry.SetBinding(InputView.KeyboardProperty, nameof(SmsOtpInputField.KeyboardType));
			entry.SetBinding(Entry.PlaceholderProperty, nameof(SmsOtpInputField.Placeholder));
			entry.SetBinding(VisualElement.IsFocusedProperty, nameof(SmsOtpInputField.IsFocused));
			entry.SetBinding(Entry.HorizontalTextAlignmentProperty, nameof(SmsOtpInputField.HorizontalTextAlignment));
			// MaxLength from the field caps how many characters the entry accepts.
			entry.SetBinding(InputView.MaxLengthProperty, nameof(SmsOtpInputField.MaxLength));

			// Text and placeholder colors both derive from IsValid, each through its own
			// converter, so one validity change recolors both.
			entry.SetBinding(Entry.TextColorProperty,
				new Binding(nameof(SmsOtpInputField.IsValid), converter: InstancedValueConverter<ValidationTextColorConverter>.Instance));
			entry.SetBinding(Entry.PlaceholderColorProperty,
				new Binding(nameof(SmsOtpInputField.IsValid), converter: InstancedValueConverter<PlaceholderValidationTextColorConverter>.Instance));

			var focusTrigger = new DataTrigger(typeof(Entry))
			{
				Binding = new Binding(nameof(VisualElement.IsFocused)),
				Value = false,
			};

			// Workaround to make Entry fire TextChanged when focus is lost
			// See https://github.com/xamarin/Xamarin.Forms/issues/1864
			focusTrigger.ExitActions.Add(new EntryFocusTriggerAction());
			entry.Triggers.Add(focusTrigger);

			entry.SetBinding(Entry.ReturnCommandProperty, nameof(SmsOtpInputField.ReturnCommand));

			return entry;
		}
	}
}
