using System;
using System.Linq;
using System.Threading.Tasks;
using Api.Core.Requests;
using Api.Core.Requests.WmFiles;
using TalvoTor.Api.Requests.Message;
using TelleTix.ViewModels.CaldeTor;
using IO.Swagger.Api;
using IO.Swagger.Client;
using IO.Swagger.Model;
using TalvoTor.Api.Requests.CaldeTor;
using TalvoTor.Api.Requests.Login;
using TalvoTor.Api.Requests.Transactions;
using Xunit;

namespace TelleTix.Tests
{
    /// <summary>
    /// The jobs' calls, through the app's request classes and API client, against the server
    /// stand-in and its seed.json.
    /// </summary>
    public class ServerJobTests
    {
        internal static async Task<string> SignIn(StandInServer server, string login, string password)
        {
            var api = new LoginApi(server.Config());
            var found = await new FindUserByLoginPassRequest(login, password).Execute(api);
            var result = await new LoginPasswordRequest(found.Users.Single().Wmid, password).Execute(api);
            return result.Token;
        }

        [Fact]
        public async Task A_seed_user_signs_in_and_reads_the_seed_balances_and_a_wrong_password_is_refused()
        {
            await using var server = new StandInServer();

            var purses = await new GetPursesRequest().Execute(new PursesApi(server.Config(await SignIn(server, "alpha", "alpha-pass-1"))));

            Assert.Equal(150.00m, purses.Single(p => p.PurseName == "Z100000000011").Amount);
            Assert.Equal(5000.00m, purses.Single(p => p.PurseName == "R100000000012").Amount);
            var refused = await Assert.ThrowsAsync<ApiException>(() => new FindUserByLoginPassRequest("alpha", "wrong").Execute(new LoginApi(server.Config())));
            Assert.Equal(400, refused.ErrorCode);
        }

        [Fact]
        public async Task A_transfer_moves_the_money_and_shows_in_both_histories()
        {
            await using var server = new StandInServer();
            string alpha = await SignIn(server, "alpha", "alpha-pass-1"), beta = await SignIn(server, "beta", "beta-pass-2");
            var wm = new WmTransactionApi(server.Config(alpha));

            var started = await new WmTransactionInitiateRequest(new TalvoTorWebModelsWmTransactionInitiateTransactionModel(
                Amount: 25m, ToPurse: "Z100000000021", FromPurse: "Z100000000011", Notes: "books")).Execute(wm);
            var done = await new WmTransactionCompleteRequest(started.OperationId).Execute(wm);

            var sent = (await new GetTransactionsBeforeRequest(DateTime.Now.AddMinutes(1), 10).Execute(new TransactionsApi(server.Config(alpha)))).First();
            var received = (await new GetTransactionsBeforeRequest(DateTime.Now.AddMinutes(1), 10).Execute(new TransactionsApi(server.Config(beta)))).First();
            Assert.Equal((done.Id, false, 25m, "books", 125m), (sent.Id, sent.IsIncome, sent.Amount, sent.Purpose, sent.Balance));
            Assert.Equal((true, 25m, "Z100000000011", 65m), (received.IsIncome, received.Amount, received.CorrPurse, received.Balance));
            var betaPurses = await new GetPursesRequest().Execute(new PursesApi(server.Config(beta)));
            Assert.Equal(65m, betaPurses.Single(p => p.PurseName == "Z100000000021").Amount);
        }

        [Fact]
        public async Task A_chat_message_reaches_the_correspondent_and_both_histories()
        {
            await using var server = new StandInServer();
            string alpha = await SignIn(server, "alpha", "alpha-pass-1"), beta = await SignIn(server, "beta", "beta-pass-2");
            var login = new LoginApi(server.Config());
            var alphaWmid = (await new FindUserByLoginPassRequest("alpha", "alpha-pass-1").Execute(login)).Users.Single().Wmid;
            var betaWmid = (await new FindUserByLoginPassRequest("beta", "beta-pass-2").Execute(login)).Users.Single().Wmid;
            var alphaApi = new MessagesApi(server.Config(alpha));

            var sent = await new CreateMessageRequest(new TalvoTorWebModelsMessagesCreateModel(betaWmid, "hello beta")).Execute(alphaApi);

            var mine = (await new GetChatHistoryRequest(betaWmid, 0, 20).Execute(alphaApi)).Single(m => m.Text == "hello beta");
            var theirs = (await new GetNewChatMessagesRequest(alphaWmid, 0).Execute(new MessagesApi(server.Config(beta)))).Single(m => m.Text == "hello beta");
            Assert.Equal((sent.Id, false, "hello beta"), (mine.Id, mine.IsIncome, mine.Text));
            Assert.Equal((sent.Id, true, "hello beta"), (theirs.Id, theirs.IsIncome, theirs.Text));
        }

