/*
 * Builds an inline captcha field: a caption, the captcha image, a numeric entry and validation
 * output. All of these are bound to the InlineCaptcha part. Tapping the image runs the part's
 * refresh command. Return in the entry runs its return command. A data trigger on the part's
 * IsFocused flag runs an extra action when the flag leaves false.
 */
namespace TelleTix.Controls.Views.FormFields
{
	using System.Windows.Input;

	using global::App.Core.Controls;

	using TelleTix.Controls.Models.FormFields;
	using static TelleTix.GuiHelper;

	using Xamarin.Forms;

	public class InlineCaptchaView : FieldViewBase
	{
		public InlineCaptchaView()
		{
			var label = CreateLabel();
			label.Text = Resx.SR.Captcha_InputNumberFromPicture;
			this.Children.Add(label);

			var img = new Image
			{
				Aspect = Aspect.AspectFit,
				Margin = new Thickness(5, 0, 5, 5),
				HeightRequest = 100
			};

			img.SetBinding(Image.SourceProperty, nameof(InlineCaptcha.Image));

			// The gesture recognizer carries the bound command, so the image itself acts as the
			// refresh button.
			var tap = new TapGestureRecognizer();
			tap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(InlineCaptcha.RefreshCommand));
			img.GestureRecognizers.Add(tap);
			this.Children.Add(img);

			var entryBox = new MyEntry
			{
				Keyboard = Keyboard.Numeric,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = Colors.InputBackgroundColor,
				PlaceholderColor = Colors.PlaceholderColor,
				TextColor = Colors.InputTextColor,
				ClearButtonVisibility = ClearButtonVisibility.WhileEditing,
				HeightRequest = Styling.FormInputHeight
			};

			entryBox.SetBinding(Entry.TextProperty, nameof(InlineCaptcha.Value));
			entryBox.SetBinding(IsEnabledProperty, nameof(InlineCaptcha.Enabled));
			entryBox.SetBinding(IsFocusedProperty, nameof(InlineCaptcha.IsFocused));
			entryBox.Placeholder = Resx.SR.Captcha_Placeholder;
			// The numeric keyboard and a five-character limit keep input within the entry's
			// length.
			entryBox.MaxLength = 5;
			entryBox.SetBinding(Entry.ReturnCommandProperty, nameof(InlineCaptcha.ReturnCommand));

			// ExitActions run when the condition stops holding, that is, when IsFocused changes
			// away from false.
			var exitTrigger = new DataTrigger(typeof(Entry))
			{
				Binding = new Binding(nameof(InlineCaptcha.IsFocused)),
				Value = false
			};

			exitTrigger.ExitActions.Add(new EntryFocusTriggerAction());

			entryBox.Triggers.Add(exitTrigger);

			var firstRowStack = new HorizontalStack(entryBox);

			// The validation icon sits beside the entry only when the styling enables it.
			if (Styling.UseFieldValidationImage)
			{
				firstRowStack.Add(CreateValidationImage());
			}

			this.Children.Add(firstRowStack);

			this.Children.Add(CreateValidation());
		}
	}
}
