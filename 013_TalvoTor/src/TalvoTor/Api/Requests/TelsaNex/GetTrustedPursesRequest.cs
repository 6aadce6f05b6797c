/*
 * Fetches the trusted purses for a given Src value as a list. The request is marked
 * IRetriableRequest.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TelsaNex
{
    public class GetTrustedPursesRequest
        : ApiRequestContext<List<TalvoTorWebModelsTelsaNexTrustedPurseModel>, ITelsaNexApi>, IRetriableRequest
    {
        public GetTrustedPursesRequest(int src)
        {
            Src = src;
        }

        public int Src { get; set; }

        /// <summary>
        /// Src is the only argument sent, and it is read when the request executes.
        /// </summary>
        public override Task<List<TalvoTorWebModelsTelsaNexTrustedPurseModel>>
            Execute(ITelsaNexApi api) =>
            api.TelsaNexGetTrustedPursesAsync(Src);
    }
}
