/*
 * Fetches the details of one donation link. The Guid from the constructor is stored in Id and
 * passed to WmDonateGetLinkAsync when Execute runs, and the details model it returns is the
 * result.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Donate
{
    /// <summary>
    /// Получить донейт.
    /// </summary>
    public class GetLinkRequest : ApiRequestContext<TalvoTorWebModelsWmDonateLinkDetailsModel, IWmDonateApi>, IRetriableRequest
    {
        public GetLinkRequest(Guid id)
        {
            Id = id;
        }

        public Guid Id
        {
            get;
            set;
        }

        public override Task<TalvoTorWebModelsWmDonateLinkDetailsModel> Execute(IWmDonateApi api)
        {
            return api.WmDonateGetLinkAsync(Id);
        }
    }
}
