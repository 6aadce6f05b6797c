using TelleTix.Controls.Models.FormFields;
using TelleTix.Converters;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields
{
	/// <summary>
	/// An image picker shown as a button with the field's caption; the picked image shows under
	/// it, and a tap on either runs the field's TapCommand.
	/// </summary>
	public class ButtonImagePickerView : FieldViewBase
	{
		public ButtonImagePickerView()
		{
			var label = CreateLabel();
			label.SetBinding(Label.TextProperty, nameof(ImagePicker.Label));
			label.SetBinding(IsVisibleProperty, nameof(ImagePicker.Label), converter: InstancedValueConverter<NotEmptyConverter>.Instance);
			Children.Add(label);

			var button = new FormButton();
			button.SetBinding(Button.TextProperty, nameof(ButtonImagePicker.ButtonText));
			button.SetBinding(Button.CommandProperty, nameof(ImagePicker.TapCommand));
			button.SetBinding(IsEnabledProperty, nameof(ImagePicker.Enabled));
			Children.Add(button);

			var image = new Image { Aspect = Aspect.AspectFit };
			image.SetBinding(Image.SourceProperty, nameof(ImagePicker.Image));
			image.SetBinding(HeightRequestProperty, nameof(ImagePicker.Height));
			image.SetBinding(IsVisibleProperty, nameof(ImagePicker.Image), converter: InstancedValueConverter<NotNullConverter>.Instance);
			var tap = new TapGestureRecognizer();
			tap.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ImagePicker.TapCommand));
			image.GestureRecognizers.Add(tap);
			Children.Add(image);

			Children.Add(CreateHint());
			Children.Add(CreateValidation());
		}
	}
}
