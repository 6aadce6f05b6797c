using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.MenuActions
{
    /// <summary>
    /// Retriable lookup of the action menu items for a key.
    /// </summary>
    public class GetMenuActionsRequest : ApiRequestContext<List<TalvoTorWebModelsPurseActionsActionMenuItemModel>, IMenuActionsApi>, IRetriableRequest
    {
        public string Key { get; set; }
        public GetMenuActionsRequest(string key)
        {
            Key = key;
        }

        public override async Task<List<TalvoTorWebModelsPurseActionsActionMenuItemModel>> Execute(IMenuActionsApi api)
        {
            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context.
            var result = await api.MenuActionsGetMenuActionsAsync(Key)
                .ConfigureAwait(false);
            // Only the Items list is handed back, and the wrapping response model is dropped.
            return result.Items;
        }
    }
}
