/*
 * Fetches withdraw-to-card limits using the top-up limit model type. Execute awaits the call
 * rather than returning the task, which gives the same result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WithdrawToCard
{
    public class GetLimitsRequest : ApiRequestContext<List<TalvoTorWebModelsTopupFromCardCardTopupLimit>, IWithdrawToCardApi>, IRetriableRequest
    {
        public override async Task<List<TalvoTorWebModelsTopupFromCardCardTopupLimit>> Execute(IWithdrawToCardApi api)
        {
            return await api.WithdrawToCardGetLimitsAsync();
        }
    }
}
