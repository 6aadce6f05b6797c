/*
 * Shows an ImageCropper for the image at the given file path.
 */
namespace Stormlion.ImageCropper {
    using Xamarin.Forms;

    public interface IImageCropperWrapper {
        void ShowFromFile(ImageCropper imageCropper, string imageFile);
    }
}
