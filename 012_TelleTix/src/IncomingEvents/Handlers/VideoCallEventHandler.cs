/*
 * Shows the incoming-call screen for a video call event, unless video calls are turned off in
 * settings or the call is too old to answer.
 */
using System;
using System.Threading.Tasks;
using App.Core.IncomingEvents;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Popup;
using TelleTix.Core.Settings;
using TelleTix.ViewModels;
using Xamarin.Forms;

namespace TelleTix.IncomingEvents.Handlers
{
    public class VideoCallEventHandler : IncomingEventHandler<VideoCallIncomingEvent>
    {
        /// <summary>
        /// A call is dropped once its time plus 180 seconds falls before now. A call stamped 181
        /// seconds ago is ignored, while one stamped 179 seconds ago is shown.
        /// </summary>
        public static readonly TimeSpan CallingTimeout = TimeSpan.FromSeconds(180);

        readonly QuaritroClientSettings _sett;

        public VideoCallEventHandler(QuaritroClientSettings sett)
        {
            _sett = sett;
        }

        public override async Task Handle(VideoCallIncomingEvent ev)
        {
            var type = ev.PushType;
            if(_sett.IgnoreVideoCalls)
                return;
            
            // ToUniversalTime leaves a Utc value unchanged and treats Local or Unspecified kinds
            // as local time.
            var time = ev.VideoCallUtcDate.ToUniversalTime();
            
            if(time.Add(CallingTimeout)< DateTime.UtcNow)
                return;

            if (ev.IsVideoCall && !string.IsNullOrEmpty(ev.VideoRoomId))
            {
                var page = ViewFactory.CreatePageParallel<IncomingCallViewModel>((IncomingCallViewModel vm,Page p) =>
                {
                    vm.RoomId = ev.VideoRoomId.ToUpperInvariant();
                    vm.User = ev.User;
                    vm.MessageId = ev.MessageId;
                    vm.AudioOnly = ev.NoVideo;
                    vm.Wmid = ev.Wmid;
                    vm.Nick = ev.Nick;
                });

                // The page is pushed modally straight onto the application's main page navigation,
                // not through ViewModelNavigation.
                await Application.Current.MainPage.Navigation.PushModalAsync(page).ConfigureAwait(false);
            }
        }

    }
}
