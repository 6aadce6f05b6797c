/*
 * Lists credit lines filtered by operation type and state, both of them enums from
 * TalvoTor.Api.Core.WmDebt.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api.Core.WmDebt;

namespace TalvoTor.Api.Requests.WmDebt.CreditLines
{
    public class GetCreditLinesRequest : ApiRequestContext<List<TalvoTorWebModelsWmDebtCreditLine>, IWmDebtCreditLinesApi>, IRetriableRequest
    {
        public GetCreditLinesRequest(CreditOperationTypes type, CreditLineStates state)
        {
            Type = type;
            State = state;
        }

        public CreditOperationTypes Type { get; set; }

        public override Task<List<TalvoTorWebModelsWmDebtCreditLine>> Execute(IWmDebtCreditLinesApi api)
        {
            // Both enums are cast to their underlying int values, type first and then state,
            // matching the API's parameter order.
            return api.WmDebtCreditLinesGetCreditLinesAsync((int) Type, (int) State);
        }

        public CreditLineStates State { get; set; }
    }
}
