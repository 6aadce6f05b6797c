using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Api.Core.Requests.WmVideo;
using IO.Swagger.Api;
using Resx;
using TalvoTor.Api.Requests.Login;
using Xamarin.Forms;
using Xunit;

namespace TelleTix.Tests
{
	/// <summary>The jobs that run without a screen of their own: pushes, calls coming in, queued messages (the running app, signed in as alpha).</summary>
	[Collection("Resolver")]
	public class BackgroundJobTests
	{
		const string Alpha = "100000000001", Beta = "100000000002";
		readonly RunningApp app = RunningApp.Instance;

		/// <summary>A push for alpha as FCM hands it to the device, carrying this event.</summary>
		static void Push(string jsonData, string count = null)
		{
			var data = new Dictionary<string, string> { ["user"] = Alpha, ["jsonData"] = jsonData };
			if (count != null)
				data["count"] = count;
			new TelleTix.Push.FcmMessagingService().OnMessageReceived(new Firebase.Messaging.RemoteMessage(data));
		}

		static string Screen() => DeviceStandIn.Screen.Read().ToString();

		/// <summary>Back in the app after a while, it may ask for its PIN before this screen shows again.</summary>
		void BackAfterAWhile(string viewModel)
		{
			app.AfterPinUntil(() => RunningApp.Shows(viewModel));
		}

		[Fact]
		public void Push_counters_show_on_the_menu_and_a_zero_total_clears_them()
		{
			app.GoHome();
			app.Tap(SR.BottomMenu_More);
			// The counts the app asked the server for at its start are in, and those it asks for
			// as it comes back to the front (after a test before) too: its background work has
			// been through its queue.
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Services.More")
				&& ((TelleTix.Core.Model.QuaritroUserModel)global::App.Core.Model.AppModel.Instance.CurrentUser).Notifications.Counters.ContainsKey(Alpha)));
			var settled = new TaskCompletionSource<bool>();
			global::App.Core.BackgroundWork.TryEnqueue(() => Task.FromResult(settled.TrySetResult(true)), 0);
			Assert.True(settled.Task.Wait(TimeSpan.FromSeconds(60)));

