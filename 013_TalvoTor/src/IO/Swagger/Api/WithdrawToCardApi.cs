using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RestSharp.Portable;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class WithdrawToCardApi : IWithdrawToCardApi, IApiAccessor
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="WithdrawToCardApi"/> class
        /// using basePath parameter
        /// </summary>
        /// <param name="basePath">The base path</param>
        public WithdrawToCardApi(String basePath)
        {
            this.Configuration = new Configuration(new ApiClient(basePath));
            this.ExceptionFactory = Configuration.DefaultExceptionFactory;

            // ensure API client has configuration ready
            if (Configuration.ApiClient.Configuration == null)
            {
                this.Configuration.ApiClient.Configuration = this.Configuration;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WithdrawToCardApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public WithdrawToCardApi(Configuration configuration = null)
        {
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            this.ExceptionFactory = Configuration.DefaultExceptionFactory;

            // ensure API client has configuration ready
            if (Configuration.ApiClient.Configuration == null)
            {
                this.Configuration.ApiClient.Configuration = this.Configuration;
            }
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Gets or sets the configuration object
        /// </summary>
        /// <value>An instance of the Configuration</value>
        public Configuration Configuration { get; set; }

        /// <summary>
        /// Provides a factory method hook for the creation of exceptions.
        /// </summary>
        public ExceptionFactory ExceptionFactory
        {
            get
            {
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <returns>Task of List&lt;TalvoTorWebModelsTopupFromCardCardTopupMethod&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>> WithdrawToCardGetCardWithdrawMethodsAsync (TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model, string purse, int? systemId = null)
        {
            ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>> response = await WithdrawToCardGetCardWithdrawMethodsAsyncWithHttpInfo(model, purse, systemId);
            return response.Data;
        }


        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsTopupFromCardCardTopupMethod&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>>> WithdrawToCardGetCardWithdrawMethodsAsyncWithHttpInfo (TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model, string purse, int? systemId = null)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling WithdrawToCardApi->WithdrawToCardGetCardWithdrawMethods");
            // verify the required parameter 'purse' is set
            if (purse == null)
                throw new ApiException(400, "Missing required parameter 'purse' when calling WithdrawToCardApi->WithdrawToCardGetCardWithdrawMethods");

            var path = "/withdrawToCard/cardWithdrawMethods/{purse}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-www-form-urlencoded", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) purse
            pathParams.Add("purse", this.Configuration.ApiClient.ParameterToString(purse));
            // query (query param) systemId
            if (systemId != null) queryParams.Add("systemId", this.Configuration.ApiClient.ParameterToString(systemId));
            if (model != null && model.GetType() != typeof (byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(model); // http body (model) parameter
            }
            else
            {
                postBody = model; // byte array
            }


            // authentication (Token) required
            if (!String.IsNullOrEmpty(this.Configuration.GetApiKeyWithPrefix("Token")))
            {
                headerParams["Authorization"] = "Token " + this.Configuration.GetApiKeyWithPrefix("Token");
            }
            // authentication (Bearer) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                RestSharp.Portable.Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("WithdrawToCardGetCardWithdrawMethods", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>>(response));
        }

        /// <returns>Task of List&lt;TalvoTorWebModelsTopupFromCardCardTopupMethod&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>> WithdrawToCardGetCardWithdrawMethods_0Async (TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model, string purse, int systemId)
        {
            ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>> response = await WithdrawToCardGetCardWithdrawMethods_0AsyncWithHttpInfo(model, purse, systemId);
            return response.Data;
        }


        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsTopupFromCardCardTopupMethod&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>>> WithdrawToCardGetCardWithdrawMethods_0AsyncWithHttpInfo (TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel model, string purse, int systemId)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling WithdrawToCardApi->WithdrawToCardGetCardWithdrawMethods_0");
            // verify the required parameter 'purse' is set
            if (purse == null)
                throw new ApiException(400, "Missing required parameter 'purse' when calling WithdrawToCardApi->WithdrawToCardGetCardWithdrawMethods_0");

            var path = "/withdrawToCard/cardWithdrawMethods/{purse}/{systemId}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-www-form-urlencoded", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) purse
            pathParams.Add("purse", this.Configuration.ApiClient.ParameterToString(purse));
            // path (path param) systemId
            pathParams.Add("systemId", this.Configuration.ApiClient.ParameterToString(systemId));
            if (model != null && model.GetType() != typeof (byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(model); // http body (model) parameter
            }
            else
            {
                postBody = model; // byte array
            }


            // authentication (Token) required
            if (!String.IsNullOrEmpty(this.Configuration.GetApiKeyWithPrefix("Token")))
            {
                headerParams["Authorization"] = "Token " + this.Configuration.GetApiKeyWithPrefix("Token");
            }
            // authentication (Bearer) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                RestSharp.Portable.Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("WithdrawToCardGetCardWithdrawMethods_0", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsTopupFromCardCardTopupMethod>>(response));
        }

        /// <returns>Task of List&lt;TalvoTorWebModelsTopupFromCardCurrencyByCardModel&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>> WithdrawToCardGetCurrenciesAsync (TalvoTorWebModelsTopupFromCardGetCurrenciesModel model)
        {
            ApiResponse<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>> response = await WithdrawToCardGetCurrenciesAsyncWithHttpInfo(model);
            return response.Data;
        }


        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsTopupFromCardCurrencyByCardModel&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>>> WithdrawToCardGetCurrenciesAsyncWithHttpInfo (TalvoTorWebModelsTopupFromCardGetCurrenciesModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling WithdrawToCardApi->WithdrawToCardGetCurrencies");

            var path = "/withdrawToCard/currencies";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-www-form-urlencoded", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            if (model != null && model.GetType() != typeof (byte[]))
            {
                postBody = Configuration.ApiClient.Serialize(model); // http body (model) parameter
            }
            else
            {
                postBody = model; // byte array
            }


            // authentication (Token) required
            if (!String.IsNullOrEmpty(this.Configuration.GetApiKeyWithPrefix("Token")))
            {
                headerParams["Authorization"] = "Token " + this.Configuration.GetApiKeyWithPrefix("Token");
            }
            // authentication (Bearer) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                RestSharp.Portable.Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("WithdrawToCardGetCurrencies", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel>>(response));
        }

        /// <returns>Task of List&lt;TalvoTorWebModelsTopupFromCardCardTopupLimit&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsTopupFromCardCardTopupLimit>> WithdrawToCardGetLimitsAsync ()
        {
            ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupLimit>> response = await WithdrawToCardGetLimitsAsyncWithHttpInfo();
            return response.Data;
        }


        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsTopupFromCardCardTopupLimit&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupLimit>>> WithdrawToCardGetLimitsAsyncWithHttpInfo ()
        {

            var path = "/withdrawToCard/limits";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { };
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);



            // authentication (Token) required
            if (!String.IsNullOrEmpty(this.Configuration.GetApiKeyWithPrefix("Token")))
            {
                headerParams["Authorization"] = "Token " + this.Configuration.GetApiKeyWithPrefix("Token");
            }
            // authentication (Bearer) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                RestSharp.Portable.Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("WithdrawToCardGetLimits", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsTopupFromCardCardTopupLimit>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsTopupFromCardCardTopupLimit>>(response));
        }
    }
}
