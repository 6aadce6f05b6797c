using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core.Requests.WmVideo;
using IO.Swagger.Api;
using Resx;
using TalvoTor.Api.Requests.Login;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using Xamarin.Forms;
using Xunit;

namespace TelleTix.Tests
{
    /// <summary>
    /// The video-call job on the running app, on a device without camera.
    /// </summary>
    [Collection("Resolver")]
    public class VideoJobTests
    {
        private static WmVideoRoomViewModel Call() =>
            Application.Current.MainPage.Navigation.ModalStack.LastOrDefault()?.BindingContext as WmVideoRoomViewModel;

        /// <summary>The room's state as the called side (beta) reads it from the server.</summary>
        private static async Task<string> RoomState(StandInServer server, string roomId)
        {
            var beta = await new LoginPasswordRequest("100000000002", "beta-pass-2").Execute(new LoginApi(server.Config()));
            var states = await new GetRoomStatesRequest(new List<Guid> { Guid.Parse(roomId) }).Execute(new WmVideoApi(server.Config(beta.Token)));
            return states.Single().Status;
        }

        [Fact]
        public async Task A_call_from_a_contact_card_opens_a_room_and_hanging_up_unanswered_rejects_it()
        {
            var app = RunningApp.Instance;
            app.GoHome();

            // The contact's card, as a contact link opens it.
            app.OnUi(() => Resolver.Resolve<ViewModelNavigation>().PushAsync<CorrDetailsIndex>((vm, p) => vm.Wmid = "100000000002"));
            Assert.True(app.Tap(SR.Correspondent_Details_AudioCall), app.Text);
            Assert.True(app.Until(() => Call()?.IsCallRunning == true), app.Text);
            var room = app.OnUi(() => Call().RoomId);
            Assert.Equal("calling", await RoomState(app.Server, room));
            Assert.Contains(SR.Video_OutgoingCallIntro, app.Text);

            // The round red button ends the call.
            Assert.True(app.Tap("video_call_reject"), app.Text);
            Assert.True(app.Until(() => Call() == null), app.Text);
            Assert.Equal("rejected", await RoomState(app.Server, room));
        }
    }
}
