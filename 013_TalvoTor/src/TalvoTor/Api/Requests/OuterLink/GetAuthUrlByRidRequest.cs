/*
 * Asks IOuterLinkApi.OuterLinkGetUrlByRidAsync for an OuterLinkModel by a Guid Id and returns it.
 * The request is not marked IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.OuterLink
{
    #region Operation 'OuterLinkGetUrlByRid'

    public class GetAuthUrlByRidRequest : ApiRequestContext<TalvoTorWebModelsOuterLinkOuterLinkModel, IOuterLinkApi>
    {
        /// <summary>
        /// Named Id here, while GetRidDetailsRequest names its Guid Rid.
        /// </summary>
        public Guid Id { get; set; }

        public GetAuthUrlByRidRequest(Guid id)
        {
            Id = id;
        }

        public override Task<TalvoTorWebModelsOuterLinkOuterLinkModel> Execute(IOuterLinkApi api)
        {
            return api.OuterLinkGetUrlByRidAsync(Id);
        }
    }

    #endregion
}
