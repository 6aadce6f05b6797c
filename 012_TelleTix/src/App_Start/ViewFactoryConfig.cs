/*
 * Registers page and view-model type pairs with ViewFactory, one Register call per pair; the two
 * QR scan view models go through AddQrScanPage, which chooses the scan page by Android API level.
 */
#region using

using System;
using Android.OS;
using TelleTix.Core.Mvvm;
using TelleTix.ViewModels;
using TelleTix.Views;

#endregion

namespace TelleTix.App_Start
{
    public static class ViewFactoryConfig
    {
        public static void Configure(global::App.Core.Settings.ICommonClientSettings sett)
        {
            ViewFactory.Register<TelleTixActionsPage, MethodsActions>();
            ViewFactory.Register<TelleTixTilePage, TileMethodsActions>();
            ViewFactory.Register<Pages.ImageViewPage, ImageViewModel>();

            AddQrScanPage<ViewModels.QrCode.SimpleScanViewModel>();
            AddQrScanPage<ViewModels.QrCode.ScanViewModel>();

            ViewFactory.Register<Pages.TelleTixPinLockPage, ViewModels.PinLock.Index>();

            ViewFactory.Register<Views.Layout.Index, ViewModels.Layout.Index>();
            ViewFactory.Register<Views.Purses.Index, PursesRootType>();
        }

        private static void AddQrScanPage<TViewModel>()
            where TViewModel : class, IViewModel
        {
            // API level 21 or later gets the barcode scan page and returns early; older devices
            // fall through to the QR code scan page, so each view model is registered once.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                ViewFactory.Register<TelleTixBarcodeQrCodeScanPage, TViewModel>();
                return;
            }

            ViewFactory.Register<Views.QrCode.TelleTixQrCodeScanPage, TViewModel>();
        }
    }
}
