/*
 * Circular button made from a Frame that clips an inner centred image. The bindable Source
 * property is forwarded to that image whenever it changes.
 */
using Xamarin.Forms;

namespace TelleTix.Pages
{
    public class RoundBtn : Frame
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(RoundBtn),
                null, BindingMode.OneWay);

        private readonly Image _img;

        public RoundBtn(double btnSize, double imgSize, ImageSource imgSource = null)
        {
            IsClippedToBounds = true;
            Padding = 0;
            // A corner radius of half the side on a square frame gives a circle: btnSize 48 gives
            // width and height 48 and radius 24, and IsClippedToBounds trims the image to that
            // circle.
            CornerRadius = (float) btnSize / 2; // circle shaped
            HasShadow = false;

            WidthRequest = btnSize;
            HeightRequest = btnSize;

            // The constructor's imgSource goes to the image only, so the Source property stays
            // null until it is assigned.
            _img = new MyImage
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.Center,
                WidthRequest = imgSize,
                HeightRequest = imgSize,
                Source = imgSource
            };

            Content = _img;
        }

        public Color BtnBackgroundColor
        {
            get => BackgroundColor;
            set => BackgroundColor = value;
        }

        public ImageSource Source
        {
            get => (ImageSource) GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == SourceProperty.PropertyName)
            {
                _img.Source = Source;
            }
        }
    }
}
