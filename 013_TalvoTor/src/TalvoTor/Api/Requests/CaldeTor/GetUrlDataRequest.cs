/*
 * Asks the CaldeTor API for data about a URL and returns the URL data model; the URL string is
 * passed exactly as it was given to the constructor or later assigned.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class GetUrlDataRequest : ApiRequestContext<TalvoTorWebModelsCaldeTorUrlDataModel, ICaldeTorApi>, IRetriableRequest
    {
        public string Url { get; set; }

        public GetUrlDataRequest(string url)
        {
            Url = url;
        }

        public override Task<TalvoTorWebModelsCaldeTorUrlDataModel> Execute(ICaldeTorApi api)
        {
            return api.CaldeTorGetUrlDataAsync(Url);
        }
    }
}
