/*
 * Readonly field view that shows an aspect-fit image from the model's Source below a label that is
 * hidden when empty. Tapping the image runs the model's ImageTapCommand.
 */
using App.Controls;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Core;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields {
    public class ImageDisplayFieldView : ReadonlyFieldView {
        public ImageDisplayFieldView() {

            Label.SetBinding(IsVisibleProperty, new Binding(nameof(Label), converter: InstancedValueConverter<NotEmptyConverter>.Instance));
            var image = new Image {
                Aspect = Aspect.AspectFit
             };
            image.SetBinding(Image.SourceProperty, nameof(Models.FormFields.ImageDisplayField.Source));
            // The image's height request is bound to a source property named Height, so the model
            // decides how tall the image is.
            image.SetBinding(HeightRequestProperty,nameof(Height));
            var imageTapGestureRecognizer = new TapGestureRecognizer();
            imageTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, nameof(Models.FormFields.ImageDisplayField.ImageTapCommand));
            image.GestureRecognizers.Add(imageTapGestureRecognizer);
            Children.Add(image);
        }
    }
}
