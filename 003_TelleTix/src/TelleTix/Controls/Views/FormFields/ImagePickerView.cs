/*
 * Shows an optional caption above a tappable image whose source, height and tap command come from
 * an ImagePicker field, followed by the hint and validation elements.
 */
using TelleTix.Controls.Models.FormFields;
using Xamarin.Forms;
using TelleTix.Controls.Views;
using TelleTix.Converters;

namespace TelleTix.Controls.Views.FormFields
{
	public class ImagePickerView : FieldViewBase
	{
		public ImagePickerView()
		{
			var label = CreateLabel();
			label.SetBinding(Label.TextProperty, "Label");
			// Visibility follows the same Label value, passed through NotEmptyConverter.
			label.SetBinding(VisualElement.IsVisibleProperty, "Label", converter: InstancedValueConverter<NotEmptyConverter>.Instance);
			Children.Add(label);

			// AspectFit scales the image to fit the bound height without cropping, keeping its
			// proportions.
			var imageRoot = new Image { Aspect = Aspect.AspectFit };

			var trigger = new DataTrigger(typeof(View)){
				Binding = new Binding("IsFocused"),
				Value = false,
			};

			trigger.ExitActions.Add(new ViewFocusTriggerAction());
			imageRoot.Triggers.Add(trigger);
			imageRoot.SetBinding(Image.SourceProperty, nameof(ImagePicker.Image));
    
			imageRoot.SetBinding(VisualElement.HeightRequestProperty, nameof(ImagePicker.Height));

			var tapGestureRecognizer = new TapGestureRecognizer();
			tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, nameof(ImagePicker.TapCommand));
			imageRoot.GestureRecognizers.Add(tapGestureRecognizer);
			Children.Add(imageRoot);

			Children.Add(CreateHint());
			Children.Add(CreateValidation());
		}
	}
}
