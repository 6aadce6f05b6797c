/*
 * Takes no arguments and returns the top-up-from-card limits list straight from the API task; the
 * withdraw-to-card limits request reuses this limit model type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.TopupFromCard
{
    public class GetCardTopupLimitsRequest : ApiRequestContext<List<TalvoTorWebModelsTopupFromCardCardTopupLimit>, ITopupFromCardApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsTopupFromCardCardTopupLimit>> Execute(ITopupFromCardApi api)
        {
            return api.TopupFromCardGetCardTopupLimitsAsync();
        }
    }
}
