/*
 * Fetches the megaseller campaign list through IMegasellerApi.MegasellerGetCampaignsAsync. It
 * takes no parameters, holds no state and carries the IRetriableRequest marker.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Megaseller
{
    #region Operation 'MegasellerGetCampaigns'

    public class GetCampaignsRequest : ApiRequestContext<List<TalvoTorWebModelsMegasellerCampaignModel>, IMegasellerApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsMegasellerCampaignModel>> Execute(IMegasellerApi api)
        {
            return api.MegasellerGetCampaignsAsync();
        }
    }

    #endregion
}
