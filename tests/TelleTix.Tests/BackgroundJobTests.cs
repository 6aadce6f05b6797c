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
			// The counts the app asked the server for at its start are in.
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Services.More")
				&& ((TelleTix.Core.Model.QuaritroUserModel)global::App.Core.Model.AppModel.Instance.CurrentUser).Notifications.Counters.ContainsKey(Alpha)));

			Push("{\"type\":614,\"data\":{\"MessagesV2\":7,\"Transactions\":2}}");
			Assert.True(app.Until(() => Screen().Contains($"{SR.MainMenu_Chats} | 7") && Screen().Contains($"{SR.MainMenu_Transactions} | 2")), app.Text);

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

		[Fact]
		public async Task Call_a_call_push_shows_the_incoming_call_and_hanging_up_rejects_it()
		{
			app.GoHome();
			var beta = (await new LoginPasswordRequest(Beta, "beta-pass-2").Execute(new LoginApi(app.Server.Config()))).Token;
			var room = await new CreateRoomRequest(Alpha).Execute(new WmVideoApi(app.Server.Config(beta)));

			Push($"{{\"type\":618,\"data\":{{\"roomid\":\"{room}\",\"caller\":\"{Beta}\",\"callerNick\":\"beta\",\"date\":\"{DateTimeOffset.UtcNow.ToUnixTimeSeconds()}\"}}}}");
			Assert.True(app.Until(() => Application.Current.MainPage.Navigation.ModalStack.LastOrDefault()?.BindingContext is TelleTix.ViewModels.IncomingCallViewModel), app.Text);
			Assert.True(app.Until(() => Screen().Contains(SR.Video_IncomingCall) && Screen().Contains("beta")), app.Text);

			Assert.True(app.Tap("video_call_reject"), app.Text);
			Assert.True(app.Until(() => Application.Current.MainPage.Navigation.ModalStack.Count == 0), app.Text);
			Assert.True(await RoomComesTo("rejected", beta, room));
		}

		[Fact]
		public void Call_a_refusal_push_ends_the_outgoing_call()
		{
			app.GoHome();
			app.OnUi(() => TelleTix.Core.Ioc.Resolver.Resolve<TelleTix.Core.Mvvm.ViewModelNavigation>().PushAsync<CorrDetailsIndex>((vm, p) => vm.Wmid = Beta));
			Assert.True(app.Tap(SR.Correspondent_Details_AudioCall), app.Text);
			Assert.True(app.Until(() => (Application.Current.MainPage.Navigation.ModalStack.LastOrDefault()?.BindingContext as WmVideoRoomViewModel)?.IsCallRunning == true), app.Text);
			var room = app.OnUi(() => ((WmVideoRoomViewModel)Application.Current.MainPage.Navigation.ModalStack.Last().BindingContext).RoomId);

			Push($"{{\"type\":619,\"data\":{{\"roomid\":\"{room}\"}}}}");
			Assert.True(app.Until(() => Application.Current.MainPage.Navigation.ModalStack.Count == 0), app.Text);
		}

		[Fact]
		public async Task Call_the_call_screen_an_intent_opens_answers_when_it_joins_the_room_and_closes_with_the_call()
		{
			app.GoHome();
			var beta = (await new LoginPasswordRequest(Beta, "beta-pass-2").Execute(new LoginApi(app.Server.Config()))).Token;
			var room = await new CreateRoomRequest(Alpha).Execute(new WmVideoApi(app.Server.Config(beta)));
			var intent = new Android.Content.Intent(Android.App.Application.Context, typeof(VideoRoomActivity)).PutExtra("VideoCallExtras",
				Newtonsoft.Json.JsonConvert.SerializeObject(new { user = Alpha, jsonData = new { type = 400, data = new { roomid = room, caller = Beta, callerNick = "beta" } } }));

			var call = app.OnUi(() => app.Host.Launch(intent));
			try
			{
				Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.PlainRoomViewModel") && Screen().Contains("beta")), app.Text);
				// The caller's call view is in the room: the call connects.
				var ended = false;
				var caller = VideoJobTests.OtherSide(app, room, Beta, () => { }, () => ended = true);
				Assert.True(app.Until(() => Screen().Contains(SR.Video_CallRunning)), app.Text);
				Assert.True(await RoomComesTo("accepted", beta, room));

				// Hanging up here ends it on the caller's side too.
				Assert.True(app.Tap("video_call_reject"), app.Text);
				Assert.True(app.Until(() => call.IsDestroyed && ended), app.Text);
				app.OnUi(() => caller.IsCallRunning = false);
				BackAfterAWhile("TelleTix.ViewModels.Purses.Index");
			}
			finally
			{
				if (!call.IsFinishing)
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
