/*
 * Client contract that returns a list of strings for a given wmid, either plain or wrapped in
 * ApiResponse.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    public interface ICommonCorrespondentApi : IApiAccessor
    {
        Task<List<string>> CommonCorrespondentGetAsync(string wmid);
        Task<ApiResponse<List<string>>> CommonCorrespondentGetAsyncWithHttpInfo(string wmid);
    }
}
