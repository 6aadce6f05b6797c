/*
 * Builds a camera scanning page and sends each detected code to the bound view model as a ZXing
 * Result. Scanning is switched on and off, and filtered by text patterns, through bindings to the
 * ScanViewModelBase properties. An overlay placed over the camera shows the bound top and bottom
 * texts, and its flash button toggles the torch. Detection events are handled only while the
 * binding context is a ScanViewModelBase, so the page does nothing until that context is set.
 */
using System.Linq;
using System.Text;
using BarcodeScanner.Mobile.Core;
using BarcodeScanner.Mobile.XamarinForms;
using App.Controls;
using TelleTix.ViewModels.QrCode;
using TelleTix.Views.QrCode;
using Xamarin.CommunityToolkit.Markup;
using Xamarin.Forms;
using ZXing;

namespace TelleTix.Views
    {
    public class TelleTixBarcodeQrCodeScanPage : ScanPageBase
        {
        public TelleTixBarcodeQrCodeScanPage() : base()
        {
            // Only these five symbologies are decoded, and codes in any other format are not
            // reported.
            Methods.SetSupportBarcodeFormat(BarcodeFormats.Code128 | BarcodeFormats.DataMatrix | BarcodeFormats.QRCode | BarcodeFormats.Pdf417 | BarcodeFormats.Aztec);

            var zxing = new CameraView
                {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                ScanInterval = 50,
                CameraFacing = CameraFacing.Back,
                CaptureQuality = CaptureQuality.High,
                VibrationOnDetected = false,
                }.Bind(CameraView.IsScanningProperty, nameof(ScanViewModelBase.IsAnalyzing))
                .Bind(CameraView.TextRegexProperty, nameof(ScanViewModelBase.TextRegexes));


            zxing.OnDetected += Zxing_OnDetected;

            var overlay = new ZXingOverlay()
                .Bind(ZXingOverlayBase.TopTextProperty, nameof(ScanViewModelBase.TopText))
                .Bind(ZXingOverlayBase.BottomTextProperty, nameof(ScanViewModelBase.BottomText));

            overlay.FlashButtonClicked += (sender, e) =>
                {
                zxing.TorchOn = !zxing.TorchOn;
                };

            // Both children share the grid's single cell, and the overlay is added second, so it
            // is drawn on top of the camera preview.
            var grid = new CompressedGrid()
                {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                }.Children(zxing, overlay);
            SetContent(grid, false);
            }

        private void Zxing_OnDetected(object sender, OnDetectedEventArg e)
            {
            if (BindingContext is ScanViewModelBase vm)
                {
                // Only the first code of a detection event is used, and an event with no results
                // is ignored.
                var result = e.BarcodeResults.FirstOrDefault();
                if (result != null)
                    {
                    // The text is the display value and the raw bytes are the UTF-8 encoding of
                    // the raw value, or null when there is none. The format is always reported as
                    // QR_CODE, whatever symbology was read.
                    var rr = new Result(result.DisplayValue, result.RawValue == null ? null : Encoding.UTF8.GetBytes(result.RawValue), resultPoints: null, BarcodeFormat.QR_CODE);
                    // If the view model has no scan command set, the code is dropped.
                    vm.OnScanCommand?.Execute(rr);
                    }
                }
            }
        }
    }
