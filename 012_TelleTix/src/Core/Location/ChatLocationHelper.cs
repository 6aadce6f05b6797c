/*
 * Gets the device's location and address, can capture and upload a photo or video, and then either
 * sends a location message or accepts a location request through the user's recent messages. Both
 * public methods run through DoAction. DoAction checks permission, shows a cancellable loading
 * dialog, and reads the location, network data and address. It then hands these to Send or Accept,
 * which first run GetAndUploadFileIfNeeded and build a manual check-in event. Denial, cancellation
 * and most failures come back as -1, and only an ApiCallException reaches the caller.
 */
using App.Core.Extensions;
using App.Core.Geolocation;
using App.Utils.Extensions;
using Plugin.Media.Abstractions;
using System;
using System.Threading;
using System.Threading.Tasks;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Extensions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Core.WmFiles;
using TelleTix.Extensions;
using TalvoTor.Api.Core.Checkin;
using static IO.Swagger.Model.TalvoTorWebModelsWmCheckInSendLocationModel;

namespace TelleTix.Core.Location
{
	public class ChatLocationHelper
	{
		private readonly IPermissions _permissions;
		private readonly IQuaritroPlatform _quaritro;
		private readonly IGeolocator _geo;
		private readonly IUserDialog _dialog;
		private readonly QuaritroUserModel _user;

		public ChatLocationHelper(IPermissions permissions, IQuaritroPlatform quaritro, IGeolocator geo, IUserDialog dialog, QuaritroUserModel user)
		{
			this._permissions = permissions;
			this._quaritro = quaritro;
			this._geo = geo;
			this._dialog = dialog;
			this._user = user;
		}

		/// <summary>
		/// Send location message in chat.
		/// </summary>
		public Task<long> SendLocation(string wmid, LocationRequestType kind, long reqId, bool waitPreview = true) =>
			DoAction((p, a, nd) => Send(wmid, p, a, nd, kind, reqId, waitPreview));

		/// <summary>
		/// Follows the same flow as SendLocation, but the event carries requestId and the capture
		/// always uses the preview upload URL.
		/// </summary>
		public Task<long> AcceptLocationRequest(long requestId, LocationRequestType kind) =>
			DoAction((p, a, nd) => Accept(requestId, p, a, nd, kind));

		/// <summary>
		/// Kinds other than Photo and Video give (true, null) without any capture. Photo uses the
		/// front camera and Video the rear one. A null capture or upload result gives (false,
		/// null), which Send and Accept turn into -1.
		/// </summary>
		static async Task<(bool success, string? fileId)> GetAndUploadFileIfNeeded(LocationRequestType kind, bool waitPreview = true)
		{
			string? fileId = null;
			if (kind == LocationRequestType.Photo || kind == LocationRequestType.Video)
			{
				var uploader = Resolver.Resolve<IFileUploader>();
				// waitPreview picks the preview or no-preview template, which is then filled with
				// the current Unix time in seconds.
				var fuser = waitPreview ? TelleTix.Core.Http.WmFilesSessionSource.WmFilesSendFileUrlTemplate : TelleTix.Core.Http.WmFilesSessionSource.WmFilesSendFileUrlTemplateNoPreview;
				var url = string.Format(fuser,
					DateTimeOffset.Now.ToUnixTimeSeconds());
				// All open popups are closed before the camera is shown, and ConfigureAwait(true)
				// keeps the calling context.
				await Resolver.Resolve<Rg.Plugins.Popup.Contracts.IPopupNavigation>().CloseAllPopup().ConfigureAwait(true);
				var res = await (kind == LocationRequestType.Photo
					? uploader.TakeAndUploadPhoto(url, false, CameraDevice.Front)
					: uploader.TakeAndUploadVideo(url, false, CameraDevice.Rear))
						.ConfigureAwait(false);
				if (res == null)
				{
					return (false, default);
				}
				fileId = res.Item.Id;
			}

			return (true, fileId);
		}

		async Task<long> Accept(long requestId, Xamarin.Essentials.Location p, string a, NetworkData nd, LocationRequestType kind)
		{
			var(success, fileId) = await GetAndUploadFileIfNeeded(kind).ConfigureAwait(false);
			if (!success)
			{
				return -1;
			}

			var wmm = new IO.Swagger.Model.TalvoTorWebModelsWmCheckInAcceptRequestModel(
				CheckInUtil.CreateEvent(
					DateTime.UtcNow,
					_user.UserName,
					CheckInEventType.ManualCheckIn,
					reqId: requestId,
					probeLocation: p,
					networkData: nd)
					.ToApiModel(),
				a,
				fileId);
			var msg = await _user.RecentMessages.AcceptLocationRequest(requestId, wmm).ConfigureAwait(false);
			return msg.Id;
		}

