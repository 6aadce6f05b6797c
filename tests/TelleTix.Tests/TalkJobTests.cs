using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using IO.Swagger.Api;
using Resx;
using TalvoTor.Api.Requests.CaldeTor;
using Api.Core.Requests;
using Api.Core.Requests.WmFiles;
using Xunit;

namespace TelleTix.Tests
{
	/// <summary>The jobs of chats, files, events, pushes, links and background work, driven in the running app (signed in as alpha).</summary>
	[Collection("Resolver")]
	public class TalkJobTests
	{
		const string Alpha = "100000000001", Beta = "100000000002";
		readonly RunningApp app = RunningApp.Instance;

		/// <summary>Polls the server (through the app's request classes) until this holds.</summary>
		static async Task<bool> Eventually(Func<Task<bool>> done)
		{
			for (var end = DateTime.UtcNow.AddSeconds(30); DateTime.UtcNow < end; await Task.Delay(100))
				if (await done())
					return true;
			return false;
		}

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
			Assert.True(await Eventually(async () => (await new GetNewChatMessagesRequest(Alpha, 0).Execute(beta)).Any(m => m.Text == "hello from the app" && m.IsIncome)));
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
			app.Host.Open("quaritro://message?id=31");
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
		public async Task Files_a_folder_is_created_in_the_personal_files()
		{
			Menu(SR.MainMenu_Files);
			app.Tap(SR.Files_Index_Personal);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmFiles.FolderViewModel")));
			app.Tap(SR.Files_Index_Create);
			app.Type(2, "Receipts");
			app.Tap("OK");

			Assert.True(app.Until(() => Screen().Contains("Receipts")), app.Text);
			var root = await new GetFolderRequest(1, 30).Execute(new WmFilesApi(app.Server.Config(await SignIn("alpha", "alpha-pass-1"))));
			Assert.Contains(root.Content, x => x.IsDir && x.Name == "Receipts");
		}

		[Fact]
		public async Task Events_a_post_from_the_feed_opens_its_discussion_and_is_in_the_feed()
		{
			Menu(SR.MainMenu_Events);
			app.Tap(SR.CaldeTor_Index_Feed);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.FeedViewModel")));
			app.Tap(app.OnUi(() => DeviceStandIn.Screen.IconText(ImageHelper.Fab.Add)));
			app.Type(1, "Picnic on Sunday");
			app.Submit();

			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CaldeTor.DiscussionViewModel") && Screen().Contains("Picnic on Sunday")), app.Text);
			var feed = await new GetFeedRequest(0, 20).Execute(new CaldeTorApi(app.Server.Config(await SignIn("alpha", "alpha-pass-1"))));
			Assert.Contains(feed, x => x.Data.Message == "Picnic on Sunday" && x.Data.Author.Wmid == Alpha);
		}

		static string Screen() => DeviceStandIn.Screen.Read().ToString();
	}
}
