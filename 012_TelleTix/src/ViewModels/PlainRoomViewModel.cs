using System;
using System.Threading.Tasks;
using App.Core;
using App.Core.Extensions;
using App.Core.DevicePlatform;
using App.Core.Security;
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
    /// A call shown by its own activity over the lock screen: it rings and asks before it joins
    /// the room; when the call ends the activity finishes; refusing it, or hanging up before it
    /// connects, refuses it.
    /// </summary>
    [RegisterViewAttribite(typeof(RoomPage))]
    public class PlainRoomViewModel : RoomViewModelBase
    {
        public PlainRoomViewModel(IDevicePlatform quaritro, IIncomingCallSound sound, IMessagingCenter mc) : base(quaritro, sound, mc)
        {
        }

        public Android.App.Activity Activity { get; set; }

        protected override bool AsksFirst => true;

        /// <summary>
        /// Ends the call as the back button does.
        /// </summary>
        public Task Finish()
        {
            OnBackButtonPressed();
            return Task.CompletedTask;
        }

        protected override async Task EndCall()
        {
            // CallTime is set once the call connects; hanging up before that refuses the call.
            var answered = !string.IsNullOrEmpty(CallTime);
            if (!answered)
                // The question, if the caller hung up while it was asked.
                await Resolver.Resolve<IPopupNavigation>().ClearStackBesidesToast().ConfigureAwait(true);
            await base.EndCall().ConfigureAwait(true);
            Activity?.Finish();
            if (answered)
                return;
            try
            {
                var u = Resolver.Resolve<UserManager>().GetUser(UserName);
                if (u != null)
                    await new BackgroundUserModel(u).Execute(new RejectCallRequest(RoomId), false).ConfigureAwait(false);
            }
            catch (Exception)
            {
            }
        }
    }
}