			Push("{\"type\":614,\"data\":{\"MessagesV2\":7,\"Transactions\":2}}");
			Assert.True(app.Until(() => Screen().Contains($"{SR.MainMenu_Chats} | 7") && Screen().Contains($"{SR.MainMenu_Transactions} | 2")), app.Text);
			// Opened again, the menu shows the counts there are at once.
			app.Tap(SR.MainMenu_Purses);
			app.Tap(SR.BottomMenu_More);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Services.More")
				&& Screen().Contains($"{SR.MainMenu_Chats} | 7") && Screen().Contains($"{SR.MainMenu_Transactions} | 2")), app.Text);

			Push("{\"type\":5,\"data\":{}}", "0");
			Assert.True(app.Until(() => !Screen().Contains($"{SR.MainMenu_Chats} | 7") && !Screen().Contains($"{SR.MainMenu_Transactions} | 2")), app.Text);
		}

		[Fact]
		public async Task Push_a_transfer_push_refreshes_the_purses_home()
		{
			app.GoHome();
			string Main() => Screen().Split('\n').First(l => l.Contains("Z100000000011 |"));
			var before = app.OnUi(Main);
			var wm = new WmTransactionApi(app.Server.Config(await ServerJobTests.SignIn(app.Server, "beta", "beta-pass-2")));
			var started = await new Api.Core.Requests.WmTransactionInitiateRequest(new IO.Swagger.Model.TalvoTorWebModelsWmTransactionInitiateTransactionModel(
				Amount: 5m, ToPurse: "Z100000000011", FromPurse: "Z100000000021", Notes: "change")).Execute(wm);
			await new Api.Core.Requests.WmTransactionCompleteRequest(started.OperationId).Execute(wm);

			Push("{\"type\":602,\"data\":{}}");
			Assert.True(app.Until(() => Main() != before), app.Text);
		}

		/// <summary>Whether the room comes to this state, as the caller (beta, signed in with this token) reads it.</summary>
		async Task<bool> RoomComesTo(string state, string token, string room)
		{
			for (var end = DateTime.UtcNow.AddSeconds(60); DateTime.UtcNow < end; await Task.Delay(100))
				if ((await new GetRoomStatesRequest(new List<Guid> { Guid.Parse(room) }).Execute(new WmVideoApi(app.Server.Config(token)))).Single().Status == state)
					return true;
			return false;
		}

		/// <summary>The push of this type the server sent this user last about this room (its event's data).</summary>
		internal static string ServerPush(StandInServer server, string to, string room, int type)
		{
			lock (server.Store)
				return server.Store.Pushes.Last(p => p.To == to && p.JsonData.Contains(room) && p.JsonData.Contains($"\"type\":{type},")).JsonData;
		}

		/// <summary>Whether the phone sounds its ringtone (the incoming call's ringing).</summary>
		internal static bool Rings() => Android.Media.Ringtone.Sounding.Any(s => s.Contains("ringtone"));

		[Fact]
		public async Task Call_a_call_push_rings_and_asks_and_refused_the_caller_hears_of_the_refusal()
		{
			app.GoHome();
			var beta = (await new LoginPasswordRequest(Beta, "beta-pass-2").Execute(new LoginApi(app.Server.Config()))).Token;
			var room = await new CreateRoomRequest(Alpha).Execute(new WmVideoApi(app.Server.Config(beta)));

			Push(ServerPush(app.Server, Alpha, room, 618));
			Assert.True(app.Until(() => Application.Current.MainPage.Navigation.ModalStack.LastOrDefault()?.BindingContext is TelleTix.ViewModels.IncomingCallViewModel), app.Text);
			// It rings and asks before it joins the room.
			Assert.True(app.Until(() => Screen().Contains(SR.Video_IncomingCall) && Screen().Contains("beta") && Screen().Contains(SR.Video_Answer) && Rings()), app.Text);
			Assert.Equal("calling", (await new GetRoomStatesRequest(new List<Guid> { Guid.Parse(room) }).Execute(new WmVideoApi(app.Server.Config(beta)))).Single().Status);

			Assert.True(app.Tap(SR.Video_Reject), app.Text);
			Assert.True(app.Until(() => Application.Current.MainPage.Navigation.ModalStack.Count == 0 && !Rings()), app.Text);
			Assert.True(await RoomComesTo("rejected", beta, room));
			Assert.NotNull(ServerPush(app.Server, Beta, room, 619));
		}

		[Fact]
		public async Task Call_the_called_side_s_refusal_ends_the_outgoing_call_as_rejected()
		{
			app.GoHome();
			app.OnUi(() => TelleTix.Core.Ioc.Resolver.Resolve<TelleTix.Core.Mvvm.ViewModelNavigation>().PushAsync<CorrDetailsIndex>((vm, p) => vm.Wmid = Beta));
			Assert.True(app.Tap(SR.Correspondent_Details_AudioCall), app.Text);
			Assert.True(app.Until(() => (Application.Current.MainPage.Navigation.ModalStack.LastOrDefault()?.BindingContext as WmVideoRoomViewModel)?.IsCallRunning == true), app.Text);
			var room = app.OnUi(() => ((WmVideoRoomViewModel)Application.Current.MainPage.Navigation.ModalStack.Last().BindingContext).RoomId);

			// Beta refuses; the server's call-state push comes to alpha.
			var beta = (await new LoginPasswordRequest(Beta, "beta-pass-2").Execute(new LoginApi(app.Server.Config()))).Token;
			await new TalvoTor.Api.Requests.WmVideo.RejectCallRequest(room).Execute(new WmVideoApi(app.Server.Config(beta)));
			Push(ServerPush(app.Server, Alpha, room, 619));
			Assert.True(app.Until(() => Screen().Contains(SR.Video_CallRejected)), app.Text);
			Assert.True(app.Until(() => Application.Current.MainPage.Navigation.ModalStack.Count == 0), app.Text);
		}

		[Fact]
		public async Task Call_a_call_push_in_the_background_shows_the_full_screen_call_which_asks_and_answered_connects()
		{
			app.GoHome();
			var beta = (await new LoginPasswordRequest(Beta, "beta-pass-2").Execute(new LoginApi(app.Server.Config()))).Token;
			var room = await new CreateRoomRequest(Alpha).Execute(new WmVideoApi(app.Server.Config(beta)));

			// The app is in the background: the call push starts the full-screen call, which the device shows.
			app.OnUi(() => { app.Host.Pause(); return 0; });
			Push(ServerPush(app.Server, Alpha, room, 618));
			Android.App.Activity call = null;
			try
			{
				Assert.True(app.Until(() => (call ??= app.Host.LaunchStarted()) != null), app.Text);
				Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.PlainRoomViewModel") && Screen().Contains("beta") && Screen().Contains(SR.Video_Answer) && Rings()), app.Text);
				var page = app.OnUi(() => (TelleTix.ViewModels.ViewModelBase)RunningApp.Visible().BindingContext);
				Assert.True(app.Tap(SR.Yes), app.Text);
				// The caller's call view is in the room: the call connects.
				var ended = false;
				var caller = VideoJobTests.OtherSide(app, room, Beta, () => { }, () => ended = true);
				Assert.True(app.Until(() => Screen().Contains(SR.Video_CallRunning) && Screen().Contains("00:00:") && !Rings()), app.Text);
				Assert.True(await RoomComesTo("accepted", beta, room));

				// Hanging up here ends it on the caller's side too.
				Assert.True(app.Tap("video_call_reject"), app.Text);
				Assert.True(app.Until(() => call.IsDestroyed && ended), app.Text);
				// Its page has gone with it (else its ringing timeout would find it shown).
				Assert.False(app.OnUi(() => page.IsVisible));
				app.OnUi(() => caller.IsCallRunning = false);
				BackAfterAWhile("TelleTix.ViewModels.Purses.Index");
			}
			finally
			{
				if (call == null)
					app.OnUi(() => { app.Host.Resume(); return 0; });
				else if (!call.IsFinishing)
					app.OnUi(() => { call.Finish(); return 0; });
			}
		}

		[Fact]
		public async Task Chats_a_message_written_offline_is_sent_when_the_app_comes_back()
		{
			app.GoHome();
			app.Tap(SR.MainMenu_Chats);
			app.Tap("beta");
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.Chat") && Screen().Contains("Hi, I sent you the invoice")));
			// The app's start-up work is done (its own first pass over the queue with it).
			var settled = new TaskCompletionSource<bool>();
			global::App.Core.BackgroundWork.TryEnqueue(() => Task.FromResult(settled.TrySetResult(true)), 0);
			await settled.Task;
			Xamarin.Essentials.Connectivity.NetworkAccess = Xamarin.Essentials.NetworkAccess.None;
			try
			{
				app.Type(1, "written in the tunnel");
				app.Tap("send_message");
				// Shown in the chat, queued; the queue's pass finds the device offline.
				Assert.True(app.Until(() => Screen().Contains("• written in the tunnel")), app.Text);
				await TelleTix.Core.Messages.MessageQueueBackgroundRunner.Run();
			}
			finally
			{
				Xamarin.Essentials.Connectivity.NetworkAccess = Xamarin.Essentials.NetworkAccess.Internet;
			}

			// Online again while the app is away; it sends the queue when the user comes back.
			app.OnUi(() => { app.Host.Pause(); app.Host.Resume(); return 0; });
			BackAfterAWhile("TelleTix.ViewModels.Messages.Chat");
			var beta = new MessagesApi(app.Server.Config(await ServerJobTests.SignIn(app.Server, "beta", "beta-pass-2")));
			var sent = false;
			for (var end = DateTime.UtcNow.AddSeconds(60); !sent && DateTime.UtcNow < end; await Task.Delay(100))
				sent = (await new Api.Core.Requests.GetNewChatMessagesRequest(Alpha, 0).Execute(beta)).Any(m => m.Text == "written in the tunnel" && m.IsIncome);
			Assert.True(sent);
		}
	}
}
