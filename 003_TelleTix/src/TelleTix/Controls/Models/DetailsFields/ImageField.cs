/*
 * Models detail rows that carry images. ImageField shows one image with an optional fallback image
 * and its own tap command. TwoImageField shows a pair of images, and OneImageField is an
 * ImageField built from a source alone. The label, value and copy and share switches are passed on
 * to DetailsField, so menu actions and icon flags behave as they do in text rows; with the default
 * arguments, no menu items are added.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace TelleTix.Controls.Models.DetailsFields
{
    public class OneImageField : ImageField
    {
        public OneImageField(ImageSource src)
            : base(src)
        {

        }
    }

    public class ImageField : DetailsField
    {
        public ImageField(ImageSource src, string label = null, FormattedString value = null, bool isCopyable = false, bool isShareable = false)
            : base(label, value, isCopyable, isShareable)
        {
            ImagePath = src;
        }

        /// <summary>
        /// Has no change notification, so bindings do not see a change made after the view has
        /// bound.
        /// </summary>
        public bool WrapImage { get; set; }

        ImageSource imagePath;

        public ImageSource ImagePath
        {
            get { return imagePath; }
            set { SetProperty(ref imagePath, value, "ImagePath"); }
        }

        ImageSource _fallbackImagePath;
        public ImageSource FallbackImagePath
        {
            get { return _fallbackImagePath; }
            set { SetProperty(ref _fallbackImagePath, value, "FallbackImagePath"); }
        }

        ICommand _imageNavigateCommand;
        /// <summary>
        /// Kept separate from NavigateCommand, so tapping the image and tapping the row can do
        /// different things; setting this command does not add the Tabbaple flag.
        /// </summary>
        public ICommand ImageNavigateCommand
        {
            get { return _imageNavigateCommand; }
            set { SetProperty(ref _imageNavigateCommand, value, "ImageNavigateCommand"); }
        }
    }

    public class TwoImageField : DetailsField
    {
        public TwoImageField(ImageSource src1, ImageSource src2, string label = null, FormattedString value = null, bool isCopyable = false, bool isShareable = false)
            : base(label, value, isCopyable, isShareable)
        {
            ImagePath1 = src1;
            ImagePath2 = src2;
        }

        public bool WrapImage { get; set; }
        ImageSource imagePath;

        /// <summary>
        /// The backing field named imagePath holds the first image, while notifications use the
        /// name ImagePath1, so bindings must use that name.
        /// </summary>
        public ImageSource ImagePath1
        {
            get { return imagePath; }
            set { SetProperty(ref imagePath, value, "ImagePath1"); }
        }

        ImageSource imagePath2;

        public ImageSource ImagePath2
        {
            get { return imagePath2; }
            set { SetProperty(ref imagePath2, value, "ImagePath2"); }
        }

        ImageSource _fallbackImagePath;
        public ImageSource FallbackImagePath
        {
            get { return _fallbackImagePath; }
            set { SetProperty(ref _fallbackImagePath, value, "FallbackImagePath"); }
        }

    }
}
