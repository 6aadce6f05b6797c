/*
 * Loads one outgoing invoice by long Id, scoped by a system number and purse string, through
 * IOutgoingInvoicesApi.OutgoingInvoicesPpGetAsync. The Id lives in the IdApiRequest base.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.OutgoingInvoices
{
    #region Operation 'OutgoingInvoicesPpGet'

    public class GetPpOutgoingInvoiceRequest : IdApiRequest<TalvoTorWebModelsInvoice, IOutgoingInvoicesApi>, IRetriableRequest
    {
        /// <summary>
        /// Readonly and set only by the constructor.
        /// </summary>
        private readonly int _system;
        private readonly string _purse;

        public GetPpOutgoingInvoiceRequest(long id, int system, string purse) : base(id)
        {
            _system = system;
            _purse = purse;
        }

        public override Task<TalvoTorWebModelsInvoice> Execute(IOutgoingInvoicesApi api)
        {
            // The client takes system, purse, id, while the constructor takes id first; keep this
            // mapping in step if either order changes.
            return api.OutgoingInvoicesPpGetAsync(_system, _purse, Id);
        }
    }

    #endregion
}
