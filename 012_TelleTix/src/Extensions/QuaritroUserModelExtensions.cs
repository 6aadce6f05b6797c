/*
 * Extension methods on the signed-in user model for picking images, changing the avatar,
 * confirming payment agreements, showing a top-up QR code and estimating a transfer commission.
 * Image flows offer camera and gallery entries in an action sheet, depending on what the device
 * supports. The chosen file is then passed through the image cropper, which is driven by callbacks
 * and bridged to an awaitable result with a TaskCompletionSource. For the avatar, the cropped
 * bytes are uploaded, the cached avatar images are invalidated, and open pages showing the old
 * icon are refreshed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Exceptions;
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using IO.Swagger.Model;
using MimeTypes;
using Plugin.Media.Abstractions;
using Resx;
using Stormlion.ImageCropper;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Extensions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Core.Popup;
using TelleTix.Core.WmFiles;
using TelleTix.ViewModels;
using TelleTix.ViewModels.WmToPurse;
using TelleTix.Views.Layout;
using Xamarin.Forms;

namespace TelleTix.Extensions
{
	public static class QuaritroUserModelExtensions
	{
		/// <summary>
		/// Matched case-insensitively against Path.GetExtension, so ".JPG" and ".Png" are accepted
		/// as well.
		/// </summary>
		private static readonly IEnumerable<string> SupportedImageFileTypes = new List<string> { ".jpeg", ".jpg", ".png", ".gif", ".bmp" };

		/// <summary>
		/// Hands the picked image to callback as bytes plus a MIME type; the callback is not
		/// invoked if the user cancels picking or cropping, or if the file type is rejected.
		/// </summary>
		public static async Task SelectImage(this QuaritroUserModel user, bool crop, Func<byte[], string, Task> callback)
		{
			var popupDialogs = Resolver.Resolve<ITelleTixPopupDialogs>();
			var media = Resolver.Resolve<IMedia>();
			var items = new List<DetailsListItemBase>();

			// Shared by both action-sheet entries; a null file means the picker or camera was
			// dismissed.
			Func<MediaFile, Task> onSelected = async f =>
			{
				if (f == null)
				{
					return;
				}

				var extension = Path.GetExtension(f.Path);
				// Files with no extension are let through and fall back to image/jpeg below.
				if (!string.IsNullOrEmpty(extension) && !SupportedImageFileTypes.Contains(extension, StringComparer.OrdinalIgnoreCase))
				{
					popupDialogs.ToastError(SR.SelfInfo_ChangeAvatar_ImageTypeNotSupported, 2000);
					return;
				}

				// The stream is rewound because the cropper saves it from its current position and
				// the no-crop path reads it directly.
				var stream = f.GetStreamWithImageRotatedForExternalStorage();
				stream.Seek(0, SeekOrigin.Begin);

				Stream result = null;
				if (crop)
				{
					var cropped = await CropImage(stream).ConfigureAwait(true);
					if (cropped != null)
					{
						result = cropped;
					}
				}
				else
				{
					result = stream;
				}

				if (result == null)
				{
					return;
				}

				// Rewound again so ToByteArray reads the whole image, whether it came from the
				// cropper or from the source stream.
				result.Seek(0, SeekOrigin.Begin);

				var mimeType = "image/jpeg";
				if (!string.IsNullOrEmpty(extension) && MimeTypeMap.TryGetMimeType(extension, out var foundMimeType))
				{
					mimeType = foundMimeType;
				}

				await callback(FFImageLoading.StreamExtensions.ToByteArray(result), mimeType).ConfigureAwait(false);
			};

			if (media.IsCameraAvailable && media.IsTakePhotoSupported)
			{
				items.Add(new ActionListItem(SR.SelfInfo_ChangeAvatar_Photo, (ImageSource)ImageHelper.Actions.Photo, async () =>
				{
					var file = await IMediaExtensions.TakePhoto(media, new StoreCameraMediaOptions
					{
						SaveMetaData = false,
						DefaultCamera = CameraDevice.Front,
						CompressionQuality = 92,
						RotateImage = true,
						PhotoSize = PhotoSize.Full
					}, CancellationToken.None).ConfigureAwait(false);

					// The pick completes off the UI thread because of ConfigureAwait(false), so
					// handling is marshalled back to the main thread, where toasts and the cropper
					// page must be shown.
					Device.BeginInvokeOnMainThread(async () => await onSelected(file).ConfigureAwait(false));
				}));
			}

			if (media.IsPickPhotoSupported)
			{
				items.Add(new ActionListItem(SR.SelfInfo_ChangeAvatar_ImageFromGallery, ImageHelper.Files.Image, async () =>
				{
					var file = await IMediaExtensions.PickPhoto(media, new PickMediaOptions
					{
						SaveMetaData = false,
						CompressionQuality = 92,
						ModalPresentationStyle = MediaPickerModalPresentationStyle.FullScreen,
						PhotoSize = PhotoSize.Full
					}, CancellationToken.None).ConfigureAwait(false);

					Device.BeginInvokeOnMainThread(async () => await onSelected(file).ConfigureAwait(false));
				}));
			}

			// With one available source, it is run directly instead of showing a one-entry sheet;
			// with zero or two, the sheet is shown.
			if (items.Count == 1)
			{
				items[0]?.NavigateCommand?.Execute(null);
			}
			else
			{
				await popupDialogs.BottomActionSheet(items, SR.ImagePicker_SelectItem).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Unlike SelectImage, the sheet is always shown, and the picked file goes through
		/// SetAvatar, which crops, uploads and refreshes the avatar.
		/// </summary>
		public static async Task SelectAndSetAvatar(this QuaritroUserModel user, Action success = null)
		{
			var popupDialogs = Resolver.Resolve<ITelleTixPopupDialogs>();
			var media = Resolver.Resolve<IMedia>();
			var items = new List<DetailsListItemBase>();

			if (media.IsCameraAvailable && media.IsTakePhotoSupported)
			{
				items.Add(new ActionListItem(SR.SelfInfo_ChangeAvatar_Photo, (ImageSource)ImageHelper.Actions.Photo, async () =>
				{
					var file = await IMediaExtensions.TakePhoto(media, new StoreCameraMediaOptions
					{
						DefaultCamera = CameraDevice.Front,
						CompressionQuality = 92,
						RotateImage = true,
						PhotoSize = PhotoSize.Full
					}, CancellationToken.None).ConfigureAwait(true);

					await SetAvatar(user, file, success).ConfigureAwait(false);
				}));
			}

			if (media.IsPickPhotoSupported)
			{
				items.Add(new ActionListItem(SR.SelfInfo_ChangeAvatar_ImageFromGallery, ImageHelper.Files.Image, async () =>
				{
					var file = await IMediaExtensions.PickPhoto(media, new PickMediaOptions
					{
						ModalPresentationStyle = MediaPickerModalPresentationStyle.FullScreen,
						PhotoSize = PhotoSize.Full
					}, CancellationToken.None).ConfigureAwait(true);

					await SetAvatar(user, file, success).ConfigureAwait(false);
				}));
			}

			await popupDialogs.BottomActionSheet(items, SR.SelfInfo_ChangeAvatar_Select).ConfigureAwait(false);
		}

		/// <summary>
		/// A null file (picker dismissed) is a no-op. Success is invoked only after the crop and
		/// upload both succeed.
		/// </summary>
		public static async Task SetAvatar(this QuaritroUserModel user, MediaFile f, Action success = null)
		{
			if (f == null)
			{
				return;
			}

			var stream = f.GetStreamWithImageRotatedForExternalStorage();
			stream.Seek(0, SeekOrigin.Begin);

			// A camera file without a path gets a random name of 32 hex digits plus ".jpg" (Guid
			// format N).
			var filename = string.IsNullOrEmpty(f.Path)
				? string.Format("{0:N}.jpg", Guid.NewGuid())
				: Path.GetFileName(f.Path);

			if (await StartCropper(user, stream, filename).ConfigureAwait(true))
			{
				await OnAvatarChangeSuccess(user).ConfigureAwait(true);
				UserDialogsHelper.Toast(SR.SelfInfo_ChangeAvatar_AvatarChanged);
				success?.Invoke();
			}
		}

		public static async Task SetAvatar(this QuaritroUserModel user, Stream s, string filename, Action success = null)
		{
			if (await StartCropper(user, s, filename).ConfigureAwait(true))
			{
				await OnAvatarChangeSuccess(user).ConfigureAwait(true);
				UserDialogsHelper.Toast(SR.SelfInfo_ChangeAvatar_AvatarChanged);
				success?.Invoke();
			}
		}

		/// <summary>
		/// Failures are logged and swallowed, so one failed invalidation does not stop the others
		/// in OnAvatarChangeSuccess.
		/// </summary>
		private static async Task ClearCache(ImageSource ims)
		{
			try
			{
				await CachedImage.InvalidateCache(ims, CacheType.All, true).ConfigureAwait(false);
			}
			catch (Exception e)
			{
				Logger.Exception(ims, e);
			}
		}

		/// <summary>
		/// Invalidates every cached avatar variant for the user name (default icon, "Original",
		/// "Small", big icon). It then tells the layout view model to reload the avatar and
		/// refreshes matching toolbar icons on every page in the detail navigation stack.
		/// </summary>
		public static async Task OnAvatarChangeSuccess(this QuaritroUserModel user)
		{
			try
			{
				await ClearCache(ImageExtensions.GetCorrIcon(user.UserName)).ConfigureAwait(true);
				await ClearCache(ImageExtensions.GetCorrIconUrl(user.UserName, "Original")).ConfigureAwait(true);
				await ClearCache(ImageExtensions.GetCorrIconUrl(user.UserName, "Small")).ConfigureAwait(true);
				await ClearCache(ImageExtensions.GetCorrBigIcon(user.UserName)).ConfigureAwait(true);
			}
			catch (Exception e)
			{
				Logger.Exception(user, e);
			}

			if (Application.Current?.MainPage is LayoutPageBase layoutPage)
			{
				if (layoutPage.BindingContext is TelleTix.ViewModels.Layout.Index index)
				{
					index.UpdateAvatar();
				}

				foreach (var page in layoutPage.Detail?.Navigation?.NavigationStack)
				{
					if (page.BindingContext is DataViewModelBase viewModel && viewModel.TopToolbarLeftItem != null)
					{
						var iconUrl = ImageExtensions.GetCorrIconUrl(user.UserName);
						// Only toolbar icons that point at this user's icon URL are touched.
						if (viewModel.TopToolbarLeftItem.IconImageSource is UriImageSource uriSource && uriSource.Uri.OriginalString == iconUrl)
						{
							// Setting null first makes the binding register a change, so the new
							// source with the same Uri is loaded again instead of being treated as
							// unchanged.
							viewModel.TopToolbarLeftItem.IconImageSource = null;
							viewModel.TopToolbarLeftItem.IconImageSource = new UriImageSource
							{
								Uri = uriSource.Uri,
								CachingEnabled = true,
								CacheValidity = ListItemBase.DefaultImageCacheDuration
							};
						}
					}
				}
			}
		}

		/// <summary>
		/// The cropper takes a file path rather than a stream, so the image is first written to the
		/// cache folder under the given file name. The returned task completes with true only when
		/// the crop is confirmed and the upload succeeds. A cancelled crop, a failed upload or any
		/// exception from the upload completes it with false.
		/// </summary>
		private static async Task<bool> StartCropper(QuaritroUserModel user, Stream s, string filename)
		{
			var tcs = new TaskCompletionSource<bool>();
			var path = await FileHelper.SaveToCacheFolder(filename, s, CancellationToken.None).ConfigureAwait(true);

			new ImageCropper
			{
				PageTitle = SR.SelfInfo_ChangeAvatar_Select,
				AspectRatioX = 1,
				AspectRatioY = 1,
				CropShape = ImageCropper.CropShapeType.Rectangle,
				SelectSourceTitle = "Select source",
				TakePhotoTitle = "Take Photo",
				PhotoLibraryTitle = "Photo Library",
				CropButtonTitle = SR.Alert_Confirm_Ok,
				CancelButtonTitle = SR.Alert_Confirm_Cancel,
				Success = async ms =>
				{
					try
					{
						// With a MemoryStream argument this resolves to the private upload
						// overload returning bool, not the public Stream overload.
						var result = await SetAvatar(user, ms, filename).ConfigureAwait(false);
						tcs.TrySetResult(result);
					}
					catch
					{
						tcs.TrySetResult(false);
					}
				},
				Faiure = type =>
				{
					tcs.TrySetResult(false);
				}
			}.Show(null, path);

			return await tcs.Task.ConfigureAwait(false);
		}

		/// <summary>
		/// Same cropper setup as StartCropper, but it only returns the cropped stream, or null when
		/// cropping fails or is cancelled. The temporary cache file gets a random name.
		/// </summary>
		private static async Task<MemoryStream> CropImage(Stream s)
		{
			var tcs = new TaskCompletionSource<MemoryStream>();
			var path = await FileHelper.SaveToCacheFolder(string.Format("{0:N}.jpg", Guid.NewGuid()), s, CancellationToken.None).ConfigureAwait(true);

			new ImageCropper
			{
				PageTitle = SR.SelfInfo_ChangeAvatar_Select,
				AspectRatioX = 1,
				AspectRatioY = 1,
				CropShape = ImageCropper.CropShapeType.Rectangle,
				SelectSourceTitle = "Select source",
				TakePhotoTitle = "Take Photo",
				PhotoLibraryTitle = "Photo Library",
				CropButtonTitle = SR.Alert_Confirm_Ok,
				CancelButtonTitle = SR.Alert_Confirm_Cancel,
				Success = ms =>
				{
					tcs.TrySetResult(ms);
				},
				Faiure = type =>
				{
					tcs.TrySetResult(null);
				}
			}.Show(null, path);

			return await tcs.Task.ConfigureAwait(false);
		}

		/// <summary>
		/// Uploads the cropped bytes with the file name. API errors are shown through the shared
		/// handler and yield false; other exceptions propagate to the caller.
		/// </summary>
		private static async Task<bool> SetAvatar(QuaritroUserModel user, MemoryStream ms, string filename)
		{
			try
			{
				await user.CaldeTor.SetAvatar(new TalvoTorWebModelsCaldeTorSetAvatarModel(ms.ToArray(), filename)).ConfigureAwait(true);
			}
			catch (ApiCallException e)
			{
				await ApiExceptionExtensions.Handle(e).ConfigureAwait(false);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns true without asking when the list is null or empty. Otherwise it shows a confirm
		/// dialog listing each agreement as an HTML link and returns whether the user accepted.
		/// </summary>
		public static async Task<bool> ConfirmTelepayAgreements(this QuaritroUserModel user, List<TalvoTorWebModelsTelepayAgreement> agreements)
		{
			if (agreements?.Count > 0)
			{
				var html = new StringBuilder("<div>" + SR.Telepay_Confirm_Agreements + "<br/><br/><ul>");
				foreach (var agreement in agreements)
				{
					// Url and DisplayName are HTML-encoded so their text cannot break the
					// generated markup.
					html.Append("<li><a href='" + WebUtility.HtmlEncode(agreement.Url) + "'>" + WebUtility.HtmlEncode(agreement.DisplayName) + "</a></li>");
				}
				html.Append("</ul></div>");

				var result = await Resolver.Resolve<ITelleTixPopupDialogs>().Confirm(new ConfirmConfig
				{
					HtmlTitle = html.ToString(),
					NoLabel = SR.Telepay_Confirm_Agreements_Cancel,
					YesLabel = SR.Telepay_Confirm_Agreements_Accept
				}).ConfigureAwait(false);

				return result.Confirm;
			}

			return true;
		}

		/// <summary>
		/// Fetches or creates the top-up address for the purse, then shows it as a QR code.
		/// Cancelling the loading dialog completes tcs, which ends the method without showing
		/// anything.
		/// </summary>
		public static async Task ShowCryptoPurseTopupQrCode(this QuaritroUserModel user, string purseName)
		{
			var tcs = new TaskCompletionSource<bool>();
			var progress = UserDialogsHelper.Loading(SR.LoadingView_DefaultMessage, () => tcs.SetResult(false), false);
			try
			{
				var addressTask = user.Purses.WmPurses.GetOrCreateTopupAddress(purseName, ApiRequestMode.Default);

				// The loader is shown only if the address takes longer than 500 ms, which avoids a
				// brief flash for fast responses.
				await Task.WhenAny(Task.Delay(500), addressTask).ConfigureAwait(true);
				if (!addressTask.IsCompleted)
				{
					progress.Show();
				}

				await Task.WhenAny(addressTask, tcs.Task).ConfigureAwait(true);
				if (tcs.Task.IsCompleted)
				{
					return;
				}

				progress.Hide();

				// An empty address produces no dialog; the finally block still hides the loader.
				if (!string.IsNullOrEmpty(addressTask.Result.Address))
				{
					await ITelleTixPopupDialogsExtensions.TopupAddressQrCode(Resolver.Resolve<ITelleTixPopupDialogs>(), purseName, addressTask.Result).ConfigureAwait(true);
				}
			}
			finally
			{
				progress.Hide();
			}
		}

		/// <summary>
		/// Returns the commission for amount on the selected real or pseudo purse, 0 for a zero
		/// amount, or -1 when no commission entry is found. Percent is a percentage. For example,
		/// amount 10.05 at percent 0.8 gives 8.04, which rounds up to 9, divided by 100 to give
		/// 0.09. The result is then clamped to min and then max.
		/// </summary>
		public static decimal GetComission(this QuaritroUserModel user, decimal amount, PursePickerItem ppi)
		{
			if (amount == 0)
			{
				return 0;
			}

			decimal percent, min, max;

			if (ppi.Purse != null)
			{
				var comission = user.WmComissions.Items.FirstOrDefault(x => (int)x.Type == (int)ppi.Purse.Type);
				if (comission == null)
				{
					return -1;
				}

				percent = comission.Percent;
				min = comission.Min;
				max = comission.Max;
			}
			else
			{
				// Purses without a real purse are looked up through the pseudo-purse system, using
				// its purse name.
				var pseudoPurseSystem = user.Purses.PseudoPurseSystems.Items.FirstOrDefault(x => x.Id == ppi.PseudoPurse.SystemId);
				var pseudoComission = pseudoPurseSystem == null
					? null
					: TalvoTorWebModelsPursesPurseExtensions.SelectType(pseudoPurseSystem, ppi.PseudoPurse.PurseName)?.Comission;
				if (pseudoComission == null)
				{
					return -1;
				}

				percent = pseudoComission.Percent;
				min = pseudoComission.Min;
				max = pseudoComission.Max;
			}

			var result = Math.Ceiling(amount * percent) / 100;
			if (result < min)
			{
				result = min;
			}
			// Max is checked last, so it wins if min exceeds max.
			if (result > max)
			{
				result = max;
			}

			return result;
		}
	}
}
