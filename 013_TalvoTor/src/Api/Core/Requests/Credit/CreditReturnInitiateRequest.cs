/*
 * Starts a credit return: the constructor keeps the caller's initiate-return model in Model, and
 * Execute sends that instance through CreditInitiateAsync, whose task yields an
 * initiate-transaction result.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests.Credit
{
    public class CreditReturnInitiateRequest : ApiRequestContext<TalvoTorWebModelsInitiateTransactionResult, ICreditApi>
    {
        public TalvoTorWebModelsReturnCreditInitiateReturnCreditModel Model { get; set; }

        public CreditReturnInitiateRequest(
            TalvoTorWebModelsReturnCreditInitiateReturnCreditModel model)
        {
            Model = model;
        }

        public override Task<TalvoTorWebModelsInitiateTransactionResult> Execute(ICreditApi api)
        {
            return api.CreditInitiateAsync(Model);
        }
    }
}
