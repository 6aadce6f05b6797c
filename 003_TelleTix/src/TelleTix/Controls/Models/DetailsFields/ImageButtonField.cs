/*
 * A ButtonField that also carries an ImageSource in ImagePath; the full constructor passes text
 * and command to ButtonField and then sets the image.
 */
using Xamarin.Forms;

namespace TelleTix.Controls.Models.DetailsFields
{
    public class ImageButtonField : ButtonField
    {
        private ImageSource imagePath;

        public ImageButtonField()
        {

        }

        public ImageButtonField(ImageSource image, string text, System.Windows.Input.ICommand cmd) : base(text, cmd)
        {
            this.ImagePath = image;
        }

        public ImageSource ImagePath
        {
            get { return imagePath; }
            set { SetProperty(ref imagePath, value); }
        }
    }
}
