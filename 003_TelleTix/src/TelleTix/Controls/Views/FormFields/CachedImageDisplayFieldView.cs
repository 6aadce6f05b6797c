/*
 * Displays a cached image under a label that hides itself when its text is empty, and taps on the
 * image run the model's RefreshCommand. One handler listens to size changes of both the image and
 * the view. The first time the image has a positive size, the handler records width divided by
 * height as the aspect ratio and reuses it afterwards. It then sizes the image to fill the usable
 * width, with height capped at 300.
 */
using System;
using FFImageLoading.Forms;
using TelleTix.Controls;
using TelleTix.Converters;
using TelleTix.Core;
using TelleTix.Extensions;
using Xamarin.Forms;

namespace TelleTix.Controls.Views.FormFields {
    public class CachedImageDisplayFieldView : ReadonlyFieldView {
        private readonly MyCachedImage _image;
        /// <summary>
        /// -1 marks the ratio as not yet measured; a real width/height ratio is always positive.
        /// </summary>
        private const double DefaultImgRatio = -1;
        private double _imgRatio = DefaultImgRatio;

        public CachedImageDisplayFieldView() {

            Label.SetBinding(IsVisibleProperty, new Binding(nameof(Label), converter: InstancedValueConverter<NotEmptyConverter>.Instance));
            _image = new MyCachedImage { Aspect = Aspect.AspectFit, HorizontalOptions = LayoutOptions.Center };
            _image.SetBinding(MyCachedImage.SourceProperty, nameof(Models.FormFields.CachedImageDisplayField.Source));
            _image.SetBinding(MarginProperty,nameof(Margin));
            _image.SizeChanged += CachedImageDisplayFieldView_SizeChanged;
            SizeChanged += CachedImageDisplayFieldView_SizeChanged;

            var imageTapGestureRecognizer = new TapGestureRecognizer();
            imageTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, nameof(Models.FormFields.CachedImageDisplayField.RefreshCommand));
            _image.GestureRecognizers.Add(imageTapGestureRecognizer);

            Children.Add(_image);
        }

        private void CachedImageDisplayFieldView_SizeChanged(object sender, EventArgs e) {
            try {
                if (_image==null) {
                    return;
                }
                // This waits until the image has been laid out, and it also keeps the ratio from
                // dividing by a zero height.
                if (_image.Height <= 0 || _image.Width <= 0) {
                    return;
                }
                if (_imgRatio==DefaultImgRatio) {
                    _imgRatio=_image.Width / _image.Height;
                }
                var width = Width - _image.Margin.Left - _image.Margin.Right;
                var calculatedHeight = width / _imgRatio;
                var calculatedWidth = width;
                // Example: with a ratio of 2 and a usable width of 800, the height is 400. That is
                // over the cap, so the height becomes 300 and the width 600.
                if (calculatedHeight>300) {
                    calculatedHeight=300;
                    calculatedWidth=calculatedHeight*_imgRatio;
                }

                _image.HeightRequest = calculatedHeight;
                _image.WidthRequest = calculatedWidth;
            }
            catch (Exception ) {
                //Do nothing
            }
        }
    }
}