		async Task<long> Send(string wmid, Xamarin.Essentials.Location p, string a, NetworkData nd, LocationRequestType kind, long reqId = 0, bool waitPreview = true)
		{
			var (success, fileId) = await GetAndUploadFileIfNeeded(kind, waitPreview).ConfigureAwait(false);
			if (!success)
			{
				return -1;
			}

			// Here the fourth argument is 0, while Accept passes requestId by name. reqId and
			// kind, cast to int, travel in the send model instead.
			var ev = CheckInUtil.CreateEvent(
			DateTime.UtcNow,
			_user.UserName,
			CheckInEventType.ManualCheckIn,
			0,
			p,
			nd);
			var wmm = new IO.Swagger.Model.TalvoTorWebModelsWmCheckInSendLocationModel((int)kind, reqId, wmid, ev.ToApiModel(), a, fileId);
			var msg = await _user.RecentMessages.SendLocation(wmm).ConfigureAwait(false);
			return msg.Id;
		}

		/// <summary>
		/// The action runs only after permission is granted and a non-null location is found. It
		/// receives that location, the address with line breaks turned into spaces, and the network
		/// data.
		/// </summary>
		async Task<long> DoAction(Func<Xamarin.Essentials.Location, string, NetworkData, Task<long>> action)
		{
			var cts = new CancellationTokenSource();
			// Cancelling the loading dialog cancels cts. The token is checked after each await, so
			// a cancel during the location or address lookup ends as -1.
			var progress = _dialog.Loading(Resx.SR.Chat_Checkin_DeterminingLocation, () => cts.Cancel(), false);
			try
			{
				// Permission is checked before the dialog is shown; a refusal toasts and returns
				// -1.
				if (!await _permissions.CheckAnyLocationPermission(Resx.SR.Settings_CheckIn_LocationPermissonReason, Resx.SR.Settings_CheckIn_LocationDenied).ConfigureAwait(true))
				{
					_dialog.ToastError(Resx.SR.Chat_Checkin_LocationPermissionRequired, 2000);
					return -1;
				}

				progress.Show();
				var ct = cts.Token;
				ct.ThrowIfCancellationRequested();
				Xamarin.Essentials.Location? loc = await _geo.GetLocationIfGranted(15000, ct).ConfigureAwait(true);
				ct.ThrowIfCancellationRequested();
				if (loc is null)
				{
					LogHelper.Checkin.Info(this, "failed to get position, location is null");
					_dialog.ToastError(Resx.SR.Settings_CheckIn_FailedToGetYourPosition, 2000);
					return -1;
				}
				NetworkData networkData = _quaritro.GetNetworkData();
				var addr = await loc.TryGetAddress().ConfigureAwait(true);
				ct.ThrowIfCancellationRequested();
				// The dialog is hidden before the action, so the camera and upload run without it.
				// The finally block hides it again on every path.
				progress.Hide();
				return await action(loc, addr.ReplaceAllNewLinesWithSpace(), networkData).ConfigureAwait(true);
			}
			catch (OperationCanceledException)
			{
				// A cancellation, even one raised inside the action, ends quietly as -1. An
				// ApiCallException is rethrown. Any other error is logged and toasted as a
				// position failure.
				return -1;
			}
			catch (global::Api.Core.Exceptions.ApiCallException) { throw; }
			catch (Exception ex)
			{
				LogHelper.Checkin.Exception(this, ex);
				_dialog.ToastError(Resx.SR.Settings_CheckIn_FailedToGetYourPosition, 2000);
				return -1;
			}
			finally
			{
				progress.Hide();
			}
		}
	}

	public static class ChatLocationHelperExtensions
	{
		/// <summary>
		/// Passes a null wmid and toasts success only for a result of zero or more. An
		/// ApiCallException goes to its Handle extension, and other errors are logged and toasted
		/// as not sent.
		/// </summary>
		public static async Task SendLocation(this ChatLocationHelper lh, LocationRequestType kind, long reqId, bool waitPreview = true)
		{
			try
			{
				if (await lh.SendLocation(null, kind, reqId, waitPreview) >= 0)
					Dialogs.UserDialogsHelper.Toast(Resx.SR.Settings_CheckIn_EventSent);
			}
			catch (global::Api.Core.Exceptions.ApiCallException ex)
			{
				await ex.Handle().ConfigureAwait(true);
			}
			catch (Exception e)
			{
				Logging.Logger.Exception(lh, e);
				Dialogs.UserDialogsHelper.ToastError(
					Resx.SR.Settings_CheckIn_EventNotSent,
					2000);
			}
		}
	}
}
