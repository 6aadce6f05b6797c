using System.Threading.Tasks;
using App.Core.DevicePlatform;
using TelleTix.Core.Sounds;
using Xamarin.Forms;

namespace TelleTix.ViewModels
{
    /// <summary>
    /// A call shown as a modal page of the app: when the call ends the page closes.
    /// </summary>
    public abstract class RoomViewModel : RoomViewModelBase
    {
        protected RoomViewModel(IDevicePlatform quaritro, IIncomingCallSound sound, IMessagingCenter mc) : base(quaritro, sound, mc)
        {
        }

        protected override async Task EndCall()
        {
            await base.EndCall().ConfigureAwait(true);
            await Navigation.PopModalAsync().ConfigureAwait(false);
        }
    }
}
