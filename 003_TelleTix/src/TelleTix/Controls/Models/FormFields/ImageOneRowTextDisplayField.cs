/*
 * Read-only text row that adds a details string and a second, right-hand image with its own tap
 * command to the left image and text of ImageReadonlyTextField. Every setter notifies through
 * SetProperty.
 */
using Xamarin.Forms;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core.Attributes;
using System.Windows.Input;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(ImageOneRowTextDisplayFieldView))]
    public class ImageOneRowTextDisplayField : ImageReadonlyTextField
    {
        string details;
        ImageSource _riSource;
        ICommand _rightImageTap;

        public string Details
        {
            get { return details; }
            set { SetProperty(ref details, value); }
        }

        public ImageSource RightImageSource
        {
            get { return _riSource; }
            set { SetProperty(ref _riSource, value); }
        }

        public ICommand RightImageTap
        {
            get { return _rightImageTap; }
            set { SetProperty(ref _rightImageTap, value); }
        }
    }
}
