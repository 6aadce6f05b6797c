using System.Threading.Tasks;
using Api.Core;
using App.Utils.Extensions;
using Resx;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.ViewModels.SelfInfo
{
	/// <summary>
	/// The user's own profile: the avatar (tap to change it), the WMID with its QR code, the
	/// profile's nick, name and contacts, the passport; the ways on from here: change the avatar,
	/// request a formal passport or send a photo ID while the passport allows it, the security
	/// state, a QR code to log in a new device and the cancellation of the service.
	/// </summary>
	[RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
	public class SelfInfo : DetailsViewModelBase
	{
		private readonly QuaritroUserModel _user;

		public SelfInfo(QuaritroUserModel user)
		{
			_user = user;
			Title = SR.SelfInfo_Title;
		}

		protected override async Task LoadData(ApiRequestMode mode)
		{
			var self = _user.SelfInfo.Get(mode);
			var passport = _user.UserPassport.Get(mode);
			await Task.WhenAll(self, passport).ConfigureAwait(true);
			var u = self.Result;
			var p = passport.Result;
			var wmid = _user.UserName;

			Fields.Clear();
			Fields.Add(new ImageField(wmid.GetCorrBigIcon(), u?.GetNick(), wmid)
			{
				WrapImage = true,
				ImageNavigateCommand = new Command(async () => await ChangeAvatar().ConfigureAwait(false))
			});
			AddFieldIfNotEmpty(SR.Correspondent_Details_Profile_Wmid, wmid, true);
			Fields.Add(new QrCodeField(wmid) { Label = SR.SelfInfo_QrCodeComment });
			AddFieldIfNotEmpty(SR.Correspondent_Details_Profile_Nick, u?.Nick);
			AddFieldIfNotEmpty(SR.Correspondent_Details_Profile_Name, $"{u?.FirstName} {u?.LastName}".Trim());
			AddFieldIfNotEmpty(SR.Correspondent_Details_Profile_Email, u?.Email, true);
			AddFieldIfNotEmpty(SR.Correspondent_Details_Profile_Phone, u?.Phone, true);
			AddFieldIfNotEmpty(SR.Correspondent_Details_Profile_Address, u?.GetFullAddress());
			if (u != null)
				AddFieldIfNotEmpty(SR.Correspondent_Details_Profile_RegistrationDate, u.RegistrationDate.FormatLocal());
			AddFieldIfNotEmpty(SR.Correspondent_Details_Profile_Passport, p?.GetPassportName());

			Fields.Add(new ButtonField(SR.SelfInfo_ChangeAvatar, new Command(async () => await ChangeAvatar().ConfigureAwait(false))));
			if (p != null && p.CanRequestFormalPassport())
				Fields.Add(new ButtonField(SR.Correspondent_Details_Profile_RequestFormal,
					new Command(async () => await Navigation.PushAsync<FormalPassport.Index>(false).ConfigureAwait(false))));
			if (p != null && !p.PhotoId)
				Fields.Add(new ButtonField(SR.PhotoId_Hint,
					new Command(async () => await Navigation.PushAsync<PhotoId.Index>(false).ConfigureAwait(false))));
			Fields.Add(new ButtonField(SR.SecurityState_Title,
				new Command(async () => await Navigation.PushAsync<SecurityState>(false).ConfigureAwait(false))));
			Fields.Add(new ButtonField(SR.SelfInfo_ShowQrCodeForNewDevice,
				new Command(async () => await Navigation.PushAsync<UserDevices.QrToken>(false).ConfigureAwait(false))));
			Fields.Add(new ButtonField(SR.SelfInfo_ServiceCancellation,
				new Command(async () => await Navigation.PushAsync<ServiceCancellation.Index>(false).ConfigureAwait(false))));
		}

		/// <summary>
		/// The new avatar shows once it is uploaded: the profile is built again.
		/// </summary>
		private Task ChangeAvatar()
		{
			return _user.SelectAndSetAvatar(() => Device.BeginInvokeOnMainThread(async () => await DoRefresh().ConfigureAwait(false)));
		}
	}
}
