/*
 * Fetches one invoice from the Pp endpoint using an int system and a long id. The call takes
 * system first and Id second, the reverse of the constructor's parameter order.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.IncomingInvoices
{
    public class GetPpIncomingInvoiceRequest : IdApiRequest<TalvoTorWebModelsInvoice,IIncomingInvoicesApi>,IRetriableRequest
    {
        private readonly int _system;

        public GetPpIncomingInvoiceRequest(long id, int system) : base(id)
        {
            _system = system;
        }

        public override System.Threading.Tasks.Task<TalvoTorWebModelsInvoice> Execute(IIncomingInvoicesApi api)
        {
            return api.IncomingInvoicesPpGetAsync(_system, Id);
        }
    }
}
