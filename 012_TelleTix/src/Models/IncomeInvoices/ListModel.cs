/*
 * Loads one page of incoming invoices for the From–To range, using the PagedModel paging fields,
 * and publishes it into Items. The request carries Filter and FilterValue only when FilterValue is
 * non-empty. Sorting must be set before Load, because both branches read its Dir and Sort.
 */
using System.Threading.Tasks;
using Api.Core;
using Api.Portable.Core;
using DynamicData;
using IO.Swagger.Model;
using App.Core.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.ViewModels;
using TalvoTor.Api.Requests.IncomingInvoices;

namespace TelleTix.Models.IncomeInvoices
{
    public class ListModel : PagedModel
    {
        public SourceList<TalvoTorWebModelsInvoice> Items { get; } = new SourceList<TalvoTorWebModelsInvoice>();
        public IncomingInvoicesSortingDescriptor Sorting { get; set; }
        public IncomingInvoiceFilter Filter { get; set; }
        public TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage Result { get; set; }
        private readonly QuaritroUserModel _user;

        public ListModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            var tRequest = string.IsNullOrEmpty(FilterValue) ?
                new GetIncomeInvoicesRequest(From, To, PageNumber, PageSize, Sorting.Dir, Sorting.Sort) :
                new GetIncomeInvoicesRequest(From, To, PageNumber, PageSize, Filter, FilterValue, Sorting.Dir, Sorting.Sort);


            var iTask = _user.Execute(tRequest);

            // Awaiting WhenAll over a single task is the same as awaiting that task, so reading
            // Result next does not block.
            await Task.WhenAll(iTask).ConfigureAwait(true);

            var tResult = iTask.Result;
            Result = tResult;
            // Total and ResultFrom come from the returned page, so the base paging state reflects
            // what the server sent rather than what was asked for.
            Total = Result.Total;
            ResultFrom = Result.From;

            Items.Update(Result.Data);
        }
    }
}
