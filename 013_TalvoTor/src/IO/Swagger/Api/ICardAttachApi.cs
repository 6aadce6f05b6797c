/*
 * Client contract for attaching a card in two calls. Initiate takes a model and returns an
 * initiate result; complete takes a Guid operation id and returns a create result. Each call has a
 * WithHttpInfo twin that wraps its result in ApiResponse.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface ICardAttachApi : IApiAccessor
    {
        Task<TalvoTorWebModelsCreateResult> CardAttachCompleteAsync(Guid operationId);
        Task<ApiResponse<TalvoTorWebModelsCreateResult>> CardAttachCompleteAsyncWithHttpInfo(Guid operationId);
        Task<TalvoTorWebModelsCardAttachCardAttachInitiateResultModel> CardAttachInitiateAsync(TalvoTorWebModelsCardAttachCardAttachInitiateModel model);
        Task<ApiResponse<TalvoTorWebModelsCardAttachCardAttachInitiateResultModel>> CardAttachInitiateAsyncWithHttpInfo(TalvoTorWebModelsCardAttachCardAttachInitiateModel model);
    }
}
