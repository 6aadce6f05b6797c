using System.Threading.Tasks;
using RestSharp.Portable;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IJournalApi : IApiAccessor
    {
        /// <summary>
        /// Write-only: no body comes back. The WithHttpInfo variant is the way to inspect the
        /// response.
        /// </summary>
        Task JournalWriteAsync(TalvoTorWebModelsJournalWriteJournalModel model);

        Task<ApiResponse<object>> JournalWriteAsyncWithHttpInfo(TalvoTorWebModelsJournalWriteJournalModel model);

    }
}
