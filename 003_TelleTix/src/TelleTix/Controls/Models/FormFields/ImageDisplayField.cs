/*
 * Display-only image field holding the image source, a tap command and a height for the view to
 * bind. Each setter raises a change notification through SetProperty, so replacing the image or
 * the handler after binding reaches the view.
 */
using Xamarin.Forms;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using System.Windows.Input;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(ImageDisplayFieldView))]
    public class ImageDisplayField : FormFieldPart
    {
        ImageSource _source;
        public ImageSource Source
        {
            get { return _source; }
            set { SetProperty(ref _source, value); }
        }

        ICommand _imageTapCommand;
        public ICommand ImageTapCommand
        {
            get { return _imageTapCommand; }
            set { SetProperty(ref _imageTapCommand, value); }
        }

        double _height;
        public double Height
        {
            get { return _height; }
            set { SetProperty(ref _height, value); }
        }
    }
}
