/*
 * Fetches the donation payment methods as a list through IWmDonateApi. It needs no parameters, so
 * it has no constructor, and it is marked IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Donate
{
    public class GetPaymentMethodsRequest : ApiRequestContext<List<TalvoTorWebModelsWmDonatePaymentMethodModel>, IWmDonateApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsWmDonatePaymentMethodModel>> Execute(IWmDonateApi api)
        {
            return api.WmDonateGetPaymentMethodsAsync();
        }
    }
}
