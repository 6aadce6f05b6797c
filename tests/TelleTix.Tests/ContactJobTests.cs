using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core.Requests;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.Checkin;
using TalvoTor.Api.Requests.WmCheckIn;
using Xunit;

namespace TelleTix.Tests
{
	/// <summary>The jobs of contacts, the contact card, chats and their requests, driven in the running app (signed in as alpha).</summary>
	[Collection("Resolver")]
	public class ContactJobTests
	{
		const string Alpha = "100000000001";
		readonly RunningApp app = RunningApp.Instance;

		bool Shows(string text) => app.Until(() => Screen().Contains(text));

		static string Screen() => DeviceStandIn.Screen.Read().ToString();

		void Open(string link) => app.OnUi(() => { app.Host.Open(link); return 0; });

		async Task<MessagesApi> Messages(string login, string password) => new MessagesApi(app.Server.Config(await ServerJobTests.SignIn(app.Server, login, password)));

		/// <summary>What the user of login has in the chat with alpha (through the app's request classes).</summary>
		async Task<List<TalvoTorWebModelsMessagesMessage>> ChatWithAlpha(string login, string password) =>
			await new GetNewChatMessagesRequest(Alpha, 0).Execute(await Messages(login, password));

		void Card(string search)
		{
			app.GoHome();
			Open("quaritro://contacts");
			app.Type(1, search);
			app.Tap(search);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.CorrDetailsIndex")), app.Text);
		}

		[Fact]
		public void The_grouped_contacts_list_keeps_what_the_search_finds_and_shows_a_new_group_at_once()
		{
			app.GoHome();
			Open("quaritro://contacts");
			Assert.True(Shows("General") && Shows("beta | 100000000002"));
			app.Type(1, "gam");
			Assert.True(app.Until(() => Screen().Contains("gamma | 100000000003") && !Screen().Contains("beta |")), app.Text);
			app.Tap(SR.Correspondents_List_AddCorrGroup);
			app.Type(1, "Neighbours");
			app.Submit();

			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Correspondents.ListViewModel") && Screen().Contains("Neighbours")), app.Text);
		}

		[Fact]
		public async Task The_contact_card_shows_the_money_between_them_and_the_links_of_the_chat()
		{
			Card("beta");
			Assert.True(Shows(SR.Correspondent_Details_FinancialRelations) && Shows("WMZ"), app.Text);

			// The card service's card: no other job opens it, so its links are not a moment old.
			await new TalvoTor.Api.Requests.Message.CreateMessageRequest(new TalvoTorWebModelsMessagesCreateModel(Alpha, "The route: https://maps.example/route/7"))
				.Execute(await Messages("cards", "cards-pass-8"));
			var lost = new List<Exception>();
			EventHandler<UnobservedTaskExceptionEventArgs> unobserved = (_, e) => lost.Add(e.Exception);
			TaskScheduler.UnobservedTaskException += unobserved;
			Card("100000000008");
			Assert.True(Shows("maps.example"), app.Text);
			// Its sections' cache-only reads found nothing cached; no load's failure is left unobserved.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			TaskScheduler.UnobservedTaskException -= unobserved;
			Assert.DoesNotContain(lost, e => e.ToString().Contains("Correspondents.Details"));
			app.Tap(SR.Correspondent_Details_History_Links);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.LinksViewModel") && Screen().Contains("https://maps.example/route/7")), app.Text);
		}

		[Fact]
		public async Task The_links_of_a_chat_go_on_with_the_older_ones_as_the_list_ends()
		{
			var alpha = await Messages("alpha", "alpha-pass-1");
			for (var i = 1; i <= 25; i++)
				await new TalvoTor.Api.Requests.Message.CreateMessageRequest(new TalvoTorWebModelsMessagesCreateModel("100000000009", $"Note https://notes.example/n{i:00}")).Execute(alpha);
			Card("100000000009");
			app.Tap(SR.Correspondent_Details_History_Links);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.LinksViewModel") && Screen().Contains("notes.example/n25")), app.Text);

			// The list's last row shows, as a scroll to its end does.
			app.OnUi(() => { var links = (ViewModels.Messages.LinksViewModel)RunningApp.Visible().BindingContext; links.LoadMoreCommand.Execute(links.Items.Last()); return 0; });
			Assert.True(app.Until(() => Screen().Contains("notes.example/n01")), app.Text);
			Assert.Single(Screen().Split('\n'), l => l.Contains("notes.example/n06"));
		}

