// Stand-in for ZXing.Net.Mobile (Forms scanner view, scanning options, Android Platform.Init):
// the host has no camera (no torch), so the view scans only what a reader hands it (RaiseScanResult).
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Mobile
{
    public delegate CameraResolution CameraResolutionSelectorDelegate(List<CameraResolution> availableResolutions);

    public class CameraResolution
    {
        public int Width { get; set; }

        public int Height { get; set; }
    }

    public class MobileBarcodeScanningOptions
    {
        public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();

        public bool? TryInverted { get; set; }

        /// <summary>Milliseconds before the same code is reported again.</summary>
        public int DelayBetweenContinuousScans { get; set; } = 1000;

        /// <summary>Milliseconds between two analysed camera frames.</summary>
        public int DelayBetweenAnalyzingFrames { get; set; } = 150;

        public CameraResolutionSelectorDelegate CameraResolutionSelector { get; set; }
    }
}

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        public static readonly BindableProperty OptionsProperty = Create<MobileBarcodeScanningOptions>(nameof(Options));
        public static readonly BindableProperty IsScanningProperty = Create<bool>(nameof(IsScanning));
        public static readonly BindableProperty IsAnalyzingProperty = Create<bool>(nameof(IsAnalyzing), true);
        public static readonly BindableProperty IsTorchOnProperty = Create<bool>(nameof(IsTorchOn));
        public static readonly BindableProperty ResultProperty = Create<Result>(nameof(Result));
        public static readonly BindableProperty ScanResultCommandProperty = Create<ICommand>(nameof(ScanResultCommand));

        private static BindableProperty Create<T>(string name, T defaultValue = default)
            => BindableProperty.Create(name, typeof(T), typeof(ZXingScannerView), defaultValue, BindingMode.TwoWay);

        public MobileBarcodeScanningOptions Options { get => (MobileBarcodeScanningOptions)GetValue(OptionsProperty); set => SetValue(OptionsProperty, value); }
        public bool IsScanning { get => (bool)GetValue(IsScanningProperty); set => SetValue(IsScanningProperty, value); }
        public bool IsAnalyzing { get => (bool)GetValue(IsAnalyzingProperty); set => SetValue(IsAnalyzingProperty, value); }
        public bool IsTorchOn { get => (bool)GetValue(IsTorchOnProperty); set => SetValue(IsTorchOnProperty, value); }
        public Result Result { get => (Result)GetValue(ResultProperty); set => SetValue(ResultProperty, value); }
        public ICommand ScanResultCommand { get => (ICommand)GetValue(ScanResultCommandProperty); set => SetValue(ScanResultCommandProperty, value); }

        /// <summary>What the platform reader calls with a code it read: the result is set and the command runs.</summary>
        public void RaiseScanResult(Result result)
        {
            Result = result;
            if (ScanResultCommand?.CanExecute(result) == true)
                ScanResultCommand.Execute(result);
        }

        /// <summary>No camera, so no torch.</summary>
        public bool HasTorch => false;
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        /// <summary>The renderers are the platform's; nothing to set up on this host.</summary>
        public static void Init()
        {
        }
    }
}
