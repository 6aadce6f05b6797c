/*
 * Fetches the megaseller category list through IMegasellerApi.MegasellerGetCategoriesAsync. It
 * shares its class name with the market GetCategoriesRequest, so the namespace decides which one a
 * caller gets.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Megaseller
{
    #region Operation 'MegasellerGetCategories'

    public class GetCategoriesRequest : ApiRequestContext<List<TalvoTorWebModelsMegasellerCategoryModel>, IMegasellerApi>, IRetriableRequest
    {
        public override Task<List<TalvoTorWebModelsMegasellerCategoryModel>> Execute(IMegasellerApi api)
        {
            return api.MegasellerGetCategoriesAsync();
        }
    }

    #endregion
}
