// Stand-in for BarcodeScanner.Mobile (Core, XamarinForms, XamarinForms.Droid): the camera view
// and its settings. The host has no camera of its own: OnDetected is raised only when a reader
// hands the view the codes it read (TriggerOnDetected).
using System;
using System.Collections.Generic;
using BarcodeScanner.Mobile.Core;
using Xamarin.Forms;

namespace BarcodeScanner.Mobile.Core
{
    [Flags]
    public enum BarcodeFormats
    {
        Code128 = 1,
        Code39 = 2,
        Code93 = 4,
        CodaBar = 8,
        DataMatrix = 16,
        Ean13 = 32,
        Ean8 = 64,
        Itf = 128,
        QRCode = 256,
        Upca = 512,
        Upce = 1024,
        Pdf417 = 2048,
        Aztec = 4096,
        All = 0xFFFF
    }

    public enum CameraFacing
    {
        Back,
        Front
    }

    public enum CaptureQuality
    {
        Lowest,
        Low,
        Medium,
        High,
        Highest
    }

    public class BarcodeResult
    {
        public string DisplayValue { get; set; }

        public string RawValue { get; set; }
    }

    public class OnDetectedEventArg : EventArgs
    {
        public List<BarcodeResult> BarcodeResults { get; set; } = new List<BarcodeResult>();
    }

    public static class Methods
    {
        /// <summary>The formats the scanner decodes; codes of other formats go unreported.</summary>
        public static BarcodeFormats SupportedFormats { get; private set; } = BarcodeFormats.All;

        public static void SetSupportBarcodeFormat(BarcodeFormats formats) => SupportedFormats = formats;
    }
}

namespace BarcodeScanner.Mobile.XamarinForms
{
    public class CameraView : View
    {
        public static readonly BindableProperty IsScanningProperty = BindableProperty.Create(nameof(IsScanning),
            typeof(bool), typeof(CameraView), true);

        public static readonly BindableProperty TextRegexProperty = BindableProperty.Create(nameof(TextRegex),
            typeof(IEnumerable<string>), typeof(CameraView));

        public event EventHandler<OnDetectedEventArg> OnDetected;

        public bool IsScanning { get => (bool)GetValue(IsScanningProperty); set => SetValue(IsScanningProperty, value); }

        /// <summary>Patterns a code's text must match, one of them, to be reported.</summary>
        public IEnumerable<string> TextRegex { get => (IEnumerable<string>)GetValue(TextRegexProperty); set => SetValue(TextRegexProperty, value); }

        /// <summary>Milliseconds between two analysed frames.</summary>
        public int ScanInterval { get; set; } = 500;

        public CameraFacing CameraFacing { get; set; }

        public CaptureQuality CaptureQuality { get; set; } = CaptureQuality.Medium;

        public bool VibrationOnDetected { get; set; } = true;

        public bool TorchOn { get; set; }

        /// <summary>What the platform reader calls with the codes it read in a frame.</summary>
        public void TriggerOnDetected(List<BarcodeResult> barCodeResults)
            => OnDetected?.Invoke(this, new OnDetectedEventArg { BarcodeResults = barCodeResults });
    }
}

namespace BarcodeScanner.Mobile.XamarinForms.Droid
{
    public static class RendererInitializer
    {
        /// <summary>The camera renderer is the platform's; nothing to set up on this host.</summary>
        public static void Init()
        {
        }
    }
}
