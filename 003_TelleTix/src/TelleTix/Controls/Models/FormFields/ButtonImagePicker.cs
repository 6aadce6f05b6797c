/*
 * An ImagePicker variant, tagged with ButtonImagePickerView as its view type, that adds a
 * ButtonText property; the IMedia it is built with goes straight to the ImagePicker constructor.
 */
using Plugin.Media.Abstractions;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(ButtonImagePickerView))]
    public class ButtonImagePicker : ImagePicker
    {
        private string _buttonText;

        public ButtonImagePicker(IMedia media) : base(media)
        {
        }

        public string ButtonText
        {
            get { return _buttonText; }
            set { SetProperty(ref _buttonText, value); }
        }
    }
}
