/*
 * Asks for new incoming invoices for one wmid, given a list of chat state items. Execute wraps
 * Items in a fresh TalvoTorWebModelsChatChatStatesModel and sends it together with Wmid to
 * IncomingInvoicesGetNewAsync. Both properties are read only then, so later assignments take
 * effect.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.IncomingInvoices
{
    public class GetNewRequest : ApiRequestContext<List<TalvoTorWebModelsInvoice>, IIncomingInvoicesApi>,IRetriableRequest
    {
        public GetNewRequest(string wmid, List<TalvoTorWebModelsChatChatStateModel> items)
        {
            Items = items;
            Wmid = wmid;
        }

        public List<TalvoTorWebModelsChatChatStateModel> Items { get; set; }
        public string Wmid { get; set; }

        public override Task<List<TalvoTorWebModelsInvoice>> Execute(IIncomingInvoicesApi api)
        {
            return api.IncomingInvoicesGetNewAsync(Wmid, new TalvoTorWebModelsChatChatStatesModel { Items = Items });
        }
    }
}
