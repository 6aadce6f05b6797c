/*
 * Finishes or returns one transaction by its long id through ITransactionsApi.
 * FinishTransactionRequest wraps Code in a finish model when Execute runs. Both requests leave
 * SystemId null unless the caller sets it, and neither returns a value.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace Api.Core.Requests
{
    public class FinishTransactionRequest : ApiRequestContext<ITransactionsApi>
    {
        public long Id { get; set; }

        public string Code { get; set; }

        /// <summary>
        /// This is nullable, unlike the int SystemId of the initiate requests, so the call can be
        /// made with no system id at all.
        /// </summary>
        public int? SystemId { get; set; }

        public FinishTransactionRequest(long id, string code)
        {
            Id = id;
            Code = code;
        }

        public override Task ExecuteImpl(ITransactionsApi api)
        {
            return api.TransactionsFinishAsync(Id, new TalvoTorWebModelsTransactionsFinishTransactionModel { Code = Code }, SystemId);
        }
    }

    public class ReturnTransactionRequest : ApiRequestContext<ITransactionsApi>
    {
        public long Id { get; set; }

        public int? SystemId { get; set; }

        public ReturnTransactionRequest(long id)
        {
            Id = id;
        }

        public override Task ExecuteImpl(ITransactionsApi api)
        {
            return api.TransactionsReturnAsync(Id, SystemId);
        }
    }
}
