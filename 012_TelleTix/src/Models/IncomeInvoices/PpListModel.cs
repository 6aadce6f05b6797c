/*
 * Loads incoming invoices for the chosen System over the From–To range and publishes them into
 * Items. It copies Total and ResultFrom from the returned page into the PagedModel state.
 */
using System.Threading.Tasks;
using Api.Core;
using DynamicData;
using IO.Swagger.Model;
using App.Core.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TalvoTor.Api.Requests.IncomingInvoices;

namespace TelleTix.Models.IncomeInvoices
{
    public class PpListModel : PagedModel
    {
        public int System { get; set; }

        public SourceList<TalvoTorWebModelsInvoice> Items { get; } = new SourceList<TalvoTorWebModelsInvoice>();

        public TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage Result { get; set; }

        private readonly QuaritroUserModel _user;

        public PpListModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            // Unlike the general invoice list, this request sends no page number, page size,
            // sorting or filter, only System and the date range.
            var tRequest = new GetPpIncomingInvoicesRequest(System, From, To);
            var tResult = await _user.Execute(tRequest).ConfigureAwait(true);
            Result = tResult;
            Total = Result.Total;
            ResultFrom = Result.From;

            Items.Update(Result.Data);
        }
    }
}
