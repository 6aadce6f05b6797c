using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core.Requests.WmVideo;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.CaldeTor;
using TalvoTor.Api.Requests.CaldeTor;
using TalvoTor.Api.Requests.Login;
using TalvoTor.Api.Requests.Notifications;
using Xunit;

namespace TelleTix.Tests
{
	/// <summary>The jobs of notifications, events' invitations and discussions, and the call screen, driven in the running app (signed in as alpha).</summary>
	[Collection("Resolver")]
	public class EventJobTests
	{
		const string Alpha = "100000000001", Beta = "100000000002";
		readonly RunningApp app = RunningApp.Instance;

		static string Screen() => DeviceStandIn.Screen.Read().ToString();

		/// <summary>Back in the app after a while, it may ask for its PIN before this screen shows again.</summary>
		void BackAfterAWhile(Func<bool> shown)
		{
			app.AfterPinUntil(shown);
		}

		void Events(string tab)
		{
			app.GoHome();
			app.OnUi(() => ((Xamarin.Forms.FlyoutPage)Xamarin.Forms.Application.Current.MainPage).IsPresented = true);
			app.Tap(SR.MainMenu_Events);
			app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.Index"));
			app.Tap(tab);
		}

		[Fact]
		public void Notifications_the_chats_bell_opens_the_notifications_whose_row_opens_its_details()
		{
			app.GoHome();
			app.Tap(SR.MainMenu_Chats);
			Assert.True(app.Tap("toptoolbar_notification"), app.Text);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Notifications.List")), app.Text);
			app.Tap("Your demo account is ready.");
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Notifications.Details") && Screen().Contains("Welcome")), app.Text);
		}

		[Fact]
		public async Task Push_a_code_push_confirmed_sends_its_code_to_the_site()
		{
			app.GoHome();
			app.OnUi(() => { app.Host.Pause(); return 0; });
			new TelleTix.Push.FcmMessagingService().OnMessageReceived(new Firebase.Messaging.RemoteMessage(new Dictionary<string, string>
			{
				["user"] = Alpha, ["count"] = "1", ["title"] = "TelleTix", ["text"] = "Code for site login: 4821",
				["jsonData"] = "{\"type\":612,\"data\":{\"id\":2,\"text\":\"Code for site login: 4821\",\"code\":\"4821\",\"canSendToSite\":true}}",
			}));
			var shown = app.OnUi(() => ((Android.App.NotificationManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.NotificationService))
				.GetActiveNotifications().Select(x => x.Notification).LastOrDefault(x => x.Text == "Code for site login: 4821"));
			Assert.NotNull(shown);
			app.OnUi(() => { app.Host.Open(shown.ContentIntent.Intent); return 0; });
			BackAfterAWhile(() => Screen().Contains("4821") && Screen().Contains($"[ {SR.Notifications_List_PushAnswer} ]"));

			app.Tap(SR.Notifications_List_PushAnswer);
			var api = new NotificationsApi(app.Server.Config(await ServerJobTests.SignIn(app.Server, "alpha", "alpha-pass-1")));
			for (var end = DateTime.UtcNow.AddSeconds(60); (await new GetNotificationByIdRequest(2).Execute(api)).CanSendToSite && DateTime.UtcNow < end;)
				await Task.Delay(100);
			Assert.False((await new GetNotificationByIdRequest(2).Execute(api)).CanSendToSite);
		}

		[Fact]
		public void Events_an_invitation_from_the_notifications_is_accepted_and_its_group_joins_the_groups()
		{
			// gamma invites alpha to a group alpha is not in (the seed's invitation stays for other tests).
			lock (app.Server.Store)
				app.Server.Store.EventNotifications[Alpha].Add(new TalvoTorWebModelsCaldeTorNotificationViewModel
				{
					Id = 1301, Type = TalvoTorWebModelsCaldeTorNotificationViewModel.TypeEnum.NUMBER_1, Text = "gamma invites you to the group Runners",
					User = new TalvoTorWebModelsCaldeTorUserPublicDataViewModel { Wmid = "100000000003", Nickname = "gamma", Icon = new TalvoTorWebModelsCaldeTorIconViewModel() },
					Group = new TalvoTorWebModelsCaldeTorGroupViewModel { Uid = "6f1c2a9e-0000-4000-8000-000000000003", Name = "Runners", DescShort = "Morning runs" },
				});
			Events(SR.CaldeTor_Index_Notifications);
			app.Tap("group Runners");
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.Groups.InviteViewModel") && Screen().Contains("Runners")), app.Text);
			app.Tap(SR.CaldeTor_Feed_Accept_Offer);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.FeedViewModel") && Screen().Contains("== Runners ==")), app.Text);
			app.Tap(SR.CaldeTor_Group_Details_Title);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.Groups.DetailsViewModel") && Screen().Contains("Morning runs")), app.Text);

			Events(SR.CaldeTor_Index_Groups);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.GroupsViewModel") && Screen().Contains("Runners")), app.Text);
			Assert.DoesNotContain("TelleTix.ViewModels.Group", app.Text);
		}

