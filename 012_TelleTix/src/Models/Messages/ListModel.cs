/*
 * Loads one page of messages for the From–To range with the PagedModel paging fields and the
 * chosen Sorting, then publishes it into Items. When FilterValue is null or empty the request
 * omits Filter; otherwise both Filter and FilterValue are sent.
 */
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Requests;
using Api.Portable.Core;
using DynamicData;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.ViewModels;

namespace TelleTix.Models.Messages
{
    public class ListModel : PagedModel
    {
        public SourceList<TalvoTorWebModelsMessagesMessage> Items { get; } = new SourceList<TalvoTorWebModelsMessagesMessage>();
        public MessagesSortingDescriptor Sorting { get; set; }
        public MessagesFilter Filter { get; set; }
        public TalvoTorWebModelsMessagesMessagesListPage Result { get; set; }
        private readonly QuaritroUserModel _user;

        public ListModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            // Sorting must be non-null here, since both branches read its Dir and Sort.
            var tRequest = string.IsNullOrEmpty(FilterValue) ?
                new GetMessagesRequest(From, To, PageNumber, PageSize, Sorting.Dir, Sorting.Sort) :
                new GetMessagesRequest(From, To, PageNumber, PageSize, Filter, FilterValue, Sorting.Dir, Sorting.Sort);

            var tResult = await _user.Execute(tRequest).ConfigureAwait(true);
            // Result keeps the whole returned page, and its Total and From feed the base class
            // paging state.
            Result = tResult;
            Total = Result.Total;
            ResultFrom = Result.From;

            Items.Update(Result.Data);
        }
    }
}
