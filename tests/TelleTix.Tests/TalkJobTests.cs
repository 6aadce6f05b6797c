using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IO.Swagger.Api;
using Resx;
using TalvoTor.Api.Requests.CaldeTor;
using Api.Core.Requests;
using Api.Core.Requests.WmFiles;
using TelleTix.Extensions;
using Xunit;

namespace TelleTix.Tests
{
	/// <summary>The jobs of chats, files, events, pushes, links and background work, driven in the running app (signed in as alpha).</summary>
	[Collection("Resolver")]
	public class TalkJobTests
	{
		const string Alpha = "100000000001", Beta = "100000000002";
		readonly RunningApp app = RunningApp.Instance;

		Task<string> SignIn(string login, string password) => ServerJobTests.SignIn(app.Server, login, password);

		[Fact]
		public async Task Chats_a_message_sent_in_the_chat_with_beta_reaches_beta()
		{
			app.GoHome();
			app.Tap(SR.MainMenu_Chats);
			app.Tap("beta");
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.Chat")));
			app.Type(1, "hello from the app");
			app.Tap("send_message");

			var beta = new MessagesApi(app.Server.Config(await SignIn("beta", "beta-pass-2")));
			Assert.True(await RunningApp.Eventually(async () => (await new GetNewChatMessagesRequest(Alpha, 0).Execute(beta)).Any(m => m.Text == "hello from the app" && m.IsIncome)));
			// Back in recent chats, beta's row shows the message just sent.
			app.OnUi(() => app.Host.Back());
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.Index") && Screen().Contains("beta | Me: hello from the app")), app.Text);
		}

		[Fact]
		public async Task Chats_messages_left_queued_by_a_launch_a_moment_ago_and_a_new_one_all_reach_beta()
		{
			app.GoHome();
			var user = app.OnUi(() => (TelleTix.Core.Model.QuaritroUserModel)global::App.Core.Model.AppModel.Instance.CurrentUser);
			// A launch that started this second queued three messages (ids count down from minus its
			// start time) and stopped before sending them; the next launch reads them back.
			var start = -(int)DateTimeOffset.Now.ToUnixTimeSeconds();
			var db = user.GetCache<TelleTix.Core.Messages.MessageSendingQueueDbItem>();
			for (int i = 0; i < 3; i++)
				db.Store(new TelleTix.Core.Messages.MessageSendingQueueDbItem { Id = start - i, ItemType = TelleTix.Core.Messages.MessageItemType.Text, CorrWmid = Beta, CorrNick = "beta", Text = "queued before the restart " + i });
			new TelleTix.Core.Messages.MessageSendingQueue(user).Add(Beta, "beta", "sent after the restart");

			var beta = new MessagesApi(app.Server.Config(await SignIn("beta", "beta-pass-2")));
			Assert.True(await RunningApp.Eventually(async () =>
			{
				var got = (await new GetNewChatMessagesRequest(Alpha, 0).Execute(beta)).Where(m => m.IsIncome).Select(m => m.Text).ToList();
				return got.Contains("sent after the restart") && Enumerable.Range(0, 3).All(i => got.Contains("queued before the restart " + i));
			}));
		}

		[Fact]
		public void Chats_a_read_message_edited_after_the_read_mark_shows_sent_until_the_edit_is_read()
		{
			var user = app.OnUi(() => (TelleTix.Core.Model.QuaritroUserModel)global::App.Core.Model.AppModel.Instance.CurrentUser);
			var state = new TelleTix.Core.Model.MessageDeliveryState(118, user, 120);
			Assert.Equal(global::App.ViewModels.MessageStates.Read, state.State);
			state.SetEditId(125);
			Assert.Equal(global::App.ViewModels.MessageStates.Sent, state.State);
			state.UpdateState(125);
			Assert.Equal(global::App.ViewModels.MessageStates.Read, state.State);
		}

		[Fact]
		public void Chats_a_new_chat_is_started_with_a_correspondent_from_the_list()
		{
			app.GoHome();
			app.Tap(SR.MainMenu_Chats);
			app.Tap("toptoolbar_plus");
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.AddChat")));
			app.Tap("gamma");
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.Chat")), app.Text);
			Assert.Contains("== gamma ==", app.Text);
		}