        [Fact]
        public async Task An_issued_invoice_reaches_its_payer_and_once_paid_shows_paid_to_the_issuer()
        {
            await using var server = new StandInServer();
            string alpha = await SignIn(server, "alpha", "alpha-pass-1"), beta = await SignIn(server, "beta", "beta-pass-2");

            var id = await new TalvoTor.Api.Requests.OutgoingInvoices.CreateInvoiceRequest(0, new TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel(
                Wmid: "100000000002", Description: "lamp", Amount: 12m, Purse: "Z100000000011")).Execute(new OutgoingInvoicesApi(server.Config(alpha)));
            var incoming = await new TalvoTor.Api.Requests.IncomingInvoices.GetInvoicesBeforeRequest(DateTime.Now.AddMinutes(1), 10).Execute(new IncomingInvoicesApi(server.Config(beta)));
            Assert.Equal(("lamp", 12m, TalvoTorWebModelsInvoice.StateEnum.NUMBER_0), incoming.Where(x => x.Id == id).Select(x => (x.Description, x.Amount, x.State)).Single());

            var pay = new PayInvoiceApi(server.Config(beta));
            var started = await new PayInvoiceInitiateRequest(new TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel(InvoiceId: id, FromPurse: "Z100000000021")).Execute(pay);
            await new PayInvoiceCompleteRequest(started.OperationId).Execute(pay);

            var paid = await new GetOutgoingInvoiceRequest(id).Execute(new OutgoingInvoicesApi(server.Config(alpha)));
            Assert.Equal(TalvoTorWebModelsInvoice.StateEnum.NUMBER_1, paid.State);
            Assert.Equal(162m, (await new GetPursesRequest().Execute(new PursesApi(server.Config(alpha)))).Single(p => p.PurseName == "Z100000000011").Amount);
        }

        [Fact]
        public async Task A_folder_is_made_renamed_and_deleted_in_the_users_files()
        {
            await using var server = new StandInServer();
            var files = new WmFilesApi(server.Config(await SignIn(server, "alpha", "alpha-pass-1")));

            var made = await new CreateFolderRequest("root", "Docs").Execute(files);
            await new EditFolderRequest(made.Id, new TalvoTorWebModelsWmFilesEditFolderModel("Papers")).Execute(files);
            var root = await new GetFolderRequest(1, 30).Execute(files);
            Assert.Equal("Papers", root.Content.Single(x => x.Id == made.Id && x.IsDir).Name);

            await new DeleteFolderRequest(made.Id).Execute(files);
            Assert.Empty((await new GetFolderRequest(1, 30).Execute(files)).Content);
        }

        [Fact]
        public async Task Posts_come_back_in_the_feed_newest_first_as_their_authors_rows_and_are_new_until_read()
        {
            await using var server = new StandInServer();
            var events = new CaldeTorApi(server.Config(await SignIn(server, "alpha", "alpha-pass-1")));
            var first = await new CreateEventRequest(new TalvoTorWebModelsCaldeTorCreateEventModel("Hello")).Execute(events);
            var second = await new CreateEventRequest(new TalvoTorWebModelsCaldeTorCreateEventModel("Two\nlines")).Execute(events);

            var rows = (await new GetFeedRequest(0, 20).Execute(events)).Select(x => new FeedEvent(x)).ToList();

            Assert.Equal(new[] { second.Id, first.Id }, rows.Select(r => r.GetEventId()));
            Assert.Equal(("alpha", "100000000001", "Two<br>lines"), (rows[0].Title, rows[0].AuthorWmid, rows[0].Message));
            var ids = rows.Select(r => r.GetEventId()).ToArray();
            Assert.All(await new GetFeedStatsRequest(ids).Execute(events), s => Assert.True(s.IsNew));
            await new MarkFeedReadRequest(ids).Execute(events);
            Assert.All(await new GetFeedStatsRequest(ids).Execute(events), s => Assert.False(s.IsNew));
        }
    }
}
