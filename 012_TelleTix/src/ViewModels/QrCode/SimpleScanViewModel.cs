using System;
using System.Threading.Tasks;

namespace TelleTix.ViewModels.QrCode
{
    /// <summary>
    /// Scans one code for the screen that opened it (a card number, a sign-in QR): the text goes
    /// to Handle once the scanner has closed. Its page is chosen by OS level in ViewFactoryConfig.
    /// </summary>
    public class SimpleScanViewModel : ScanViewModelBase
    {
        public Action<string> Handle { get; set; }

        protected override async Task HandleScannedText(string text)
        {
            IsAnalyzing = false;
            IsScanning = false;
            await Navigation.RemoveAsync(this).ConfigureAwait(true);
            Handle?.Invoke(text);
        }
    }
}