		[Fact]
		public void Chats_a_message_link_opens_its_details()
		{
			app.GoHome();
			app.OnUi(() => { app.Host.Open("quaritro://message?id=31"); return 0; });
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.Details") && Screen().Contains("Hi, I sent you the invoice")), app.Text);
			Assert.Contains("beta (100000000002)", app.Text);
		}

		void Menu(string item)
		{
			app.GoHome();
			app.OnUi(() => ((Xamarin.Forms.FlyoutPage)Xamarin.Forms.Application.Current.MainPage).IsPresented = true);
			app.Tap(item);
		}

		[Fact]
		public async Task Events_a_post_from_the_feed_opens_its_discussion_and_is_in_the_feed()
		{
			Menu(SR.MainMenu_Events);
			app.Tap(SR.CaldeTor_Index_Feed);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.FeedViewModel")));
			app.Tap(app.OnUi(() => DeviceStandIn.Screen.IconText(ImageHelper.Fab.Add)));
			app.Type(1, "Picnic on Sunday");
			// A file picked on the device goes with the post (uploaded, then named in it)
			Xamarin.Essentials.FilePicker.Picks.Enqueue(new[] { DeviceFile("route-notes.txt") });
			app.Tap(SR.CaldeTor_CreateEvent_Attach);
			app.Tap(SR.Chat_AttachmentType_File);
			Assert.True(app.Until(() => Screen().Contains("route-notes.txt")), app.Text);
			app.Submit();

			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.DiscussionViewModel") && Screen().Contains("Picnic on Sunday | route-notes.txt")), app.Text);
			var feed = await new GetFeedRequest(0, 20).Execute(new CaldeTorApi(app.Server.Config(await SignIn("alpha", "alpha-pass-1"))));
			Assert.Contains(feed, x => x.Data.Message == "Picnic on Sunday" && x.Data.Author.Wmid == Alpha && x.Data.Attachments?.Single().Name == "route-notes.txt");
		}

		/// <summary>What the push service hands the device for a message from beta (its data, as FCM carries it).</summary>
		static System.Collections.Generic.Dictionary<string, string> MessagePush(long id, string text) => new System.Collections.Generic.Dictionary<string, string>
		{
			["user"] = Alpha, ["count"] = "1", ["title"] = "beta", ["text"] = text,
			["jsonData"] = $"{{\"type\":609,\"data\":{{\"Sender\":\"{Beta}\",\"SenderNick\":\"beta\",\"Id\":{id}}}}}",
		};

		async Task<long> FromBeta(string text) => (await new TalvoTor.Api.Requests.Message.CreateMessageRequest(new IO.Swagger.Model.TalvoTorWebModelsMessagesCreateModel(Alpha, text))
			.Execute(new MessagesApi(app.Server.Config(await SignIn("beta", "beta-pass-2"))))).Id;

		[Fact]
		public async Task Push_a_message_push_on_a_huawei_device_shows_the_message_in_the_open_chat()
		{
			app.GoHome();
			app.Tap(SR.MainMenu_Chats);
			app.Tap("beta");
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.Chat")));
			var id = await FromBeta("see you at six");

			new TelleTix.Push.Huawei.HmsMessagingService().OnMessageReceived(new Huawei.Hms.Push.RemoteMessage(Newtonsoft.Json.JsonConvert.SerializeObject(MessagePush(id, "see you at six"))));

			Assert.True(app.Until(() => Screen().Contains("see you at six")), app.Text);
		}

		[Fact]
		public async Task Push_a_message_push_in_the_background_shows_a_notification_whose_tap_opens_the_chat()
		{
			app.GoHome();
			var id = await FromBeta("are you there?");
			app.OnUi(() => { app.Host.Pause(); return 0; });

			new TelleTix.Push.FcmMessagingService().OnMessageReceived(new Firebase.Messaging.RemoteMessage(MessagePush(id, "are you there?")));

			var shown = app.OnUi(() => ((Android.App.NotificationManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.NotificationService))
				.GetActiveNotifications().Select(x => x.Notification).LastOrDefault(x => x.Text == "are you there?"));
			Assert.NotNull(shown);
			app.OnUi(() => { app.Host.Open(shown.ContentIntent.Intent); return 0; });
			// Back after a while, the app asks for its PIN first.
			app.AfterPinUntil(() => RunningApp.Shows("TelleTix.ViewModels.Messages.Chat") && Screen().Contains("are you there?"));
			Assert.Contains("== beta ==", app.Text);
		}

