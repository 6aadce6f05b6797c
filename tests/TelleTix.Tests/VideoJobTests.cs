using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Views;
using Api.Core.Requests.WmVideo;
using App.Droid.Renderers;
using IO.Swagger.Api;
using Resx;
using TalvoTor.Api.Requests.Login;
using TalvoTor.Api.Requests.Notifications;
using TelleTix.Controls;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using Org.Webrtc;
using TelleTix.WebRtc;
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
            // The room is rejected on the server once the screen has closed.
            Assert.Equal("rejected", await RoomStateComes(app.Server, room, "rejected"));
        }

        /// <summary>
        /// The other side's call view as its device shows it (the same control and renderer): it
        /// joins the room as this user while its call runs.
        /// </summary>
        internal static WebRtcVideoCall OtherSide(RunningApp app, string room, string user, Action connected, Action ended) => app.OnUi(() =>
        {
            var call = new WebRtcVideoCall { RoomId = room, UserName = user, ConnectedCommand = new Command(connected), DisconnectedCommand = new Command(ended) };
            Xamarin.Forms.Platform.Android.Platform.CreateRendererWithContext(call, app.Host.Activity);
            call.IsCallRunning = true;
            return call;
        });

        /// <summary>
        /// A call view's renderer (the listener of its camera switch), its remote and local video
        /// views, and the peer connections it keeps.
        /// </summary>
        private static (SurfaceViewRenderer remote, SurfaceViewRenderer local, PeerConnectionClient client) Views(WebRtcVideoCall call)
        {
            var renderer = (WebRtcVideoCallRenderer)call.OnCameraSwitch.Target;
            return ((SurfaceViewRenderer)renderer.Control.GetChildAt(0), (SurfaceViewRenderer)((ViewGroup)renderer.GetChildAt(1)).GetChildAt(0),
                (PeerConnectionClient)typeof(WebRtcVideoCallRenderer).GetField("peerConnectionClient", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(renderer));
        }

        private static IEnumerable<Element> Descendants(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Descendants));

        [Fact]
        public async Task A_call_connects_once_the_called_side_joins_its_room_and_ends_when_that_side_hangs_up()
        {
            var app = RunningApp.Instance;
            app.GoHome();
            app.Tap(SR.MainMenu_Chats);
            app.Tap("beta");
            Assert.True(app.Tap(SR.Correspondent_Details_VideoCall), app.Text);
            Assert.True(app.Until(() => Call()?.IsCallRunning == true), app.Text);
            var room = app.OnUi(() => Call().RoomId);

            var connected = false;
            var beta = OtherSide(app, room, "100000000002", () => connected = true, () => { });
            Assert.True(app.Until(() => connected && app.Text.Contains(SR.Video_CallRunning) && Call()?.CallTime?.StartsWith("00:00:") == true), app.Text);
            Assert.Equal("accepted", await RoomStateComes(app.Server, room, "accepted"));

            // Video: each side's view of the other holds the other's track; alpha's camera, in its
            // local view and sent to beta, goes off and on with the video switch, and the camera
            // switch turns it from the front camera (mirrored) to the back one and back.
            var alpha = app.OnUi(() => Views(Descendants(Application.Current.MainPage.Navigation.ModalStack.Last()).OfType<WebRtcVideoCall>().Single()));
            var betaViews = app.OnUi(() => Views(beta));
            Assert.True(app.Until(() => alpha.client.peers.Values.SingleOrDefault()?.remoteVideoTrack?.Sinks.Contains(alpha.remote) == true
                && betaViews.client.peers.Values.SingleOrDefault()?.remoteVideoTrack?.Sinks.Contains(betaViews.remote) == true), app.Text);
            var camera = (VideoTrack)alpha.client.peers.Values.Single().localVideoSender.Track();
            Assert.Contains(alpha.local, camera.Sinks);
            Assert.True(camera.Enabled() && alpha.local.Mirror);
            app.Tap("video_camera_off");
            Assert.True(app.Until(() => !camera.Enabled()), app.Text);
            app.Tap("video_camera_off");
            Assert.True(app.Until(() => camera.Enabled()), app.Text);
            var capturer = (Camera2Capturer)alpha.client.videoCapturer;
            Assert.Equal("1", capturer.CameraName);
            app.Tap("video_switch_camera");
            Assert.True(app.Until(() => capturer.CameraName == "0" && !alpha.local.Mirror), app.Text);
            app.Tap("video_switch_camera");
            Assert.True(app.Until(() => capturer.CameraName == "1" && alpha.local.Mirror), app.Text);

            // Beta hangs up: alpha's call ends and its screen closes.
            app.OnUi(() => beta.IsCallRunning = false);
            Assert.True(app.Until(() => Call() == null), app.Text);
        }

        [Fact]
        public async Task A_call_s_invitation_in_the_chat_refuses_or_answers_the_call_of_a_user_who_ignores_call_pushes()
        {
            var app = RunningApp.Instance;
            app.GoHome();
            var settings = Resolver.Resolve<TelleTix.Core.Settings.QuaritroClientSettings>();
            app.OnUi(() => settings.IgnoreVideoCalls = true);
            void Microphone(Android.Content.PM.Permission p) => Xamarin.Essentials.Platform.OnRequestPermissionsResult(0, new[] { "android.permission.RECORD_AUDIO" }, new[] { p });
            try
            {
                var gammaApi = new WmVideoApi(app.Server.Config((await new LoginPasswordRequest("100000000003", "gamma-pass-3").Execute(new LoginApi(app.Server.Config()))).Token));
                // The server's pushes of a call: the call's shows nothing, the chat message's brings the invitation.
                void Pushes(string room)
                {
                    foreach (var type in new[] { 609, 618 })
                        app.Host.Push(new Dictionary<string, string> { ["user"] = "100000000001", ["jsonData"] = BackgroundJobTests.ServerPush(app.Server, "100000000001", room, type) });
                }
                var refused = await new CreateRoomRequest("100000000001").Execute(gammaApi);
                Pushes(refused);
                app.Tap(SR.MainMenu_Chats);
                app.Tap("gamma");
                Assert.True(app.Until(() => app.Text.Contains(SR.Chat_Video_RoomInviteText) && app.Text.Contains(SR.Video_Reject)), app.Text);
                // What a room lookup reads before the refusal.
                var user = Resolver.Resolve<TelleTix.Core.Model.QuaritroUserModel>();
                var before = (await user.RecentMessages.GetWmVideoRoomStates(new List<Guid> { Guid.Parse(refused) })).Single();
                app.Tap(SR.Video_Reject);
                Assert.Equal("rejected", await RoomStateComes(app.Server, refused, "rejected"));

                // A second call, once the chat reads the refused room's state again (it keeps one 5 seconds):
                // its own invitation (the refused one's buttons gone) answers it.
                await Task.Delay(TimeSpan.FromSeconds(5));
                var room = await new CreateRoomRequest("100000000001").Execute(gammaApi);
                Pushes(room);
                Assert.True(app.Until(() => (RunningApp.Visible().BindingContext as TelleTix.ViewModels.Messages.Chat)?.Items.OfType<TelleTix.ViewModels.Messages.WmVideoInviteChatMessage>()
                    .Any(i => i.ShowCheckinPart && i.Item.Subject.Contains(Guid.Parse(room).ToString("N"))) == true && app.Text.Split(SR.Video_Answer).Length == 2), app.Text);
                // Once the chat has read the refusal, the refused room's state as before it comes in again (a late lookup's): it asks no more.
                TelleTix.Core.Chat.ChatHistoryItem Refused() => user.Chats.GetHistoryModel("100000000003").Items.Items.Single(i => i.Message?.Subject?.Contains(Guid.Parse(refused).ToString("N")) == true);
                Assert.True(app.Until(() => Refused().VideoRoomData?.Status == "rejected"), app.Text);
                app.OnUi(() => Refused().VideoRoomData = before);
                Assert.Equal(2, app.Text.Split(SR.Video_Answer).Length);

                // With the microphone refused, Answer opens no call and leaves it unanswered: the chat opened again asks about it.
                Microphone(Android.Content.PM.Permission.Denied);
                app.Tap(SR.Video_Answer);
                Assert.True(app.Until(() => app.Text.Contains(SR.Video_PermissonsRequiredToMakeCalls)), app.Text);
                Microphone(Android.Content.PM.Permission.Granted);
                app.GoHome();
                app.Tap(SR.MainMenu_Chats);
                app.Tap("gamma");
                Assert.True(app.Until(() => app.Text.Split(SR.Video_Answer).Length == 2), app.Text);
                app.Tap(SR.Video_Answer);
                Assert.True(app.Until(() => Call()?.IsCallRunning == true && Call().RoomId == room), app.Text);
                var connected = false;
                var gamma = OtherSide(app, room, "100000000003", () => connected = true, () => { });
                Assert.True(app.Until(() => connected && Call()?.CallTime?.StartsWith("00:00:") == true), app.Text);
                Assert.Equal("accepted", await RoomStateComes(app.Server, room, "accepted"));
                app.OnUi(() => gamma.IsCallRunning = false);
                Assert.True(app.Until(() => Call() == null), app.Text);
                // The call has ended: its room is finished (a final state, so no chat asks again).
                Assert.Equal("finished", await RoomStateComes(app.Server, room, "finished"));
            }
            finally
            {
                app.OnUi(() => settings.IgnoreVideoCalls = false);
                Microphone(Android.Content.PM.Permission.Granted);
            }
        }

        /// <summary>The room's state once it comes to this one (or after a minute).</summary>
        private static async Task<string> RoomStateComes(StandInServer server, string roomId, string state)
        {
            for (var end = DateTime.UtcNow.AddSeconds(60); await RoomState(server, roomId) != state && DateTime.UtcNow < end;)
                await Task.Delay(100);
            return await RoomState(server, roomId);
        }

        /// <summary>A site link tapped in the app (a chat message's, a notification's) opens its screen.</summary>
        private static void Link(RunningApp app, string url) => app.OnUi(() => { NavigationHelper.OpenUri(url).Execute(null); return 0; });

        [Fact]
        public void Links_a_debt_site_link_to_a_loan_opens_the_loan()
        {
            var app = RunningApp.Instance;
            app.GoHome();
            Link(app, "https://debt.example/credit/901");
            Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.Loan") && app.Text.Contains("30.00 WMZ")), app.Text);
        }

        [Fact]
        public void Links_a_debt_site_link_to_a_credit_line_opens_the_line()
        {
            var app = RunningApp.Instance;
            app.GoHome();
            Link(app, "https://debt.example/creditline/100000000002");
            Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.CreditLine") && app.Text.Contains($"{SR.WmDebt_CreditLine_AmountMax} | 150.00 WMZ")), app.Text);
        }

        [Fact]
        public void Links_a_payment_site_link_opens_the_provider_s_form_filled()
        {
            var app = RunningApp.Instance;
            app.GoHome();
            Link(app, "https://telepay.example/contractor/501?account=79001234567");
            Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Telepay.Pay") && app.Text.Contains("Demo Mobile") && app.Text.Contains("79001234567")), app.Text);
        }

        [Fact]
        public void Events_an_unanswered_group_invitation_counts_on_the_side_menu_s_events()
        {
            var app = RunningApp.Instance;
            app.GoHome();
            app.OnUi(() => ((FlyoutPage)Application.Current.MainPage).IsPresented = true);
            var shown = app.Until(() => app.Text.Contains(SR.MainMenu_Events + " | 1"));
            app.OnUi(() => ((FlyoutPage)Application.Current.MainPage).IsPresented = false);
            Assert.True(shown, app.Text);
        }

        [Fact]
        public async Task Signal_typing_in_a_chat_shows_on_the_other_side_both_ways()
        {
            var app = RunningApp.Instance;
            app.GoHome();
            var token = await new GetWmSignalrTokenRequest().Execute(new NotificationsApi(app.Server.Config(await ServerJobTests.SignIn(app.Server, "beta", "beta-pass-2"))));
            var beta = new SocketIOClient.SocketIO(app.Server.Url, new SocketIOClient.SocketIOOptions
            {
                Query = new[] { new KeyValuePair<string, string>("token", token) },
                Transport = SocketIOClient.Transport.TransportProtocol.WebSocket,
            });
            var alphaTypes = new TaskCompletionSource<string>();
            beta.On("startTyping", r => alphaTypes.TrySetResult(r.ToString()));
            await beta.ConnectAsync();

            app.Tap(SR.MainMenu_Chats);
            app.Tap("beta");
            // Beta types until the chat's channel is up and its header says so (the header's detail line).
            var shown = false;
            for (var end = DateTime.UtcNow.AddSeconds(60); !shown && DateTime.UtcNow < end;)
            {
                await beta.EmitAsync("startTyping", "{\"wmid\":\"100000000001\"}");
                shown = app.Until(() => (RunningApp.Visible().BindingContext as TelleTix.ViewModels.Messages.Chat)?.TitleViewDetails == SR.Chat_Typing, 1);
            }
            Assert.True(shown, app.Text);

            // Alpha types, key by key.
            app.Type(1, "h");
            app.Type(1, "he");
            Assert.True(alphaTypes.Task.Wait(TimeSpan.FromSeconds(60)));
            Assert.Contains("100000000001", alphaTypes.Task.Result);
            app.Type(1, "");
            await beta.EmitAsync("stopTyping", "{\"wmid\":\"100000000001\"}");
            await beta.DisconnectAsync();
            beta.Dispose();
        }

        [Fact]
        public void CheckIn_a_contact_s_location_request_push_is_uploaded_as_a_check_point()
        {
            var app = RunningApp.Instance;
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Settings);
            app.Tap(SR.Settings_CheckIn_Title);
            Assert.True(app.Until(() => TelleTix.DeviceStandIn.Screen.Read().Flip(SR.Settings_CheckIn_EnableEventLocationTrackingHint)), app.Text);
            var settings = Resolver.Resolve<TelleTix.Core.Settings.QuaritroClientSettings>();
            Assert.Equal(new[] { "100000000001" }, settings.EnableEventCheckInWmids);
            try
            {
                new TelleTix.Push.FcmMessagingService().OnMessageReceived(new Firebase.Messaging.RemoteMessage(new Dictionary<string, string>
                {
                    ["user"] = "100000000001", ["count"] = "1", ["title"] = "beta", ["text"] = "Where are you?",
                    ["jsonData"] = "{\"type\":616,\"data\":{\"Kind\":0,\"RefId\":77,\"Message\":\"Where are you?\",\"Sender\":\"100000000002\",\"SenderNick\":\"beta\"}}",
                }));

                Assert.True(app.Until(() => app.Server.Store.FindUser("100000000001").CheckPoints.Any(p => (int)p.Type == 21 && p.ReferenceId == 77)));
                Assert.NotNull(app.Server.Store.FindUser("100000000001").CheckInSettings);
            }
            finally
            {
                app.OnUi(() => settings.EnableEventCheckInWmids = new string[0]);
            }
        }
    }
}
