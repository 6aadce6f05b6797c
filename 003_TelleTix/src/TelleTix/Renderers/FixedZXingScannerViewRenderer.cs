/*
 * Registers a renderer for the ZXing scanner view on Android that logs its own creation. It
 * catches and logs any exception the base renderer throws while attaching a new element, so that
 * error goes no further.
 */
using System;
using Xamarin.Forms.Platform.Android;
using ZXing.Net.Mobile.Forms;
using ZXing.Net.Mobile.Forms.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ZXing.Net.Mobile.Forms.ZXingScannerView), typeof(TelleTix.Renderers.FixedZXingScannerViewRenderer))]

namespace TelleTix.Renderers
{
	public class FixedZXingScannerViewRenderer : ZXingScannerViewRenderer
	{
		public FixedZXingScannerViewRenderer(Android.Content.Context context)
			: base(context)
		{
			Core.Logging.Logger.Info(this, "FixedZXingScannerViewRenderer");
		}

		protected override void OnElementChanged(ElementChangedEventArgs<ZXingScannerView> e)
		{
			try
			{
				base.OnElementChanged(e);
			}
			catch (Exception ex)
			{
				Core.Logging.Logger.Exception(this, ex);
			}
		}
	}
}