		[Fact]
		public async Task Files_a_received_file_opens_and_is_sent_on_to_a_contact()
		{
			Menu(SR.MainMenu_Files);
			app.Tap(SR.Files_Index_Incoming);
			app.Tap("tickets.pdf");
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmFiles.FileViewModel") && Screen().Contains("Sender | beta")), app.Text);
			app.Tap(SR.Files_Send);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmFiles.SendFile")), app.Text);
			app.Tap("gamma");
			app.Tap(SR.Yes);

			var gamma = new WmFilesApi(app.Server.Config(await SignIn("gamma", "gamma-pass-3")));
			Assert.True(await RunningApp.Eventually(async () => (await new GetFolderRequest(1, 30) { Id = "incoming" }.Execute(gamma)).Content.Any(x => x.Name == "tickets.pdf" && x.Sender.Wmid == Alpha)));
		}

		[Fact]
		public void Events_a_group_from_the_groups_tab_opens_its_feed()
		{
			Menu(SR.MainMenu_Events);
			app.Tap(SR.CaldeTor_Index_Groups);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.GroupsViewModel")));
			app.Tap("Hikers");
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.FeedViewModel") && Screen().Contains("== Hikers ==")), app.Text);
		}

		[Fact]
		public void Links_a_site_link_the_app_opens_goes_to_the_browser_signed_in()
		{
			app.GoHome();
			app.OnUi(() => { NavigationHelper.OpenUri("https://shop.example/cart").Execute(null); return 0; });

			Assert.True(app.Until(() => Android.App.Application.StartedIntents.Any(x => x.Data?.ToString().StartsWith("https://shop.example/cart?token=") == true)));

			// A details row's link (OpenWithAuth) goes the same way.
			app.OnUi(() => { new TelleTix.Controls.Models.DetailsFields.UriDetailsField("Site", "shop", "https://shop.example/deal").NavigateCommand.Execute(null); return 0; });
			Assert.True(app.Until(() => Android.App.Application.StartedIntents.Any(x => x.Data?.ToString().StartsWith("https://shop.example/deal?token=") == true)));
		}

		[Fact]
		public void Push_a_new_device_token_is_registered_for_the_signed_in_user()
		{
			app.GoHome();

			new TelleTix.Push.FcmMessagingService().OnNewToken("fcm-token-1");

			Assert.True(app.Until(() => app.Server.Store.FindUser(Alpha).PushRegIds.Any(x => x.RegId == "fcm-token-1")));
		}

		[Fact]
		public async Task Files_by_contacts_lists_beta_whose_files_open_and_a_file_picked_there_is_sent_to_beta()
		{
			// The screen names contacts from the correspondent list the start caches a few seconds after sign-in.
			Assert.True(app.Until(() => ((TelleTix.Core.Model.QuaritroUserModel)global::App.Core.Model.AppModel.Instance.CurrentUser).Correspondents.Data != null));
			Menu(SR.MainMenu_Files);
			app.Tap(SR.Files_Index_ByContacts);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmFiles.ContactsViewModel")), app.Text);
			app.Tap("beta");
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmFiles.ContactsRoot") && Screen().Contains("tickets.pdf")), app.Text);
			Xamarin.Essentials.FilePicker.Picks.Enqueue(new[] { DeviceFile("route.txt") });
			app.Tap(SR.Files_Index_Upload);
			app.Tap("Send");

			Assert.True(app.Until(() => Screen().Contains("route.txt")), app.Text);
			var beta = new WmFilesApi(app.Server.Config(await SignIn("beta", "beta-pass-2")));
			Assert.Contains((await new GetFolderRequest(1, 30) { Id = "incoming" }.Execute(beta)).Content, x => x.Name == "route.txt" && x.Sender.Wmid == Alpha);
			// The toast saying so closes by itself (the back button leaves it, and would close the app behind it).
			Assert.True(app.Until(() => app.OnUi(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count == 0)));
		}

