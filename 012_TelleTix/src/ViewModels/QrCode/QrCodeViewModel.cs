using TelleTix.Core;
using TelleTix.Pages;
using ZXing;

namespace TelleTix.ViewModels.QrCode
{
    /// <summary>
    /// Shows a value as a code to be scanned by another device (a coupon, a sign-in token), with a
    /// comment under it. The screen is made full bright while shown so the code reads well, and
    /// the brightness goes back when it is left.
    /// </summary>
    [RegisterViewAttribite(typeof(Views.UserDevices.QrToken))]
    public class QrCodeViewModel : DataViewModelBase
    {
        private readonly IScreenBrightnessService _brightness;
        private string _value;
        private string _comment;
        private BarcodeFormat _format = BarcodeFormat.QR_CODE;

        public QrCodeViewModel(IScreenBrightnessService brightness)
        {
            _brightness = brightness;
            Title = Resx.SR.QrCode_Title;
        }

        public string Value
        {
            get => _value;
            set => SetProperty(ref _value, value);
        }

        public string Comment
        {
            get => _comment;
            set => SetProperty(ref _comment, value);
        }

        public BarcodeFormat Format
        {
            get => _format;
            set => SetProperty(ref _format, value);
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            if (_brightness.IsSupported)
                _brightness.Set(new Brightness(1));
        }

        public override void OnViewDisappearing()
        {
            if (_brightness.IsOverrideActive)
                _brightness.StopOverride();
            base.OnViewDisappearing();
        }
    }
}
