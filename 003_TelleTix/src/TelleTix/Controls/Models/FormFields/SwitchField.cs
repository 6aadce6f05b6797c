/*
 * A boolean form field, tagged with SwitchFieldView, that adds an Image and an
 * ImageLoadErrorCommand, both stored through SetProperty; nothing here assigns either, so both
 * stay null until callers set them.
 */
using System.Windows.Input;
using App.Core;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core;
using TelleTix.Core.Attributes;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(SwitchFieldView))]
    public class SwitchField : FormInputField<bool>
    {
        private ICommand _imageLoadErrorCommand;

        public ICommand ImageLoadErrorCommand
        {
            get { return _imageLoadErrorCommand; }
            set { SetProperty(ref _imageLoadErrorCommand, value); }
        }

        private ImageSource source;

        public ImageSource Image
        {
            get { return source; }
            set { this.SetProperty(ref source, value); }
        }
    }
}
