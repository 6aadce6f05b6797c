/*
 * Wraps one call that creates a donation link. The model given to the constructor is kept in Model
 * and passed as is to WmDonateCreateLinkAsync, and the Guid it returns is the request's result.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.Donate
{
    /// <summary>
    /// Создать донейт
    /// </summary>
    public class CreateLinkRequest : ApiRequestContext<Guid, IWmDonateApi>
    {
        public CreateLinkRequest(TalvoTorWebModelsWmDonateCreateLinkModel m)
        {
            Model = m;
        }


        public override Task<Guid> Execute(IWmDonateApi api)
        {
            return api.WmDonateCreateLinkAsync(Model);
        }

        public TalvoTorWebModelsWmDonateCreateLinkModel Model
        {
            get;
            set;
        }
    }
}
