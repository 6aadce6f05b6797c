/*
 * Fetches a list of invoices using an end time and a size, both fixed at construction in readonly
 * fields. Wmid is a settable property that stays null unless assigned before execution. All three
 * go to IncomingInvoicesListAllAsync, with the DateTime passed as is rather than formatted.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Api.Core;

namespace TalvoTor.Api.Requests.IncomingInvoices
{
    public class GetInvoicesBeforeRequest : ApiRequestContext<List<TalvoTorWebModelsInvoice>,IIncomingInvoicesApi>, IRetriableRequest
    {
        private readonly int _size;
        private readonly DateTime _to;
        public GetInvoicesBeforeRequest(DateTime to,  int size)
        {
            _size = size;
            _to = to;
        }

        public string Wmid { get; set; }

        public override Task<List<TalvoTorWebModelsInvoice>> Execute(IIncomingInvoicesApi api)
        {
            return api.IncomingInvoicesListAllAsync(_to, _size, Wmid);
        }
    }
}
