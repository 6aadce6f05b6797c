using System;
using System.Threading.Tasks;
using Resx;
using TelleTix.Core.Logging;
using Xamarin.Forms;

namespace TelleTix.ViewModels.QrCode
{
    /// <summary>
    /// What a scan page binds: the camera runs while IsScanning, codes are decoded while
    /// IsAnalyzing, the overlay shows TopText and BottomText, and each decoded code comes through
    /// OnScanCommand to HandleScannedText, one at a time.
    /// </summary>
    public abstract class ScanViewModelBase : DataViewModelBase
    {
        private bool _isAnalyzing = true;
        private bool _isScanning = true;
        private ZXing.Result _result;
        private string _topText = SR.QrCode_Top;
        private string _bottomText = SR.QrCode_Bottom;
        private string[] _textRegexes;
        private bool _handling;

        protected ScanViewModelBase()
        {
            Title = SR.QrCode_Title;
            OnScanCommand = new Command<ZXing.Result>(OnScan);
        }

        public Command<ZXing.Result> OnScanCommand { get; }

        public bool IsAnalyzing
        {
            get => _isAnalyzing;
            set => SetProperty(ref _isAnalyzing, value);
        }

        public bool IsScanning
        {
            get => _isScanning;
            set => SetProperty(ref _isScanning, value);
        }

        public ZXing.Result Result
        {
            get => _result;
            set => SetProperty(ref _result, value);
        }

        public string TopText
        {
            get => _topText;
            set => SetProperty(ref _topText, value);
        }

        public string BottomText
        {
            get => _bottomText;
            set => SetProperty(ref _bottomText, value);
        }

        /// <summary>
        /// Patterns a scanned text is also read by, besides the code formats (as purse numbers).
        /// </summary>
        public string[] TextRegexes
        {
            get => _textRegexes;
            set => SetProperty(ref _textRegexes, value);
        }

        private void OnScan(ZXing.Result result)
        {
            var text = result?.Text;
            // The camera keeps reporting the code in view; only the first report is handled.
            if (string.IsNullOrEmpty(text) || _handling || !IsAnalyzing)
                return;

            _handling = true;
            Device.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    await HandleScannedText(text).ConfigureAwait(true);
                }
                catch (Exception e)
                {
                    Logger.Exception(this, e);
                }
                finally
                {
                    _handling = false;
                }
            });
        }

        protected abstract Task HandleScannedText(string text);

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            IsScanning = true;
        }

        public override void OnViewDisappearing()
        {
            IsScanning = false;
            base.OnViewDisappearing();
        }
    }
}
