/*
 * Builds a barcode-scanning page in which a ZXing scanner view fills a grid and an overlay is
 * drawn above it, both taking their state and texts from bindings. Scan results go to the bound
 * OnScanCommand, and the overlay's flash button toggles the scanner's torch.
 */
using System.Collections.Generic;
using ZXing;
using ZXing.Mobile;
using ZXing.Net.Mobile.Forms;
using Xamarin.Forms;
using App.Controls;
using TelleTix.Controls;
using static TelleTix.GuiHelper;

namespace TelleTix.Views.QrCode
{
    public class TelleTixQrCodeScanPage : ScanPageBase
    {
        public TelleTixQrCodeScanPage()
        {
            // Accepts five formats and also tries inverted images. It waits 1000 ms between
            // continuous scans and 150 ms between analysed frames, and leaves the camera
            // resolution to FindBestResolution.
            var zxing = new MyZXingScannerView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Options = new MobileBarcodeScanningOptions
                {
                    PossibleFormats = new List<BarcodeFormat>
                    {
                        BarcodeFormat.QR_CODE,
                        BarcodeFormat.CODE_128,
                        BarcodeFormat.AZTEC,
                        BarcodeFormat.DATA_MATRIX,
                        BarcodeFormat.PDF_417
                    },
                    TryInverted = true,
                    DelayBetweenContinuousScans = 1000,
                    DelayBetweenAnalyzingFrames = 150,
                    CameraResolutionSelector = FindBestResolution
                }
            };
            zxing.SetBinding(ZXingScannerView.ScanResultCommandProperty, "OnScanCommand");
            zxing.SetBinding(ZXingScannerView.IsAnalyzingProperty, "IsAnalyzing");
            zxing.SetBinding(ZXingScannerView.IsScanningProperty, "IsScanning");
            zxing.SetBinding(ZXingScannerView.ResultProperty, "Result");

            // The flash button is shown only if the scanner reports a torch when the page is
            // built; this value is set once and not updated later.
            var overlay = new ZXingOverlay
            {
                ShowFlashButton = zxing.HasTorch
            };
            overlay.SetBinding(ZXingOverlayBase.TopTextProperty, "TopText");
            overlay.SetBinding(ZXingOverlayBase.BottomTextProperty, "BottomText");
            overlay.FlashButtonClicked += (sender, e) => { zxing.IsTorchOn = !zxing.IsTorchOn; };


            // The overlay is added after the scanner, so it draws on top of it in the shared grid
            // cell.
            var grid = new CompressedGrid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Children =
                {
                    zxing,
                    overlay
                }
            };

            SetContent(grid, false);
        }
    }
}
