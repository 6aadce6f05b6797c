/*
 * Fetches new transactions for a wmid, sending the caller's chat state items as the request body.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Transactions
{
    public class GetNewRequest : ApiRequestContext<List<TalvoTorWebModelsTransactionsTransaction>, ITransactionsApi>, IRetriableRequest
    {
        public GetNewRequest(string wmid, List<TalvoTorWebModelsChatChatStateModel> items)
        {
            Items = items;
            Wmid = wmid;
        }

        public override Task<List<TalvoTorWebModelsTransactionsTransaction>> Execute(ITransactionsApi api)
        {
            // The wrapper model is rebuilt on every Execute but holds the same Items list
            // instance, so later edits to that list change what the next Execute sends.
            return api.TransactionsGetNewAsync(Wmid, new TalvoTorWebModelsChatChatStatesModel
            {
                Items = Items
            });
        }

        public List<TalvoTorWebModelsChatChatStateModel> Items { get; set; }

        public string Wmid { get; set; }
    }
}
