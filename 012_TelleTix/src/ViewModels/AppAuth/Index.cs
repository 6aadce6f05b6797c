/*
 * Shows a form of fields fetched from the server and lets the user confirm or cancel the request
 * it belongs to. LoadData picks one of two server calls: by Rid when Id is empty, otherwise by Id
 * and ScannedUrl. It fills the form with the returned fields followed by a submit and a cancel
 * button, and stores a return URL. SubmitAction completes the request through the matching branch,
 * removes the page and, when ReturnToLauncher is set, hands control back through
 * DoReturnToLauncher. The reject command and the back button take that same exit without
 * completing anything.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using Api.Core;
using App.Core;
using App.Core.DevicePlatform;
using Resx;
using TelleTix.Controls.Models;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using static TelleTix.GuiHelper;
using TelleTix.Pages;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TelleTix.Core.Mvvm;
using Xamarin.Forms;
using Exception = System.Exception;
using TelleTix;

namespace TelleTix.ViewModels.AppAuth
{
	[RegisterViewAttribite(typeof(FieldListFormPage))]
	public class Index : ConfirmableFormInitViewModelBase
	{
		private readonly QuaritroUserModel _user;
		private readonly IDevicePlatform _device;
		private readonly Command _rejectCommand;
		/// <summary>
		/// Read by the reject command's CanExecute, so the cancel button cannot start a second
		/// reject while one is running.
		/// </summary>
		private bool _isRejecting;
		private readonly SubmitButton _btn;
		private readonly SubmitButton _cancelBtn;
		/// <summary>
		/// Set by LoadData, replaced by SubmitAction in the Rid branch, and read only by
		/// DoReturnToLauncher.
		/// </summary>
		private string _returnUrl;

		public bool ReturnToLauncher { get; set; }
		public bool ForceDeviceReturn { get; set; }

		public string Id { get; set; }
		public Guid Rid { get; set; }

		public string ScannedUrl { get; set; }

		public Index(QuaritroUserModel user, IDevicePlatform device)
		{
			_user = user;
			_device = device;
			Title = SR.AppAuth_Index_Title;
			// ChangeCanExecute runs before the await so the button is disabled while the page is
			// being removed; the finally block clears the flag and re-enables the form even if
			// navigation throws.
			_rejectCommand = new ApiCallCommand(this, async () =>
			{
				try
				{
					_isRejecting = true;
					DisableForm();
					_rejectCommand.ChangeCanExecute();
					// ReSharper disable once MethodSupportsCancellation
					await Navigation.RemoveAsync(this);
					if (ReturnToLauncher)
					{
						await DoReturnToLauncher()
							.ConfigureAwait(true);
					}
				}
				finally
				{
					_isRejecting = false;
					EnableForm();
				}
			}, s => !_isRejecting);
			_btn = new SubmitButton
			{
				Text = SR.AppAuth_Index_SubmitText,
				Command = MainActionCommand
			};
			_cancelBtn = new SubmitButtonExt
			{
				FontFamily = TelleTixFonts.FontFamilyBold,
				Text = SR.AppAuth_Index_CancelLogin,
				Command = _rejectCommand,
				TextColor = Colors.Accent,
				BackgroundColor = Xamarin.Forms.Color.Transparent,
				BorderColor = Colors.FormInputHintTextColor
			};
			// The form stays disabled until LoadData has added its fields. The default main action
			// is hidden because _btn, bound to MainActionCommand, is added as a field instead.
			DisableForm();
			MainActionVisible = false;
		}

		public override bool OnBackButtonPressed()
		{
			if (ReturnToLauncher)
			{
				// Not awaited: the base back handling returns at once while the launcher return
				// runs on the main thread.
				Device.InvokeOnMainThreadAsync(() => DoReturnToLauncher());
			}
			return base.OnBackButtonPressed();
		}

		/// <summary>
		/// With ForceDeviceReturn it tries the launcher first and opens _returnUrl only if that
		/// fails. Otherwise it prefers _returnUrl and falls back to the launcher. For example,
		/// ForceDeviceReturn false with an empty _returnUrl goes to TryReturnToLauncher.
		/// </summary>
		private async Task DoReturnToLauncher()
		{
			if (ForceDeviceReturn)
			{
				if (!await _device.TryReturnToLauncher().ConfigureAwait(false))
				{
					if (!string.IsNullOrEmpty(_returnUrl))
					{
						_device.OpenUri(_returnUrl);
					}
				}
			}
			else
			{
				if (!string.IsNullOrEmpty(_returnUrl))
				{
					_device.OpenUri(_returnUrl);
				}
				else
				{
					await _device.TryReturnToLauncher().ConfigureAwait(false);
				}
			}
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			if (string.IsNullOrEmpty(Id))
			{
				var rid = await _user.Execute(new TalvoTor.Api.Requests.OuterLink.GetRidDetailsRequest(Rid))
					.ConfigureAwait(true);
				// In the Rid branch the scanned URL itself is the return target until SubmitAction
				// replaces it.
				_returnUrl = ScannedUrl;

				ClearFields();
				foreach (var field in rid.Items)
				{
					// A field is dropped only when it is QrOnly and ForceDeviceReturn is set;
					// QrOnly with ForceDeviceReturn false is still shown.
					if (!field.QrOnly || !ForceDeviceReturn)
					{
						AddField(field.GetField());
					}
				}
			}
			else
			{
				var result = await _user.Execute(new TalvoTor.Api.Requests.AppAuth.GetAppAuthDetailsRequest(Id, ScannedUrl))
					.ConfigureAwait(true);
				_returnUrl = result.ReturnUrl;

				ClearFields();
				foreach (var field in result.Items)
				{
					if (!field.QrOnly || !ForceDeviceReturn)
					{
						AddField(field.GetField());
					}
				}

			}
			// The buttons are appended after the server fields so they end the list.
			AddField(_btn);
			AddField(_cancelBtn);
			EnableForm();
		}

		protected override async Task SubmitAction()
		{
			if (string.IsNullOrEmpty(Id))
			{
				var result = await _user.Execute(new TalvoTor.Api.Requests.OuterLink.GetAuthUrlByRidRequest(Rid))
					.ConfigureAwait(true);

				_returnUrl = result.Url;

				// With a token, the return URL is rebuilt from ScannedUrl instead of using
				// result.Url.
				if (!string.IsNullOrEmpty(result.Token))
				{
					_returnUrl = GetRedirectUrl(result);
				}
			}
			else
			{
				await _user.Execute(new TalvoTor.Api.Requests.AppAuth.AppAuthCompleteRequest(Id, ScannedUrl))
					.ConfigureAwait(true);
			}

			// ReSharper disable twice MethodSupportsCancellation
			await Navigation.RemoveAsync(this)
				.ConfigureAwait(true);

			if (ReturnToLauncher)
			{
				await DoReturnToLauncher()
					.ConfigureAwait(true);
			}
		}

		/// <summary>
		/// ScannedUrl must be an absolute URI, or the Uri constructor throws. A path ending
		/// "/GateKeeper.aspx" with query "rid=R&amp;x=1" becomes "/GateKeeper/Begin.aspx" with
		/// query "x=1&amp;token=T"; query values are URL-encoded by ToString.
		/// </summary>
		private string GetRedirectUrl(TalvoTorWebModelsOuterLinkOuterLinkModel res)
		{
			var uri = new Uri(ScannedUrl);
			var builder = new UriBuilder(uri);
			builder.Path = builder.Path.Replace("/GateKeeper.aspx", "/GateKeeper/Begin.aspx");
			var query = HttpUtility.ParseQueryString(uri.Query);
			query.Remove("rid");
			query["token"] = res.Token;
			builder.Query = query.ToString();
			var redirectUrl = builder.ToString();
			return redirectUrl;
		}
	}
}
