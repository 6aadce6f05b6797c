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
    public class WmDebtCreditsApi : IWmDebtCreditsApi, IApiAccessor
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="WmDebtCreditsApi"/> class
        /// using basePath parameter
        /// </summary>
        /// <param name="basePath">The base path</param>
        public WmDebtCreditsApi(String basePath)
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
        /// Initializes a new instance of the <see cref="WmDebtCreditsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public WmDebtCreditsApi(Configuration configuration = null)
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

        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task WmDebtCreditsConfirmCreditAsync (Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model)
        {
             await WmDebtCreditsConfirmCreditAsyncWithHttpInfo(operationId, model);

        }


        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> WmDebtCreditsConfirmCreditAsyncWithHttpInfo (Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling WmDebtCreditsApi->WmDebtCreditsConfirmCredit");

            var path = "/wmDebtCredits/confirmCredit/{operationId}";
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
            String[] httpHeaderAccepts = new String[] { };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) operationId
            pathParams.Add("operationId", this.Configuration.ApiClient.ParameterToString(operationId));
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
                Exception exception = ExceptionFactory("WmDebtCreditsConfirmCredit", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        /// <returns>Task of TalvoTorWebModelsWmDebtInitiateCreditLineResult</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> WmDebtCreditsCreateCreditAsync (TalvoTorWebModelsWmDebtCreateCreditModel model)
        {
            ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult> response = await WmDebtCreditsCreateCreditAsyncWithHttpInfo(model);
            return response.Data;
        }


        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtInitiateCreditLineResult)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult>> WmDebtCreditsCreateCreditAsyncWithHttpInfo (TalvoTorWebModelsWmDebtCreateCreditModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling WmDebtCreditsApi->WmDebtCreditsCreateCredit");

            var path = "/wmDebtCredits/createCredit";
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
                Exception exception = ExceptionFactory("WmDebtCreditsCreateCredit", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsWmDebtInitiateCreditLineResult>(response));
        }

        /// <returns>Task of TalvoTorWebModelsWmDebtAgreementModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtAgreementModel> WmDebtCreditsGetAgreementAsync (TalvoTorWebModelsWmDebtCreateCreditModel model)
        {
            ApiResponse<TalvoTorWebModelsWmDebtAgreementModel> response = await WmDebtCreditsGetAgreementAsyncWithHttpInfo(model);
            return response.Data;
        }


        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtAgreementModel)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtAgreementModel>> WmDebtCreditsGetAgreementAsyncWithHttpInfo (TalvoTorWebModelsWmDebtCreateCreditModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling WmDebtCreditsApi->WmDebtCreditsGetAgreement");

            var path = "/wmDebtCredits/agreement";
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
                Exception exception = ExceptionFactory("WmDebtCreditsGetAgreement", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsWmDebtAgreementModel>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsWmDebtAgreementModel>(response));
        }

        /// <returns>Task of TalvoTorWebModelsWmDebtCredit</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtCredit> WmDebtCreditsGetCreditAsync (int id)
        {
            ApiResponse<TalvoTorWebModelsWmDebtCredit> response = await WmDebtCreditsGetCreditAsyncWithHttpInfo(id);
            return response.Data;
        }


        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtCredit)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtCredit>> WmDebtCreditsGetCreditAsyncWithHttpInfo (int id)
        {

            var path = "/wmDebtCredits/credit/{id}";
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

            // path (path param) id
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));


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
                Exception exception = ExceptionFactory("WmDebtCreditsGetCredit", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsWmDebtCredit>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsWmDebtCredit>(response));
        }

        /// <returns>Task of List&lt;TalvoTorWebModelsWmDebtCreditPayment&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsWmDebtCreditPayment>> WmDebtCreditsGetCreditPaymentsAsync (int id)
        {
            ApiResponse<List<TalvoTorWebModelsWmDebtCreditPayment>> response = await WmDebtCreditsGetCreditPaymentsAsyncWithHttpInfo(id);
            return response.Data;
        }


        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsWmDebtCreditPayment&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsWmDebtCreditPayment>>> WmDebtCreditsGetCreditPaymentsAsyncWithHttpInfo (int id)
        {

            var path = "/wmDebtCredits/creditPayments/{id}";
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

            // path (path param) id
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));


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
                Exception exception = ExceptionFactory("WmDebtCreditsGetCreditPayments", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsWmDebtCreditPayment>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsWmDebtCreditPayment>>(response));
        }

        /// <returns>Task of List&lt;TalvoTorWebModelsWmDebtCredit&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsWmDebtCredit>> WmDebtCreditsGetCreditsAsync (int type, bool? onlyActive = null)
        {
            ApiResponse<List<TalvoTorWebModelsWmDebtCredit>> response = await WmDebtCreditsGetCreditsAsyncWithHttpInfo(type, onlyActive);
            return response.Data;
        }


        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsWmDebtCredit&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsWmDebtCredit>>> WmDebtCreditsGetCreditsAsyncWithHttpInfo (int type, bool? onlyActive = null)
        {

            var path = "/wmDebtCredits/credits/{type}";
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

            // path (path param) type
            pathParams.Add("type", this.Configuration.ApiClient.ParameterToString(type));
            // query (query param) onlyActive
            if (onlyActive != null) queryParams.Add("onlyActive", this.Configuration.ApiClient.ParameterToString(onlyActive));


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
                Exception exception = ExceptionFactory("WmDebtCreditsGetCredits", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsWmDebtCredit>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsWmDebtCredit>>(response));
        }

        /// <returns>Task of List&lt;TalvoTorWebModelsWmDebtCredit&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsWmDebtCredit>> WmDebtCreditsGetCredits_0Async (string wmid, int type, bool? onlyActive = null)
        {
            ApiResponse<List<TalvoTorWebModelsWmDebtCredit>> response = await WmDebtCreditsGetCredits_0AsyncWithHttpInfo(wmid, type, onlyActive);
            return response.Data;
        }


        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsWmDebtCredit&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsWmDebtCredit>>> WmDebtCreditsGetCredits_0AsyncWithHttpInfo (string wmid, int type, bool? onlyActive = null)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling WmDebtCreditsApi->WmDebtCreditsGetCredits_0");

            var path = "/wmDebtCredits/credits/{wmid}/{type}";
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

            // path (path param) wmid
            pathParams.Add("wmid", this.Configuration.ApiClient.ParameterToString(wmid));
            // path (path param) type
            pathParams.Add("type", this.Configuration.ApiClient.ParameterToString(type));
            // query (query param) onlyActive
            if (onlyActive != null) queryParams.Add("onlyActive", this.Configuration.ApiClient.ParameterToString(onlyActive));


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
                Exception exception = ExceptionFactory("WmDebtCreditsGetCredits_0", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsWmDebtCredit>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsWmDebtCredit>>(response));
        }

        /// <returns>Task of TalvoTorWebModelsTransactionCreateResult</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsTransactionCreateResult> WmDebtCreditsReturnCreditAsync (int id, bool full)
        {
            ApiResponse<TalvoTorWebModelsTransactionCreateResult> response = await WmDebtCreditsReturnCreditAsyncWithHttpInfo(id, full);
            return response.Data;
        }


        /// <returns>Task of ApiResponse (TalvoTorWebModelsTransactionCreateResult)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsTransactionCreateResult>> WmDebtCreditsReturnCreditAsyncWithHttpInfo (int id, bool full)
        {

            var path = "/wmDebtCredits/returnCredit/{id}/{full}";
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

            // path (path param) id
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // path (path param) full
            pathParams.Add("full", this.Configuration.ApiClient.ParameterToString(full));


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
                Exception exception = ExceptionFactory("WmDebtCreditsReturnCredit", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsTransactionCreateResult>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsTransactionCreateResult>(response));
        }
    }
}
