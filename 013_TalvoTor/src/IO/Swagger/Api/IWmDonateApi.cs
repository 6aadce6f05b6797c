using System;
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
    public interface IWmDonateApi : IApiAccessor
    {
        /// <returns>Task of Guid</returns>
        System.Threading.Tasks.Task<Guid> WmDonateCreateLinkAsync (TalvoTorWebModelsWmDonateCreateLinkModel model);
        /// <returns>Task of ApiResponse (Guid)</returns>
        System.Threading.Tasks.Task<ApiResponse<Guid>> WmDonateCreateLinkAsyncWithHttpInfo (TalvoTorWebModelsWmDonateCreateLinkModel model);
        /// <returns>Task of TalvoTorWebModelsWmDonateCreateStickerResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDonateCreateStickerResult> WmDonateCreateStickerAsync (Guid id);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDonateCreateStickerResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDonateCreateStickerResult>> WmDonateCreateStickerAsyncWithHttpInfo (Guid id);
        /// <returns>Task of void</returns>
        System.Threading.Tasks.Task WmDonateDeleteLinkAsync (Guid id);
        /// <returns>Task of ApiResponse</returns>
        System.Threading.Tasks.Task<ApiResponse<Object>> WmDonateDeleteLinkAsyncWithHttpInfo (Guid id);
        /// <returns>Task of TalvoTorWebModelsWmDonateEditLinkResult</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDonateEditLinkResult> WmDonateEditLinkAsync (Guid id, TalvoTorWebModelsWmDonateEditLinkModel model);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDonateEditLinkResult)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDonateEditLinkResult>> WmDonateEditLinkAsyncWithHttpInfo (Guid id, TalvoTorWebModelsWmDonateEditLinkModel model);
        /// <returns>Task of TalvoTorWebModelsWmDonateLinkDetailsModel</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDonateLinkDetailsModel> WmDonateGetLinkAsync (Guid id);
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDonateLinkDetailsModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDonateLinkDetailsModel>> WmDonateGetLinkAsyncWithHttpInfo (Guid id);
        /// <returns>Task of TalvoTorWebModelsWmDonateLinkOptionsModel</returns>
        System.Threading.Tasks.Task<TalvoTorWebModelsWmDonateLinkOptionsModel> WmDonateGetLinkOptionsAsync ();
        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDonateLinkOptionsModel)</returns>
        System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDonateLinkOptionsModel>> WmDonateGetLinkOptionsAsyncWithHttpInfo ();
        /// <returns>Task of List&lt;TalvoTorWebModelsWmDonateLinkModel&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsWmDonateLinkModel>> WmDonateGetLinksAsync ();
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsWmDonateLinkModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsWmDonateLinkModel>>> WmDonateGetLinksAsyncWithHttpInfo ();
        /// <returns>Task of List&lt;TalvoTorWebModelsWmDonatePaymentMethodModel&gt;</returns>
        System.Threading.Tasks.Task<List<TalvoTorWebModelsWmDonatePaymentMethodModel>> WmDonateGetPaymentMethodsAsync ();
        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsWmDonatePaymentMethodModel&gt;)</returns>
        System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsWmDonatePaymentMethodModel>>> WmDonateGetPaymentMethodsAsyncWithHttpInfo ();
    }
  
}
