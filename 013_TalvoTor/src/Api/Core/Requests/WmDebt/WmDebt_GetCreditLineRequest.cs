/*
 * Holds two credit-line requests. GetCreditLineRequest returns one line for a WMID and operation
 * type, taking the WMID through its WmidApiRequest base. GetCreditLinesRequest returns a list
 * filtered by type and state. Both cast their enums to int before calling the debt API client.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core.Core.WmDebt;
using App.Utils;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests.WmDebt
{
    public class GetCreditLineRequest : WmidApiRequest<TalvoTorWebModelsWmDebtCreditLine, IWmDebtApi>, IRetriableRequest
    {
        public CreditOperationTypes Type { get; set; }

        public GetCreditLineRequest(string wmid, CreditOperationTypes type) : base(wmid)
        {
            Type = type;
        }

        public override Task<TalvoTorWebModelsWmDebtCreditLine> Execute(IWmDebtApi api)
        {
            return api.WmDebtGetCreditLineAsync(Wmid, (int)Type);
        }
    }

    public class GetCreditLinesRequest : ApiRequestContext<List<TalvoTorWebModelsWmDebtCreditLine>, IWmDebtApi>, IRetriableRequest
    {
        public CreditOperationTypes Type { get; set; }

        public CreditLineStates State { get; set; }

        public GetCreditLinesRequest(CreditOperationTypes type, CreditLineStates state)
        {
            Type = type;
            State = state;
        }

        public override Task<List<TalvoTorWebModelsWmDebtCreditLine>> Execute(IWmDebtApi api)
        {
            // Both enums go out as integers. For example, Lend with Active sends (1, 1), and All
            // sends a state of -1.
            return api.WmDebtGetCreditLinesAsync((int)Type, (int)State);
        }
    }
}
