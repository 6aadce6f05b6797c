/*
 * Lets the user pick or take a photo and holds the result as raw bytes, exposed to the form as a
 * Base64 string. TapCommand drives the flow: it picks library or camera from what IMedia reports,
 * asks the user when both are possible, then loads the chosen photo into Image for display and
 * into Bytes for the value. Value converts Bytes to and from Base64 on every access.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using Plugin.Media.Abstractions;
using TelleTix.Controls.Views.FormFields;
using TelleTix.Core;
using TelleTix.Core.Attributes;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Ioc;
using TelleTix.Extensions;
using static TelleTix.GuiHelper;
using Xamarin.Forms;
using SR = Resx.SR;

namespace TelleTix.Controls.Models.FormFields
{
    [InputViewTypeAttribite(typeof(ImagePickerView))]
    public class ImagePicker : StringFormInputField
    {
        private IMedia _media;
        private ImageSource image;
        private int height;

        public Guid ConfirmationId { get; set; }

        public ICommand TapCommand { get; set; }

        public CameraDevice DefaultCamera { get; set; }

        /// <summary>
        /// Longest edge in pixels, passed as MaxWidthHeight to both the pick and the take options
        /// together with PhotoSize.MaxWidthHeight.
        /// </summary>
        public int MaxSize { get; set; } = 2048;

        public ImagePicker(IMedia media)
        {
            Height = 100;

            _media = media;

            // Marks the field valid from the start, before any image is chosen.
            IsValid = true;

            TapCommand = new ApiCallCommand(async () =>
            {
                if (Enabled == false)
                {
                    return;
                }

                // Falls back to the IoC container when the constructor received null, resolving
                // once and keeping the result for later taps.
                if (_media == null)
                {
                    _media = Resolver.Resolve<IMedia>();
                }

                

                var availableOptions = _media.IsCameraAvailable && _media.IsTakePhotoSupported;

                string selectMode;

                // With both sources available the user chooses from an action sheet; with only the
                // camera it is used without asking, and in every other case Pick is chosen.
                if (_media.IsPickPhotoSupported && availableOptions)
                {
                    var modeOptions = new[]
                    {
                    SR.ImagePicker_SelectMode_Pick,
                    SR.ImagePicker_SelectMode_Take,
                };

                    selectMode = await UserDialogsHelper.ActionSheet(SR.ImagePicker_SelectMode, SR.Alert_Confirm_Cancel, modeOptions);

                }
                else if (availableOptions)
                {
                    selectMode = SR.ImagePicker_SelectMode_Take;
                }
                else
                {
                    selectMode = SR.ImagePicker_SelectMode_Pick;
                }


                MediaFile data;

                // selectMode is compared with the two localized option strings, so any other
                // action sheet answer reaches the final else and ends the tap.
                if (selectMode == SR.ImagePicker_SelectMode_Pick)
                {
                    data = await _media.PickPhoto(new PickMediaOptions
                    {
                        ModalPresentationStyle = MediaPickerModalPresentationStyle.FullScreen,
                        CompressionQuality = 92,
                        MaxWidthHeight = MaxSize,
                        PhotoSize = PhotoSize.MaxWidthHeight
                    });
                }
                else if (selectMode == SR.ImagePicker_SelectMode_Take)
                {
                    data = await _media.TakePhoto(new StoreCameraMediaOptions()
                    {
                        DefaultCamera = this.DefaultCamera,
                        CompressionQuality = 92,
                        MaxWidthHeight = MaxSize,
                        RotateImage = true,
                        PhotoSize = PhotoSize.MaxWidthHeight,
                    });
                }
                else
                {
                    return;
                }

                // A null MediaFile leaves the previous Image, Bytes and FileName unchanged.
                if (data == null)
                {
                    return;
                }

                if (!string.IsNullOrEmpty(data.Path))
                {
                    this.FileName = System.IO.Path.GetFileName(data.Path);
                }

                // The display source opens a fresh rotated stream from data on each load and
                // rewinds it, apart from the stream disposed below.
                Image = ImageSource.FromStream(() =>
                {
                    var s = data.GetStreamWithImageRotatedForExternalStorage();
                    s.Seek(0, SeekOrigin.Begin);
                    return s;
                });

                // Copies the rotated image into memory so Bytes holds the whole file; Value is
                // then announced by hand because Bytes is a plain auto-property.
                using (var stream = data.GetStreamWithImageRotatedForExternalStorage())
                {
                    stream.Seek(0, SeekOrigin.Begin);

                    using (MemoryStream memoryStream = new MemoryStream())
                    {
                        stream.CopyTo(memoryStream);

                        Bytes = memoryStream.ToArray();
                        NotifyPropertyChanged(nameof(Value));
                    }
                }
            });

            // Until a photo is chosen the field shows the Add icon.
            Image = CommonImageHelper.Icons.Add;
        }

        public byte[] Bytes { get; set; }

        public ImageSource Image
        {
            get { return image; }
            set { SetProperty(ref image, value); }
        }

        public int Height
        {
            get { return height; }
            set { SetProperty(ref height, value); }
        }

        public string FileName { get; set; }

        /// <summary>
        /// Example: Bytes {1, 2, 3} reads as "AQID"; setting null clears Bytes, and a string that
        /// is not valid Base64 makes Convert.FromBase64String throw.
        /// </summary>
        public override string Value
        {
            get
            {
                return Bytes != null ? Convert.ToBase64String(Bytes) : null;
            }
            set
            {
                Bytes = value == null ? null : Convert.FromBase64String(value);
                NotifyPropertyChanged(nameof(Value));
            }
        }

        public Task Init()
        {
            return Task.CompletedTask;
        }
    }
}
