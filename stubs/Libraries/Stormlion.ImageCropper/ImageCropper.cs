// Stand-in for Stormlion.ImageCropper (a fork: Success hands on the cropped picture as a stream;
// the interface IImageCropperWrapper stands in-tree in 002/src/Stormlion and is compiled here):
// the cropper's settings and callbacks. The cropping screen is the platform's, registered with
// DependencyService as IImageCropperWrapper; a host without one hands back the whole picture.
using System;
using System.IO;
using Xamarin.Forms;

namespace Stormlion.ImageCropper
{
    public class ImageCropper
    {
        public enum CropShapeType
        {
            Rectangle,
            Oval
        }

        public enum ResultErrorType
        {
            Error,
            CroppingCancelled
        }

        public string PageTitle { get; set; }

        public int AspectRatioX { get; set; }

        public int AspectRatioY { get; set; }

        public CropShapeType CropShape { get; set; } = CropShapeType.Rectangle;

        public string SelectSourceTitle { get; set; }

        public string TakePhotoTitle { get; set; }

        public string PhotoLibraryTitle { get; set; }

        public string CropButtonTitle { get; set; }

        public string CancelButtonTitle { get; set; }

        /// <summary>Gets the cropped picture.</summary>
        public Action<MemoryStream> Success { get; set; }

        /// <summary>Told why no picture came (the name is the library's).</summary>
        public Action<ResultErrorType> Faiure { get; set; }

        /// <summary>Opens the cropping screen on the picture file; a host without one hands back the whole picture.</summary>
        public void Show(Page page, string imageFile = null)
        {
            var wrapper = DependencyService.Get<IImageCropperWrapper>();
            if (imageFile == null)
                Faiure?.Invoke(ResultErrorType.Error);
            else if (wrapper == null)
                Success?.Invoke(new MemoryStream(File.ReadAllBytes(imageFile)));
            else
                wrapper.ShowFromFile(this, imageFile);
        }
    }
}
