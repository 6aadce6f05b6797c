/*
 * Fetches one incoming invoice by its numeric id. The long from the constructor goes to the
 * IdApiRequest base and is read back as Id when Execute calls IncomingInvoicesGetAsync.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.IncomingInvoices
{
    public class GetIncomingInvoiceRequest : IdApiRequest<TalvoTorWebModelsInvoice,IIncomingInvoicesApi>,IRetriableRequest
    {
        public GetIncomingInvoiceRequest(long id) : base(id)
        {
        }

        public override System.Threading.Tasks.Task<TalvoTorWebModelsInvoice> Execute(IIncomingInvoicesApi api)
        {
            return api.IncomingInvoicesGetAsync(Id);
        }
    }
}
