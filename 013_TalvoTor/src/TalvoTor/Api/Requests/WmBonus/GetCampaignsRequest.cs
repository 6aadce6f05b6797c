using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmBonus
{
    /// <summary>
    /// Lists bonus campaigns; no inputs, safe to repeat.
    /// </summary>
    public class GetCampaignsRequest : ApiRequestContext<List<TalvoTorWebModelsWmBonusCampaign>, IWmBonusApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsWmBonusCampaign>> Execute(IWmBonusApi api)
        {
            return api.WmBonusGetCampaignsAsync();
        }
    }
}
