/*
 * Loads one megaseller campaign by int Id through IMegasellerApi.MegasellerGetCampaignAsync. The
 * Id property is declared below the methods but set in the constructor, and the class carries
 * IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Megaseller
{
    #region Operation 'MegasellerGetCampaign'

    public class GetCampaignRequest : ApiRequestContext<TalvoTorWebModelsMegasellerCampaignModel, IMegasellerApi>, IRetriableRequest
    {
        public GetCampaignRequest(int id)
        {
            Id = id;
        }

        public override Task<TalvoTorWebModelsMegasellerCampaignModel> Execute(IMegasellerApi api)
        {
            return api.MegasellerGetCampaignAsync(Id);
        }

        public int Id { get; set; }
    }

    #endregion
}