		/// <summary>A file on the device (11 bytes).</summary>
		static string DeviceFile(string name)
		{
			var path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name);
			System.IO.File.WriteAllText(path, "Lunch 12.50");
			return path;
		}

		/// <summary>Another app shares a file with the app (a send intent with the file's link).</summary>
		void Share(string name) => app.OnUi(() =>
		{
			app.Host.Open(new Android.Content.Intent(Android.Content.Intent.ActionSend).PutExtra(Android.Content.Intent.ExtraStream, Android.Net.Uri.Parse("file://" + DeviceFile(name))));
			return 0;
		});

		[Fact]
		public async Task Files_a_file_shared_into_the_app_is_uploaded_to_the_chosen_folder()
		{
			app.GoHome();
			Share("lunch.txt");
			app.Tap(SR.Share_Options_UploadToFiles);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmFiles.SelectFolderViewModel")), app.Text);
			app.Tap(SR.Files_Index_Create);
			app.Type(2, "Trips");
			app.Tap("OK");
			app.Tap("Trips");
			Assert.True(app.Until(() => Screen().Contains("== Trips ==")), app.Text);
			app.Submit();

			var files = new WmFilesApi(app.Server.Config(await SignIn("alpha", "alpha-pass-1")));
			var trips = (await new GetFolderRequest(1, 30).Execute(files)).Content.Single(x => x.Name == "Trips");
			Assert.True(await RunningApp.Eventually(async () => (await new GetFolderRequest(1, 30) { Id = trips.Id }.Execute(files)).Content.Any(x => x.Name == "lunch.txt" && x.Size == 11)));
		}

		[Fact]
		public async Task Events_a_comment_link_opens_the_discussion_with_the_comment()
		{
			app.GoHome();
			var beta = new CaldeTorApi(app.Server.Config(await SignIn("beta", "beta-pass-2")));
			var post = await new CreateEventRequest(new IO.Swagger.Model.TalvoTorWebModelsCaldeTorCreateEventModel("Who brings the map?")).Execute(beta);
			var comment = await new CreateDiscussionCommentRequest(post.Id, new IO.Swagger.Model.TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel("I will bring it")).Execute(beta);

			app.OnUi(() => { app.Host.Open($"quaritro://events?eventId={post.Id}&commentId={comment.Id}"); return 0; });
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.DiscussionViewModel") && Screen().Contains("I will bring it")), app.Text);
			Assert.Contains("Who brings the map?", app.Text);
		}

		[Fact]
		public async Task Files_a_file_shared_into_the_app_is_sent_to_a_contact_through_the_chat()
		{
			app.GoHome();
			Share("plan.txt");
			app.Tap(SR.Share_Options_SendToContact);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmFiles.ShareFile")), app.Text);
			app.Tap("gamma");
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.Chat")), app.Text);
			app.Type(2, "our plan");
			app.Tap("Send");

			var gammaToken = await SignIn("gamma", "gamma-pass-3");
			var gamma = new WmFilesApi(app.Server.Config(gammaToken));
			Assert.True(await RunningApp.Eventually(async () => (await new GetFolderRequest(1, 30) { Id = "incoming" }.Execute(gamma)).Content.Any(x => x.Name == "plan.txt" && x.Sender.Wmid == Alpha)));
			// The file is a message of gamma's chat with alpha, naming gamma's copy of it.
			var copy = (await new GetFolderRequest(1, 30) { Id = "incoming" }.Execute(gamma)).Content.Last(x => x.Name == "plan.txt").Id;
			var gammaChat = new MessagesApi(app.Server.Config(gammaToken));
			Assert.Contains(await new GetNewChatMessagesRequest(Alpha, 0).Execute(gammaChat), m => m.IsIncome && m.GetFileIdFromSubject() == copy);

			// alpha clears the chat, not for the correspondent: gamma keeps the message.
			app.Tap(SR.Chat_ClearHistory);
			app.Tap(SR.Yes);
			var alphaChat = new MessagesApi(app.Server.Config(await SignIn("alpha", "alpha-pass-1")));
			Assert.True(await RunningApp.Eventually(async () => (await new GetNewChatMessagesRequest("100000000003", 0).Execute(alphaChat)).Count == 0));
			Assert.Contains(await new GetNewChatMessagesRequest(Alpha, 0).Execute(gammaChat), m => m.GetFileIdFromSubject() == copy);
		}

