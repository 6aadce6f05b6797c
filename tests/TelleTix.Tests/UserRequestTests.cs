using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using App.Core;
using App.Core.Ioc;
using App.Core.Security;
using App.Core.Serialization;
using App.Core.Settings;
using IO.Swagger.Api;
using TalvoTor.Api.Requests.Login;
using TelleTix.Core;
using TelleTix.Core.Api;
using TelleTix.Core.Api.Handlers;
using TelleTix.Core.Caching;
using TelleTix.Core.Model;
using DynamicData;
using IO.Swagger.Model;
using TalvoTor.Api.Requests.Transactions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Security;
using TelleTix.ServerStandIn;
using TinyIoC;
using Xunit;

namespace TelleTix.Tests
{
    /// <summary>
    /// Tests that set the app-wide resolver run alone, after the others and before the running
    /// app starts (<see cref="RequestsFirst"/>); they leave it unset.
    /// </summary>
    [CollectionDefinition("Requests", DisableParallelization = true)]
    public class RequestsCollection
    {
    }

    [Collection("Requests")]
    public class UserRequestTests : IDisposable
    {
        public void Dispose() => Resolver.SetResolver(null);

        private class Accounts : ISecureAccountStorage
        {
            private readonly ConcurrentDictionary<string, UserData> _users = new ConcurrentDictionary<string, UserData>();
            public UserData Get(string key) => _users.TryGetValue(key, out var ud) ? ud : null;
            public string[] GetAccounts() => _users.Keys.ToArray();
            public void SetSecure(string key, UserData ud) => _users[key] = ud;
            public void Remove(string key) => _users.TryRemove(key, out _);
        }

        private static readonly MsgPackApiSerializer Serializer = new MsgPackApiSerializer(Program.Resolver);

        /// <summary>
        /// The app's request chain against the stand-in, as the app registers it; alpha signed in.
        /// </summary>
        private static async Task<(UserManager um, string wmid, TalvoTorWebModelsLoginLoginResult tokens)> SignIn(StandInServer server)
        {
            Android.App.Application.DataDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var login = new LoginApi(server.Config());
            var wmid = (await new FindUserByLoginPassRequest("alpha", "alpha-pass-1").Execute(login)).Users.Single().Wmid;
            var tokens = await new LoginPasswordRequest(wmid, "alpha-pass-1").Execute(login);

            var um = new UserManager(new Accounts(), new SettingsStorage());
            var container = new TinyIoCContainer();
            container.Register(um);
            container.Register<ILoginApi>(login);
            container.Register<IPursesApi>(new PursesApi(server.Config()));
            container.Register<ITransactionsApi>(new TransactionsApi(server.Config()));
            container.Register<IApiRequestHandlerFactory>(new QuaritroApiRequestHandlerFactory(null, Serializer,
                new CommonClientSettings(new SettingsStorage(), new TelleTixAppCapabilities())));
            // A renewed sign-in's check-in event logs in the background, through the app's loggers.
            container.Register<global::App.Core.Logging.ILogServiceFactory>(new global::App.Core.Logging.LogServiceFactory(new AndroidDevicePlatform(null)));
            Resolver.SetResolver(new TinyResolver(container));
            return (um, wmid, tokens);
        }

        [Fact]
        public async Task Requests_refused_for_an_expired_token_share_one_refresh_and_are_repeated_with_the_new_token()
        {
            await using var server = new StandInServer();
            var (um, wmid, tokens) = await SignIn(server);
            var expired = new UserData("expired", wmid, "Token", "WMID", tokens.RefreshToken);
            um.AddUser(expired);

            var handler = new AccessTokenExpiredHandler(new QuaritroApiCallHandler(Serializer), null);
            var requests = new[] { new GetPursesRequest { UserData = expired }, new GetPursesRequest { UserData = expired } };
            await Task.WhenAll(requests.Select(r => handler.Apply(r)));

            var renewed = um.GetUser(wmid);
            Assert.NotEqual("expired", renewed.OAuthToken);
            Assert.NotEqual(tokens.RefreshToken, renewed.RefreshToken);
            Assert.All(requests, r =>
            {
                Assert.Equal(renewed.OAuthToken, r.UserData.OAuthToken);
                Assert.Equal(2, r.Result.Count);
            });
        }

        [Fact]
        public async Task A_purse_history_holds_that_purse_alone_and_its_subscribers_get_each_new_load()
        {
            await using var server = new StandInServer();
            var (_, wmid, tokens) = await SignIn(server);
            var user = new UserModel(UserData.NoUser, true) { UserData = new UserData(tokens.Token, wmid, "Token", "WMID", tokens.RefreshToken) };
            var cache = new SingletonAsyncCacheWrapper(new AsyncSqLiteCache(new SqLiteDb(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db")),
                new global::App.Core.Serialization.MessagePackSerializer(Program.Resolver)));
            var z = new PurseTransactionsDataSource("Z100000000011", 0, cache, user);
            var r = new PurseTransactionsDataSource("R100000000012", 0, cache, user);
            var shown = z.Connect(this).AsObservableList();

            await z.Load();
            await r.Load();
            Assert.Equal(new long[] { 10 }, shown.Items.Select(t => t.Id));
            Assert.Empty(r.Items);
            Assert.True(z.IsDataValid());

            var wm = new WmTransactionApi(server.Config(tokens.Token));
            var started = await new WmTransactionInitiateRequest(new TalvoTorWebModelsWmTransactionInitiateTransactionModel(
                Amount: 5m, ToPurse: "Z100000000021", FromPurse: "Z100000000011", Notes: "tea")).Execute(wm);
            var done = await new WmTransactionCompleteRequest(started.OperationId).Execute(wm);
            z.InvalidateCache();
            Assert.False(z.IsDataValid());

            await z.Load();
            Assert.Equal(new[] { done.Id, 10L }, shown.Items.Select(t => t.Id).OrderByDescending(x => x));
            Assert.Empty((await r.Get()));
        }
    }
}
