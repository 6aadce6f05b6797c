/*
 * Loads a RidDetailsModel for a Guid through IOuterLinkApi.OuterLinkGetRidDetailsAsync. The
 * request is not marked IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.OuterLink
{
    #region Operation 'OuterLinkGetRidDetails'

    public class GetRidDetailsRequest : ApiRequestContext<TalvoTorWebModelsOuterLinkRidDetailsModel, IOuterLinkApi>
    {
        public Guid Rid { get; set; }

        /// <summary>
        /// The constructor parameter is named id, but its value is stored in Rid.
        /// </summary>
        public GetRidDetailsRequest(Guid id)
        {
            Rid = id;
        }

        public override Task<TalvoTorWebModelsOuterLinkRidDetailsModel> Execute(IOuterLinkApi api)
        {
            return api.OuterLinkGetRidDetailsAsync(Rid);
        }
    }

    #endregion
}
