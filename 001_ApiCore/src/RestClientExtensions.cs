/*
 * Executes a request on a portable RestSharp client, leaving status-code handling to the caller.
 */
using System.Threading.Tasks;
using RestSharp.Portable;
using RestSharp.Portable.HttpClient;

namespace Api.Core
{
    public static class RestClientExtensions
    {
        public static Task<IRestResponse> ExecuteTaskAsync(
            this RestClient client, RestRequest req)
        {
            // Mutates the request, stripping all leading slashes, e.g. "//v1/x" becomes "v1/x".
            req.Resource = req.Resource.TrimStart('/');
            client.IgnoreResponseStatusCode = true;
            return client.Execute(req);
        }
    }
}