		[Fact]
		public async Task Files_a_file_picked_on_the_device_is_uploaded_into_the_open_folder()
		{
			Xamarin.Essentials.FilePicker.Picks.Enqueue(new[] { DeviceFile("taxi.txt") });
			Menu(SR.MainMenu_Files);
			app.Tap(SR.Files_Index_Personal);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmFiles.FolderViewModel")));
			app.Tap(SR.Files_Index_Upload);
			app.Type(2, "taxi to the airport");
			app.Tap("Send");

			Assert.True(app.Until(() => Screen().Contains("taxi.txt")), app.Text);
			var root = await new GetFolderRequest(1, 30).Execute(new WmFilesApi(app.Server.Config(await SignIn("alpha", "alpha-pass-1"))));
			Assert.Contains(root.Content, x => x.Name == "taxi.txt" && x.Size == 11 && x.Description == "taxi to the airport");
			// The toast saying so closes by itself (the back button leaves it, and would close the app behind it).
			Assert.True(app.Until(() => app.OnUi(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count == 0)));
		}

		static string Screen() => DeviceStandIn.Screen.Read().ToString();

		/// <summary>A long press on the list row of this text, then a tap on this action of the menu it opens (in one turn of the UI loop).</summary>
		bool Hold(string row, string action) => app.Until(() => DeviceStandIn.Screen.Read().Hold(row) && DeviceStandIn.Screen.Read().Tap(action));

		[Fact]
		public async Task Files_a_folder_is_renamed_and_deleted_from_its_rows_menu()
		{
			Menu(SR.MainMenu_Files);
			app.Tap(SR.Files_Index_Personal);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmFiles.FolderViewModel")));
			app.Tap(SR.Files_Index_Create);
			app.Type(2, "Drafts");
			app.Tap("OK");
			Assert.True(app.Until(() => Screen().Contains("• Drafts")), app.Text);
			var api = new WmFilesApi(app.Server.Config(await SignIn("alpha", "alpha-pass-1")));
			Assert.Contains((await new GetFolderRequest(1, 30).Execute(api)).Content, x => x.IsDir && x.Name == "Drafts");
			Assert.True(Hold("Drafts", SR.Files_Rename), app.Text);
			app.Type(2, "Letters");
			app.Tap("OK");
			Assert.True(app.Until(() => Screen().Contains("• Letters")), app.Text);
			Assert.True(Hold("Letters", SR.Files_Delete), app.Text);
			app.Tap(SR.Yes);

			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmFiles.FolderViewModel") && !Screen().Contains("Letters")), app.Text);
			Assert.DoesNotContain((await new GetFolderRequest(1, 30).Execute(api)).Content, x => x.Name == "Letters" || x.Name == "Drafts");
		}

		[Fact]
		public async Task Events_a_contacts_post_shows_in_the_feed_which_marks_it_read()
		{
			var post = await new CreateEventRequest(new IO.Swagger.Model.TalvoTorWebModelsCaldeTorCreateEventModel("Kayaks for rent"))
				.Execute(new CaldeTorApi(app.Server.Config(await SignIn("beta", "beta-pass-2"))));
			Menu(SR.MainMenu_Events);
			app.Tap(SR.CaldeTor_Index_Feed);

			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.FeedViewModel") && Screen().Contains("Kayaks for rent")), app.Text);
			var alpha = new CaldeTorApi(app.Server.Config(await SignIn("alpha", "alpha-pass-1")));
			Assert.True(await RunningApp.Eventually(async () => !(await new GetFeedStatsRequest(new[] { post.Id }).Execute(alpha)).Single().IsNew));
		}
	}
}