		[Fact]
		public void The_contact_card_offers_the_contacts_both_have()
		{
			Card("gamma");
			app.Tap(SR.Correspondent_Details_CommonCorrs);

			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.CommonCorrespondents.CommonCorrsModel") && Screen().Contains("beta | 100000000002")), app.Text);
		}

		[Fact]
		public async Task A_typed_wmid_is_added_to_the_contacts_with_the_nick_given()
		{
			Card("100000000005");
			app.Tap(SR.Correspondent_Details_AddToCorrespondents);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Correspondents.Edit")), app.Text);
			app.Type(1, "Eps");
			app.Submit();

			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.CorrDetailsIndex") && Screen().Contains("== Eps ==")), app.Text);
			var corrs = await new GetCorrespondentsRequest().Execute(new CorrespondentsApi(app.Server.Config(await ServerJobTests.SignIn(app.Server, "alpha", "alpha-pass-1"))));
			Assert.Contains(corrs, x => x.Wmid == "100000000005" && x.Nick == "Eps");
		}

		[Fact]
		public void A_permission_switched_in_edit_shows_in_the_contacts_permissions()
		{
			Card("beta");
			app.Tap(SR.Correspondent_Details_Permissions_Title);
			app.Tap(SR.Correspondent_Details_Edit);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Correspondents.Edit") && DeviceStandIn.Screen.Read().Flip(SR.Correspondent_Details_Profile_AllowInvoices)), app.Text);
			var shown = SR.Correspondent_Details_Profile_AllowInvoices + (Screen().Contains(SR.Correspondent_Details_Profile_AllowInvoices + " [on]") ? " [on]" : " [off]");
			app.Submit();
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.CorrDetailsIndex")), app.Text);

			app.Tap(SR.Correspondent_Details_Permissions_Title);
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Correspondents.Details.Permissions")
				&& Screen().Contains(shown + Environment.NewLine + SR.Correspondent_Details_Profile_CorrPermissions)), app.Text);
		}

		[Fact]
		public async Task An_authorization_request_from_the_card_is_a_message_in_the_receivers_chat()
		{
			Card("gamma");
			app.Tap(SR.Correspondent_Details_Send_AuthorizationRequest);
			app.Submit();

			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.Details")), app.Text);
			Assert.Contains(await ChatWithAlpha("gamma", "gamma-pass-3"), m => m.IsIncome && m.IsAuth && m.IsActive);
		}

		[Fact]
		public async Task An_authorization_request_accepted_in_the_chat_adds_its_sender_and_is_answered()
		{
			await new SendAuthRequestRequest(Alpha, Api.Portable.Core.AuthorizationRequestIncludeData.None).Execute(new AuthRequestsApi(app.Server.Config(await ServerJobTests.SignIn(app.Server, "+79990000004", "delta-pass-4"))));
			app.GoHome();
			app.Tap(SR.MainMenu_Chats);
			app.Tap("delta");
			app.Tap(SR.Chat_Accept);
			// The form shows what the request asks; invoices switched off there stay off, whichever of the save and the accept beside it comes first.
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Correspondents.Edit") && DeviceStandIn.Screen.Read().Flip(SR.Correspondent_Details_Profile_AllowInvoices)), app.Text);
			Assert.Contains(SR.Correspondent_Details_Profile_AllowInvoices + " [off]", Screen());
			app.Submit();

			// The details page it opens loads the contact list, which now holds the sender (no Add).
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.CorrDetailsIndex") && Screen() is var d
				&& d.Contains("== delta ==") && !d.Contains("[" + SR.Correspondent_Details_Add + "]")), app.Text);
			Assert.True(await RunningApp.Eventually(async () => !(await ChatWithAlpha("+79990000004", "delta-pass-4")).Single(m => m.IsAuth).IsActive));
			Assert.Contains(app.Server.Store.FindUser(Alpha).Correspondents.Keys, w => w == "100000000004");
			Assert.Equal(Api.Portable.Core.UserPermissions.All & ~Api.Portable.Core.UserPermissions.Invoices,
				(Api.Portable.Core.UserPermissions)app.Server.Store.FindUser(Alpha).Permissions["100000000004"].Permissions);
			// Opened again, the chat no longer asks: its sender holds what the request asks.
			app.GoHome();
			app.Tap(SR.MainMenu_Chats);
			app.Tap("delta");
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.Chat") && Screen() is var s && s.Contains("Authorization request") && !s.Contains(SR.Chat_Accept)), app.Text);
		}

		[Fact]
		public async Task A_quoted_message_reaches_the_correspondent_with_its_quote()
		{
			app.GoHome();
			app.Tap(SR.MainMenu_Chats);
			app.Tap("beta");
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.Chat")));
			app.Type(1, "Table for two");
			app.Tap("send_message");
			// A long press on the sent message (once it is no longer sending) offers Quote.
			Assert.True(app.Until(() => DeviceStandIn.Screen.Read().Hold("Table for two")), app.Text);
			app.Tap(SR.Chat_Quote);
			app.Type(1, "at eight");
			app.Tap("send_message");

			Assert.True(await RunningApp.Eventually(async () => (await ChatWithAlpha("beta", "beta-pass-2"))
				.Any(m => m.HtmlUnsafeText.StartsWith("<q>Table for two</q>") && m.HtmlUnsafeText.EndsWith("at eight") && m.Subject?.StartsWith("quaritro:quote?id=") == true)));
		}

		[Fact]
		public async Task A_location_request_reaches_the_correspondent_a_refused_one_shows_why_and_a_rejected_one_asks_no_more()
		{
			void Request()
			{
				Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.Chat")), app.Text);
				app.Tap("buttons_attach");
				app.Tap(SR.Chat_AttachmentType_LocationRequest);
				app.Tap(SR.Chat_AttachmentType_LocationOnlyRequest);
			}
			app.GoHome();
			app.Tap(SR.MainMenu_Chats);
			app.Tap("beta");
			Request();
			Assert.True(await RunningApp.Eventually(async () => (await ChatWithAlpha("beta", "beta-pass-2")).Any(m => m.IsIncome && m.IsActive && m.Subject?.StartsWith("quaritro:geo?action=where") == true)));

			app.GoHome();
			app.Tap(SR.MainMenu_Chats);
			app.Tap("toptoolbar_plus");
			app.Type(1, "100000000099");
			app.Tap("100000000099");
			Request();
			Assert.True(Shows("No such WMID"), app.Text);

			// The exchanger's request, seen and rejected after the app has loaded its user again (as a start
			// does: each chat from its cache, then the server), asks no more once its chat is opened again,
			// nor once the app has loaded its user again.
			await new SendLocationRequestRequest(Alpha, LocationRequestType.CurrentLocation).Execute(new WmCheckInApi(app.Server.Config(await ServerJobTests.SignIn(app.Server, "exchanger", "exchanger-pass-6"))));
			// It comes with no push; the chats list keeps what it read a moment ago for a second, less than a user takes.
			await Task.Delay(global::App.Core.Model.LoadableData.PerRequestValidity);
			void OpenExchanger()
			{
				app.GoHome();
				app.Tap(SR.MainMenu_Chats);
				app.Tap("Exchanger");
			}
			void Reload() => app.OnUi(() => global::App.Core.Model.AppModel.Instance.SwitchUser(Alpha)).Wait();
			void AsksNoMore() => Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.Chat") && Screen() is var s
				&& s.Contains(SR.Chat_Checkin_LocationRequestText) && !s.Contains(SR.Chat_Checkin_Reject)), app.Text);
			OpenExchanger();
			Assert.True(Shows(SR.Chat_Checkin_LocationRequestText + " | " + SR.Chat_Checkin_Accept), app.Text);
			Reload();
			OpenExchanger();
			app.Tap(SR.Chat_Checkin_Reject);
			Assert.True(Shows("Location request declined"), app.Text);
			OpenExchanger();
			AsksNoMore();
			Reload();
			OpenExchanger();
			AsksNoMore();
		}

		[Fact]
		public async Task A_voice_command_starts_a_chat_that_sends_its_text()
		{
			app.GoHome();
			Open("quaritro://voice?type=messages&text=Call%20me%20back");
			Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Messages.AddChat")), app.Text);
			app.Tap("gamma");

			Assert.True(await RunningApp.Eventually(async () => (await ChatWithAlpha("gamma", "gamma-pass-3")).Any(m => m.IsIncome && m.Text == "Call me back")));
		}
	}
}