		[Fact]
		public async Task Events_a_discussion_takes_a_comment_and_a_reaction_and_shows_who_reacted_who_read_it_and_its_details()
		{
			app.GoHome();
			var beta = new CaldeTorApi(app.Server.Config(await ServerJobTests.SignIn(app.Server, "beta", "beta-pass-2")));
			var post = await new CreateEventRequest(new TalvoTorWebModelsCaldeTorCreateEventModel("Kayaks on Saturday")).Execute(beta);
			await new GetDiscussionInitDataRequest(post.Id).Execute(beta);
			app.OnUi(() => { app.Host.Open($"quaritro://events?eventId={post.Id}"); return 0; });
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.DiscussionViewModel") && Screen().Contains("Kayaks on Saturday")), app.Text);

			// The event's row: its menu gives a reaction, which a comment written after it leaves, and its reactions lead to who gave them.
			Assert.True(app.Until(() => DeviceStandIn.Screen.Read().Hold("Kayaks on Saturday")), app.Text);
			app.Tap(SR.CaldeTor_Discussion_AddReaction);
			app.Tap("Like");
			Assert.True(app.Until(() => Screen().Contains(SR.CaldeTor_Discussion_ViewAllReactions)), app.Text);
			app.Tap(app.OnUi(() => DeviceStandIn.Screen.IconText(ImageHelper.Fab.Chat)));
			app.Type(1, "Count me in");
			app.Tap("OK");
			Assert.True(app.Until(() => Screen().Contains("Count me in")), app.Text);
			Assert.Contains(await new GetDiscussionRequest(post.Id, 0, 20).Execute(beta), x => x.Message == "Count me in" && x.Author.Wmid == Alpha);

			Assert.True(app.Tap(SR.CaldeTor_Discussion_ViewAllReactions), app.Text);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.Discussion.ReactionUsersViewModel") && Screen().Contains(Alpha)), app.Text);
			Assert.Contains((await new GetEventReactionsUsersRequest(post.Id, UserReactionType.Any).Execute(beta)).Items, x => x.Wmid == Alpha && x.Reaction == 1);

			app.OnUi(() => app.Host.Back());
			app.Tap(SR.CaldeTor_Discussion_EventViewers);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.Discussion.DiscussionViewersViewModel") && Screen().Contains(Alpha) && Screen().Contains(Beta)), app.Text);
			app.OnUi(() => app.Host.Back());
			app.Tap(SR.CaldeTor_Discussion_Details_Title);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.Discussion.DetailsViewModel") && Screen().Contains($"{SR.CaldeTor_Discussion_Details_CommentCount} | 1")), app.Text);
		}

		[Fact]
		public async Task Call_the_call_screen_closes_when_the_caller_hangs_up_while_it_rings()
		{
			app.GoHome();
			var beta = new WmVideoApi(app.Server.Config((await new LoginPasswordRequest(Beta, "beta-pass-2").Execute(new LoginApi(app.Server.Config()))).Token));
			var room = await new CreateRoomRequest(Alpha).Execute(beta);
			var intent = new Android.Content.Intent(Android.App.Application.Context, typeof(VideoRoomActivity)).PutExtra("VideoCallExtras",
				Newtonsoft.Json.JsonConvert.SerializeObject(new { user = Alpha, jsonData = new { type = 400, data = new { roomid = room, caller = Beta, callerNick = "beta" } } }));

			var call = app.OnUi(() => app.Host.Launch(intent));
			try
			{
				Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.PlainRoomViewModel") && Screen().Contains("beta") && Screen().Contains(SR.Video_Answer)), app.Text);
				// Beta hangs up (its call screen refuses the room); the server's call-state push comes to alpha.
				await new TalvoTor.Api.Requests.WmVideo.RejectCallRequest(room).Execute(beta);
				app.Host.Push(new Dictionary<string, string> { ["user"] = Alpha, ["jsonData"] = BackgroundJobTests.ServerPush(app.Server, Alpha, room, 401) });
				Assert.True(app.Until(() => call.IsDestroyed && !Screen().Contains(SR.Video_Answer) && !BackgroundJobTests.Rings()), app.Text);
				BackAfterAWhile(() => RunningApp.Shows("TelleTix.ViewModels.Purses.Index"));
			}
			finally
			{
				if (!call.IsFinishing)
					app.OnUi(() => { call.Finish(); return 0; });
			}
		}
	}
}
