using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public interface ITelepayApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCreateResult</returns>
        Task<TalvoTorWebModelsCreateResult> TelepayCreateTemplateAsync (int id, TalvoTorWebModelsTelepayCreateTemplateModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCreateResult</returns>
        Task<ApiResponse<TalvoTorWebModelsCreateResult>> TelepayCreateTemplateAsyncWithHttpInfo (int id, TalvoTorWebModelsTelepayCreateTemplateModel model);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        Task TelepayDeleteTemplateAsync (long id);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> TelepayDeleteTemplateAsyncWithHttpInfo (long id);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        Task TelepayEditTemplateAsync (long id, TalvoTorWebModelsTelepayEditTemplateModel model);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> TelepayEditTemplateAsyncWithHttpInfo (long id, TalvoTorWebModelsTelepayEditTemplateModel model);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTelepayCategory></returns>
        Task<List<TalvoTorWebModelsTelepayCategory>> TelepayGetCategoriesAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTelepayCategory></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTelepayCategory>>> TelepayGetCategoriesAsyncWithHttpInfo ();
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTelepayCountry></returns>
        Task<List<TalvoTorWebModelsTelepayCountry>> TelepayGetCountriesAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTelepayCountry></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTelepayCountry>>> TelepayGetCountriesAsyncWithHttpInfo ();
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTelepayCustomerBill></returns>
        Task<List<TalvoTorWebModelsTelepayCustomerBill>> TelepayGetCustomerBillsAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTelepayCustomerBill></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTelepayCustomerBill>>> TelepayGetCustomerBillsAsyncWithHttpInfo ();
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsTelepayPayment</returns>
        Task<TalvoTorWebModelsTelepayPayment> TelepayGetPaymentAsync (long id);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsTelepayPayment</returns>
        Task<ApiResponse<TalvoTorWebModelsTelepayPayment>> TelepayGetPaymentAsyncWithHttpInfo (long id);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTelepayPaymentTemplate></returns>
        Task<List<TalvoTorWebModelsTelepayPaymentTemplate>> TelepayGetPaymentTemplatesAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTelepayPaymentTemplate></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTelepayPaymentTemplate>>> TelepayGetPaymentTemplatesAsyncWithHttpInfo ();
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTelepayPayment></returns>
        Task<List<TalvoTorWebModelsTelepayPayment>> TelepayGetPaymentsAsync (string from, string to);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTelepayPayment></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTelepayPayment>>> TelepayGetPaymentsAsyncWithHttpInfo (string from, string to);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsTelepayPhoneContractorModel</returns>
        Task<TalvoTorWebModelsTelepayPhoneContractorModel> TelepayGetPhoneContractorAsync (string phone);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsTelepayPhoneContractorModel</returns>
        Task<ApiResponse<TalvoTorWebModelsTelepayPhoneContractorModel>> TelepayGetPhoneContractorAsyncWithHttpInfo (string phone);
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsTelepayUserGeoData</returns>
        Task<TalvoTorWebModelsTelepayUserGeoData> TelepayGetRegionAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsTelepayUserGeoData</returns>
        Task<ApiResponse<TalvoTorWebModelsTelepayUserGeoData>> TelepayGetRegionAsyncWithHttpInfo ();
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List<TalvoTorWebModelsTelepayRegion></returns>
        Task<List<TalvoTorWebModelsTelepayRegion>> TelepayGetRegionsAsync ();

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List<TalvoTorWebModelsTelepayRegion></returns>
        Task<ApiResponse<List<TalvoTorWebModelsTelepayRegion>>> TelepayGetRegionsAsyncWithHttpInfo ();
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        Task TelepayHideCustomerBillAsync (int id, bool unsubscribe);

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of Object(void)</returns>
        Task<ApiResponse<Object>> TelepayHideCustomerBillAsyncWithHttpInfo (int id, bool unsubscribe);
        #endregion Asynchronous Operations
    }
}
