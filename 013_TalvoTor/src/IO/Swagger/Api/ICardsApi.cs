/*
 * Client contract that lists cards, either as a plain list or wrapped in ApiResponse.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface ICardsApi : IApiAccessor
    {
        Task<List<TalvoTorWebModelsCardsCard>> CardsGetAsync();
        Task<ApiResponse<List<TalvoTorWebModelsCardsCard>>> CardsGetAsyncWithHttpInfo();
    }
}
