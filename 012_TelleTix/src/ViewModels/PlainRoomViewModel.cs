using System.Threading.Tasks;
using App.Core.DevicePlatform;
using TelleTix.Core.Sounds;
using TelleTix.Pages;
using TelleTix.Pages.WmVideo;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
    /// <summary>
    /// A call shown by its own activity over the lock screen: when the call ends the activity
    /// finishes.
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
            await base.EndCall().ConfigureAwait(true);
            Activity?.Finish();
        }
    }
}
