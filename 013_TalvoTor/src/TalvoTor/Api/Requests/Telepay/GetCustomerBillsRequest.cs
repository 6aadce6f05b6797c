/*
 * Has no inputs: Execute calls the Telepay customer-bills endpoint and returns its task directly,
 * so the list of bills reaches the caller unmodified.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Telepay
{
    public class GetCustomerBillsRequest : ApiRequestContext<List<TalvoTorWebModelsTelepayCustomerBill>, ITelepayApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsTelepayCustomerBill>> Execute(ITelepayApi api)
        {
            return api.TelepayGetCustomerBillsAsync();
        }
    }
}
