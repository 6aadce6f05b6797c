/*
 * Retriable lookup of the transaction menu actions. The integer given at construction is passed to
 * the API unchanged as the version.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api.Core;

namespace TalvoTor.Api.Requests.MenuActions
{
    public class TransActionsRequest : ApiRequestContext<TalvoTorWebModelsPurseActionsMenuActionsModel, IMenuActionsApi>, IRetriableRequest
    {
        public int Version { get; set; }

        public TransActionsRequest(int v)
        {
            Version = v;
        }

        public override Task<TalvoTorWebModelsPurseActionsMenuActionsModel> Execute(IMenuActionsApi api)
        {
            return api.MenuActionsTransactionsAsync(Version);
        }
    }
}
