/*
 * Read-only text field with an image beside it, holding the image source and a command for the
 * view to run when loading the image fails. Both setters notify bindings.
 */
using Xamarin.Forms;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using System.Windows.Input;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(ImageReadonlyTextFieldView))]
    public class ImageReadonlyTextField : TextDisplayField
    {
        ICommand _imageLoadErrorCommand;
        public ICommand ImageLoadErrorCommand
        {
            get { return _imageLoadErrorCommand; }
            set { SetProperty(ref _imageLoadErrorCommand, value); }
        }

        ImageSource source;

        public ImageSource Source
        {
            get { return source; }
            set { SetProperty(ref source, value); }
        }
    }
}
