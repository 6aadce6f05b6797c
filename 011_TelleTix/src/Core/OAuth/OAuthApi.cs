/*
 * Talks to the OAuth token endpoint over HTTP. GetTokensByCode trades an authorization code plus
 * PKCE verifier for access and refresh tokens, RefreshAccessToken trades a refresh token for a new
 * pair, GetTokenWmid reads the wmid field of a token's record, and DeleteToken removes a token.
 * Each request goes to OauthUrl, which is built from LoginUrl and so reads the client settings on
 * every access. Every method wraps timeouts, WebException and any other failure in
 * NetworkErrorException, and reports only the last kind to Tracker first.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Api.Core.Exceptions;
using App.Core.Settings;
using TelleTix.Core.Ioc;
using TelleTix.Core.Tracking;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TelleTix.Core.OAuth
{
    public class OAuthApi : IOAuthApi
    {
        #region Consts

        /// <summary>
        /// Ключ приложения
        /// </summary>
        public const string Consumer = "YOUR_CLIENT_ID";

        /// <summary>
        /// Куда возвращать код авторизации
        /// </summary>
        public const string ReturnUri = "https://auth.example/oauth.html";

        /// <summary>
        /// Разрешения для токена
        /// </summary>
        public const string Scope = "ru.dorvato.telletix:scopes/full";

        /// <summary>
        /// The sign-in site: the API's base address where the client settings set one (as they
        /// do for a server that serves both), else the site's own.
        /// </summary>
        public static string LoginUrl => Resolver.Resolve<ICommonClientSettings>().ApiUrl is { Length: > 0 } url ? url.TrimEnd('/') + "/" : "https://login.example/";

        /// <summary>
        /// POSTs go to this address bare, while GET and DELETE append the token as a path segment;
        /// because LoginUrl trims trailing slashes and adds exactly one, an ApiUrl with or without
        /// a trailing slash gives the same address.
        /// </summary>
        private static string OauthUrl => LoginUrl + "oauth/api/v1/tokens/";

        #endregion

        /// <summary>
        /// Fetches the token's record with a GET to the endpoint plus the token and returns its
        /// wmid field as a string; a missing field gives null.
        /// </summary>
        public async Task<string> GetTokenWmid(string token)
        {
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Get, OauthUrl + token);
                var httpClient = new HttpClient();
                var reqq = await httpClient.SendAsync(request).ConfigureAwait(false);
                // A body that is not a JSON object makes the cast throw InvalidCastException,
                // which the general catch reports and wraps.
                var json = (JObject) JsonConvert.DeserializeObject(await reqq.Content.ReadAsStringAsync().ConfigureAwait(false));
                return (string) json["wmid"];
            }
            catch (TaskCanceledException e)
            {
                // HttpClient signals a timeout with TaskCanceledException; it is wrapped without
                // being reported.
                throw new NetworkErrorException(e);
            }
            catch (WebException e)
            {
                throw new NetworkErrorException(e);
            }
            catch (Exception e)
            {
                // Only failures not caught by the two handlers above reach the tracker, with the
                // exception message as the report text.
                Tracker.Report(e, Levels.Error, e.Message);
                throw new NetworkErrorException(e);
            }
        }


        /// <summary>
        /// Authorization-code grant: posts the code with its PKCE code_verifier plus the fixed
        /// redirect URI, client id and scope constants.
        /// </summary>
        public async Task<(string token, string refToken)> GetTokensByCode(string code, string verifier)
        {
            try
            {
                var post = CreateHttpPostRequest(new()
                    {
                        {"grant_type", "authorization_code"},
                        {"code", code},
                        {"redirect_uri", ReturnUri},
                        {"client_id", Consumer},
                        {"scope", Scope},
                        {"code_verifier", verifier}
                    }
                );

                var client = new HttpClient();
                var response = await client.SendAsync(post).ConfigureAwait(false);

                var answer = (JObject) JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                // Missing fields come back as null in the tuple rather than throwing.
                var access = (string) answer["access_token"];
                var refresh = (string) answer["refresh_token"];

                return (access, refresh);
            }
            catch (TaskCanceledException e)
            {
                throw new NetworkErrorException(e);
            }
            catch (WebException e)
            {
                throw new NetworkErrorException(e);
            }
            catch (Exception e)
            {
                Tracker.Report(e, Levels.Error, e.Message);
                throw new NetworkErrorException(e);
            }
        }

        /// <summary>
        /// Refresh grant needs only the refresh token and client id; both returned values are
        /// passed back so a new refresh token from the server can replace the old one.
        /// </summary>
        public async Task<(string token, string refreshToken)> RefreshAccessToken(string refresh)
        {
            try
            {
                var post = CreateHttpPostRequest(new()
                    {
                        {"grant_type", "refresh_token"},
                        {"refresh_token", refresh},
                        {"client_id", Consumer},
                    }
                );

                var client = new HttpClient();
                // These awaits keep the captured context, unlike the other methods in this class.
                var restResponse = await client.SendAsync(post);

                var answer = (JObject) JsonConvert.DeserializeObject(await restResponse.Content.ReadAsStringAsync());
                var access = (string) answer["access_token"];
                var newRefresh = (string) answer["refresh_token"];

                return (access, newRefresh);
            }
            catch (TaskCanceledException e)
            {
                throw new NetworkErrorException(e);
            }
            catch (WebException e)
            {
                throw new NetworkErrorException(e);
            }
            catch (Exception e)
            {
                Tracker.Report(e, Levels.Error, e.Message);
                throw new NetworkErrorException(e);
            }
        }

        /// <summary>
        /// Sends DELETE to the endpoint plus the token; the response is not read, so only transport
        /// failures raise.
        /// </summary>
        public async Task DeleteToken(string token)
        {
            try
            {
                var request = new HttpRequestMessage(HttpMethod.Delete, OauthUrl + token);
                var httpClient = new HttpClient();
                await httpClient.SendAsync(request).ConfigureAwait(false);
            }
            catch (TaskCanceledException e)
            {
                throw new NetworkErrorException(e);
            }
            catch (WebException e)
            {
                throw new NetworkErrorException(e);
            }
            catch (Exception e)
            {
                Tracker.Report(e, Levels.Error, e.Message);
                throw new NetworkErrorException(e);
            }
        }

        /// <summary>
        /// Builds a POST to the bare endpoint with the pairs as form-urlencoded content; both grant
        /// methods use it.
        /// </summary>
        private static HttpRequestMessage CreateHttpPostRequest(
            System.Collections.Generic.Dictionary<string, string> dict)
        {
            var req = new HttpRequestMessage(HttpMethod.Post, OauthUrl)
            {
                Content = new FormUrlEncodedContent(dict)
            };
            return req;
        }
    }
}
