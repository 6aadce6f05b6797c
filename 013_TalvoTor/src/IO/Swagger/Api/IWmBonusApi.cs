using System.Threading.Tasks;
using System.Collections.Generic;
using RestSharp;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface IWmBonusApi : IApiAccessor
    {
        /// <returns>Task of List&lt;TalvoTorWebModelsWmBonusCampaign&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsWmBonusCampaign>> WmBonusGetCampaignsAsync ();
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsWmBonusCampaign&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsWmBonusCampaign>>> WmBonusGetCampaignsAsyncWithHttpInfo ();
    }
  
}
