/*
 * Client contract for ordering cards: list the orderable card types, or order one by its int
 * typeId and get back a create result. Both calls also have WithHttpInfo forms.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface ICardOrderApi : IApiAccessor
    {
        Task<List<TalvoTorWebModelsCardsOrderableCardType>> CardOrderGetOrderableAsync();
        Task<ApiResponse<List<TalvoTorWebModelsCardsOrderableCardType>>> CardOrderGetOrderableAsyncWithHttpInfo();
        Task<TalvoTorWebModelsCreateResult> CardOrderOrderAsync(int typeId);
        Task<ApiResponse<TalvoTorWebModelsCreateResult>> CardOrderOrderAsyncWithHttpInfo(int typeId);
    }
}
