using System;
using System.Threading.Tasks;
using App.Core;
using App.Core.DevicePlatform;
using App.Core.Security;
using TelleTix.Core.Ioc;
using TelleTix.Core.Sounds;
using TelleTix.Pages;
using TelleTix.Pages.WmVideo;
using TalvoTor.Api.Requests.WmVideo;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
    /// <summary>
    /// A call shown by its own activity over the lock screen: when the call ends the activity
    /// finishes; hanging up before it connects refuses it.
    /// </summary>
    [RegisterViewAttribite(typeof(RoomPage))]
    public class PlainRoomViewModel : RoomViewModelBase
    {
        public PlainRoomViewModel(IDevicePlatform quaritro, IIncomingCallSound sound, IMessagingCenter mc) : base(quaritro, sound, mc)
        {
        }

        public Android.App.Activity Activity { get; set; }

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
