/*
 * Fetches chat links for the given Wmid up to a date through IChatLinksApi. The constructor takes
 * wmid first, and Execute forwards Wmid and then ToDate to ChatLinksGetLinksAsync. The request is
 * marked IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.ChatLinks
{
    public class GetCorrLinksRequest : ApiRequestContext<TalvoTorWebModelsMessagesChatLinksModel, IChatLinksApi>, IRetriableRequest
    {
        public DateTime ToDate { get; set; }

        public string Wmid { get; set; }

        public GetCorrLinksRequest(string wmid, DateTime toDate)
        {
            ToDate = toDate;
            Wmid = wmid;
        }

        public override Task<TalvoTorWebModelsMessagesChatLinksModel> Execute(IChatLinksApi api)
        {
            return api.ChatLinksGetLinksAsync(Wmid, ToDate);
        }
    }
}
