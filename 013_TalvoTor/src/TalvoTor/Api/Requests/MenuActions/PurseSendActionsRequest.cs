using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.MenuActions
{
    /// <summary>
    /// Retriable lookup of the send actions for a purse, with an optional system id.
    /// </summary>
    public class PurseSendActionsRequest : ApiRequestContext<TalvoTorWebModelsPurseActionsMenuActionsModel, IMenuActionsApi>, IRetriableRequest
    {
        public PurseSendActionsRequest(string purse)
        {
            Purse = purse;
        }

        public override Task<TalvoTorWebModelsPurseActionsMenuActionsModel> Execute(IMenuActionsApi api)
        {
            // The constructor never sets SystemId, so it is sent as null unless a caller assigns
            // it before execution.
            return api.MenuActionsPurseSendAsync(Purse, SystemId);
        }

        public string Purse { get; set; }
        public int? SystemId { get; set; }
    }
}
