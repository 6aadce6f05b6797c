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
using TelleTix.Core.Model;
using IO.Swagger.Model;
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
        public async Task A_request_of_a_signed_off_session_is_renewed_with_the_refresh_token_of_the_account_s_new_sign_in()
        {
            await using var server = new StandInServer();
            var (um, _, _) = await SignIn(server);
            var login = new LoginApi(server.Config());
            var spent = await new LoginPasswordRequest("100000000002", "beta-pass-2").Execute(login);
            lock (server.Store)
                server.Store.Sessions.RemoveAll(x => x.Token == spent.Token);
            var signedInAgain = await new LoginPasswordRequest("100000000002", "beta-pass-2").Execute(login);
            um.AddUser(new UserData(signedInAgain.Token, "100000000002", "Token", "WMID", signedInAgain.RefreshToken));

            var request = new GetPursesRequest { UserData = new UserData(spent.Token, "100000000002", "Token", "WMID", spent.RefreshToken) };
            await new AccessTokenExpiredHandler(new QuaritroApiCallHandler(Serializer), null).Apply(request);

            Assert.Equal(um.GetUser("100000000002").OAuthToken, request.UserData.OAuthToken);
            Assert.NotEmpty(request.Result);
        }
    }
}
