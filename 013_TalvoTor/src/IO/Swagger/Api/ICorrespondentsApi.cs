/*
 * Client contract for the correspondent list. Get returns every correspondent, add takes a model,
 * and save and delete each address one correspondent by its wmid string. Only get returns data;
 * the other calls return a Task, and their WithHttpInfo forms give ApiResponse<object>.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface ICorrespondentsApi : IApiAccessor
    {
        Task CorrespondentsAddAsync(TalvoTorWebModelsCorrespondentsAddModel model);
        Task<ApiResponse<object>> CorrespondentsAddAsyncWithHttpInfo(TalvoTorWebModelsCorrespondentsAddModel model);
        Task CorrespondentsDeleteAsync(string wmid);
        Task<ApiResponse<object>> CorrespondentsDeleteAsyncWithHttpInfo(string wmid);
        Task<List<TalvoTorWebModelsCorrespondentsCorrespondent>> CorrespondentsGetAsync();
        Task<ApiResponse<List<TalvoTorWebModelsCorrespondentsCorrespondent>>> CorrespondentsGetAsyncWithHttpInfo();
        Task CorrespondentsSaveAsync(string wmid, TalvoTorWebModelsCorrespondentsSaveModel model);
        Task<ApiResponse<object>> CorrespondentsSaveAsyncWithHttpInfo(string wmid, TalvoTorWebModelsCorrespondentsSaveModel model);
    }
}
