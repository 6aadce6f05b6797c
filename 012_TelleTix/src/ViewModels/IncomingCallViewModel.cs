using System;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Extensions;
using App.Core;
using App.Core.Security;
using App.Core.DevicePlatform;
using TelleTix.Core.Ioc;
using TelleTix.Core.Sounds;
using TelleTix.Pages;
using TelleTix.Pages.WmVideo;
using TalvoTor.Api.Requests.WmVideo;
using Rg.Plugins.Popup.Contracts;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
	/// <summary>
	/// A contact's call coming in while the app is open (a push or the real-time channel), shown
	/// modally on the call screen: it rings and asks before it joins the room, and joining answers
	/// it; refusing it, or hanging up before it connects, refuses it. User is the account the call
	/// is for; MessageId the chat message that carried it.
	/// </summary>
	[RegisterViewAttribite(typeof(RoomPage))]
	public class IncomingCallViewModel : RoomViewModel
	{
		public string User { get; set; }
		public long MessageId { get; set; }
		public bool AudioOnly { get; set; }

		public IncomingCallViewModel(IDevicePlatform quaritro, IIncomingCallSound sound, IMessagingCenter mc) : base(quaritro, sound, mc)
		{
		}

		protected override bool AsksFirst => true;

		protected override Task LoadData(ApiRequestMode mode)
		{
			if (InitData == null)
			{
				InitData = new IncomingRoomInitData(RoomId, Wmid, !AudioOnly) { Nick = Nick };
				UserName = User;
			}

			return base.LoadData(mode);
		}

		protected override async Task EndCall()
		{
			// CallTime is set once the call connects.
			var answered = !string.IsNullOrEmpty(CallTime);
			if (!answered)
				// The question, if the caller hung up while it was asked.
				await Resolver.Resolve<IPopupNavigation>().ClearStackBesidesToast().ConfigureAwait(true);
			await base.EndCall().ConfigureAwait(true);
			if (answered)
				return;
			try
			{
				var u = Resolver.Resolve<UserManager>().GetUser(User);
				if (u != null)
					await new BackgroundUserModel(u).Execute(new RejectCallRequest(RoomId), false).ConfigureAwait(false);
			}
			catch (Exception)
			{
			}
		}
	}
}
