/*
 * Base page for ZXing scanning that chooses a camera preview resolution. It first looks for the
 * largest resolution whose aspect ratio matches the screen, and it returns an exact screen-size
 * match at once. If that search finds nothing or throws, it falls back to the shortest-height
 * resolution wider than 900, which is null when none exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TelleTix.Core;
using TelleTix.Core.Tracking;
using TelleTix.Pages;
using ZXing.Mobile;
using App.Core.DevicePlatform;

namespace TelleTix.Views.QrCode
{
	/// <summary>
	/// Page to use xzing.net
	/// </summary>
	public abstract class ScanPageBase : PageBase
	{
		private const int MIN_PREVIEW_PIXELS = 153600;
		private const double MAX_ASPECT_DISTORTION = 0.05;

		private readonly IDevicePlatform _device;

		protected ScanPageBase() : base()
		{
			_device = TelleTix.Core.Ioc.Resolver.Resolve<IDevicePlatform>();
		}

		protected CameraResolution FindBestResolution(List<CameraResolution> resolutions)
		{
			CameraResolution result = null;

			try
			{
				result = FindBestPreviewSizeValue(resolutions);
			}
			catch (Exception e)
			{
				Tracker.Report(e);
			}

			if (result != null)
				return result;

			// fallback
			result = resolutions.Where(a => a.Width > 900).OrderBy(a => a.Height).FirstOrDefault();

			return result;
		}

		private CameraResolution FindBestPreviewSizeValue(List<CameraResolution> resolutions)
		{
			var width = _device.GetScreenWidth();
			var height = _device.GetScreenHeight();

			// The aspect ratio is always long side over short side, so it is at least 1. For
			// example, a 1080x1920 screen gives 1.778.
			var screenAspectRatio = width > height ? (double) width / height : (double) height / width;

			var bestPixels = 0;
			CameraResolution result = null;

			foreach (var camAsset in resolutions)
			{
				var newX = camAsset.Width;
				var newY = camAsset.Height;

				var numPixels = newX * newY; // in camera, not display terms

				if (numPixels < MIN_PREVIEW_PIXELS)
				{
					continue;
				}

				// Each candidate is normalised to long side over short side, so portrait and
				// landscape sizes compare alike.
				var isCandidatePortrait = newX < newY;
				var maybeFlippedWidth = isCandidatePortrait ? newY : newX;
				var maybeFlippedHeight = isCandidatePortrait ? newX : newY;

				// For example, on a 1.778 screen a 1920x1080 candidate (1.778) passes, while
				// 1280x960 (1.333, off by 0.44) is skipped.
				if (Math.Abs((maybeFlippedWidth / (double)maybeFlippedHeight) - screenAspectRatio) > MAX_ASPECT_DISTORTION)
				{
					continue;
				}

				// The candidate is compared with the screen dimensions as returned by the device.
				if (maybeFlippedWidth == width && maybeFlippedHeight == height)
				{
					return camAsset;
				}

				// Among the candidates that pass, the one with the most pixels wins, and on a tie
				// the earlier one is kept.
				if (numPixels > bestPixels)
				{
					bestPixels = numPixels;
					result = camAsset;
				}
			}

			// A null result here makes FindBestResolution use its fallback.
			return result;
		}
	}
}
