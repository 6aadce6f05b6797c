// Stand-in for RestSharp.Portable.HttpClient (RestClient, IHttpClientFactory) and its .Impl
// (DefaultHttpClientFactory): sends an IRestRequest through System.Net.Http.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using RestSharp.Portable.HttpClient.Impl;

namespace RestSharp.Portable.HttpClient
{
    public interface IHttpClientFactory
    {
        System.Net.Http.HttpClient CreateClient(IRestClient client);
    }

    public class RestClient : IRestClient, IDisposable
    {
        private System.Net.Http.HttpClient _httpClient;

        public RestClient()
        {
        }

        public RestClient(string baseUrl)
        {
            BaseUrl = new Uri(baseUrl);
        }

        public Uri BaseUrl { get; set; }
        public ICredentials Credentials { get; set; }
        public IWebProxy Proxy { get; set; }
        public CookieContainer CookieContainer { get; set; }

        /// <summary>When false, a response whose status is not a success throws HttpRequestException.</summary>
        public bool IgnoreResponseStatusCode { get; set; }

        public TimeSpan? Timeout { get; set; }

        /// <summary>Makes the HttpClient of this client; setting it drops the one made before.</summary>
        public IHttpClientFactory HttpClientFactory
        {
            get => _factory;
            set
            {
                _factory = value;
                _httpClient = null;
            }
        }

        private IHttpClientFactory _factory = new DefaultHttpClientFactory();

        public async Task<IRestResponse> Execute(IRestRequest request)
        {
            var client = _httpClient ?? (_httpClient = (HttpClientFactory ?? new DefaultHttpClientFactory()).CreateClient(this));
            using (var message = new HttpRequestMessage(new HttpMethod(request.Method.ToString()), BuildUri(request)))
            using (var cts = new CancellationTokenSource(Timeout ?? System.Threading.Timeout.InfiniteTimeSpan))
            {
                message.Content = BuildContent(request);
                foreach (var h in request.Headers)
                {
                    if (!message.Headers.TryAddWithoutValidation(h.Key, h.Value))
                        message.Content?.Headers.TryAddWithoutValidation(h.Key, h.Value);
                }

                using (var answer = await client.SendAsync(message, cts.Token).ConfigureAwait(false))
                {
                    if (!IgnoreResponseStatusCode)
                        answer.EnsureSuccessStatusCode();
                    var response = new RestResponse { StatusCode = answer.StatusCode };
                    var headers = (HttpHeaders)response.Headers;
                    foreach (var h in answer.Headers)
                        headers.Add(h.Key, h.Value);
                    response.RawBytes = answer.Content == null ? new byte[0] : await answer.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (answer.Content != null)
                    {
                        foreach (var h in answer.Content.Headers)
                            headers.Add(h.Key, h.Value);
                    }
                    response.Content = Encoding.UTF8.GetString(response.RawBytes);
                    return response;
                }
            }
        }

        private Uri BuildUri(IRestRequest request)
        {
            var resource = request.Resource ?? "";
            foreach (var s in request.UrlSegments)
                resource = resource.Replace("{" + s.Key + "}", Uri.EscapeDataString(s.Value ?? ""));
            if (request.QueryParameters.Count > 0)
            {
                resource += (resource.Contains("?") ? "&" : "?") + string.Join("&",
                    request.QueryParameters.Select(q => Uri.EscapeDataString(q.Key) + "=" + Uri.EscapeDataString(q.Value ?? "")));
            }

            if (BaseUrl == null)
                return new Uri(resource, UriKind.RelativeOrAbsolute);
            // The base address keeps its own path: "https://h/api/" + "/purses" gives https://h/api/purses.
            var b = BaseUrl.ToString();
            return new Uri(b.TrimEnd('/') + "/" + resource.TrimStart('/'));
        }

        private static HttpContent BuildContent(IRestRequest request)
        {
            if (request.Files.Count > 0)
            {
                var multipart = new MultipartFormDataContent();
                foreach (var f in request.FormParameters)
                    multipart.Add(new StringContent(f.Value ?? ""), f.Key);
                foreach (var f in request.Files)
                {
                    var part = new ByteArrayContent(f.Data ?? new byte[0]);
                    if (f.ContentType != null)
                        part.Headers.ContentType = MediaTypeHeaderValue.Parse(f.ContentType);
                    multipart.Add(part, f.Name, f.FileName ?? f.Name);
                }
                return multipart;
            }

            if (request.FormParameters.Count > 0)
                return new FormUrlEncodedContent(request.FormParameters);

            if (request.Body != null)
            {
                var content = new ByteArrayContent(request.Body);
                if (request.BodyContentType != null)
                    content.Headers.ContentType = MediaTypeHeaderValue.Parse(request.BodyContentType);
                return content;
            }

            return null;
        }

        public void Dispose()
        {
            _httpClient?.Dispose();
        }
    }
}

namespace RestSharp.Portable.HttpClient.Impl
{
    public class DefaultHttpClientFactory : IHttpClientFactory
    {
        public virtual System.Net.Http.HttpClient CreateClient(IRestClient client)
        {
            return new System.Net.Http.HttpClient(CreateMessageHandler(client), true)
            {
                Timeout = System.Threading.Timeout.InfiniteTimeSpan,
            };
        }

        protected virtual HttpMessageHandler CreateMessageHandler(IRestClient client)
        {
            var handler = new HttpClientHandler();
            if (client.Credentials != null)
                handler.Credentials = client.Credentials;
            if (client.Proxy != null)
            {
                handler.UseProxy = true;
                handler.Proxy = client.Proxy;
            }

            if (client.CookieContainer != null)
            {
                handler.UseCookies = true;
                handler.CookieContainer = client.CookieContainer;
            }

            if (handler.SupportsAutomaticDecompression)
                handler.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            return handler;
        }
    }
}
