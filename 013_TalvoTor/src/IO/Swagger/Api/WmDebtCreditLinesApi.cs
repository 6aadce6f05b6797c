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
    public class WmDebtCreditLinesApi : IWmDebtCreditLinesApi, IApiAccessor
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="WmDebtCreditLinesApi"/> class
        /// using basePath parameter
        /// </summary>
        /// <param name="basePath">The base path</param>
        public WmDebtCreditLinesApi(String basePath)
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
        /// Initializes a new instance of the <see cref="WmDebtCreditLinesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public WmDebtCreditLinesApi(Configuration configuration = null)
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

        /// <returns>Task of TalvoTorWebModelsWmDebtInitiateCreditLineResult</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> WmDebtCreditLinesAcceptCreditLineAsync (string wmid, TalvoTorWebModelsWmDebtAcceptCreditLineModel model)
        {
            ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult> response = await WmDebtCreditLinesAcceptCreditLineAsyncWithHttpInfo(wmid, model);
            return response.Data;
        }


        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtInitiateCreditLineResult)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult>> WmDebtCreditLinesAcceptCreditLineAsyncWithHttpInfo (string wmid, TalvoTorWebModelsWmDebtAcceptCreditLineModel model)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling WmDebtCreditLinesApi->WmDebtCreditLinesAcceptCreditLine");
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling WmDebtCreditLinesApi->WmDebtCreditLinesAcceptCreditLine");

            var path = "/wmDebtCreditLines/acceptCreditLine/{wmid}";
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

            // path (path param) wmid
            pathParams.Add("wmid", this.Configuration.ApiClient.ParameterToString(wmid));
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
                Exception exception = ExceptionFactory("WmDebtCreditLinesAcceptCreditLine", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsWmDebtInitiateCreditLineResult>(response));
        }

        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task WmDebtCreditLinesConfirmCreditLineAsync (Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model)
        {
             await WmDebtCreditLinesConfirmCreditLineAsyncWithHttpInfo(operationId, model);

        }


        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> WmDebtCreditLinesConfirmCreditLineAsyncWithHttpInfo (Guid operationId, TalvoTorWebModelsWmDebtDebtConfirmModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling WmDebtCreditLinesApi->WmDebtCreditLinesConfirmCreditLine");

            var path = "/wmDebtCreditLines/confirmCreditLine/{operationId}";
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
                Exception exception = ExceptionFactory("WmDebtCreditLinesConfirmCreditLine", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        /// <returns>Task of TalvoTorWebModelsWmDebtInitiateCreditLineResult</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtInitiateCreditLineResult> WmDebtCreditLinesCreateCreditLineAsync (TalvoTorWebModelsWmDebtCreateCreditLineModel model)
        {
            ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult> response = await WmDebtCreditLinesCreateCreditLineAsyncWithHttpInfo(model);
            return response.Data;
        }


        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtInitiateCreditLineResult)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult>> WmDebtCreditLinesCreateCreditLineAsyncWithHttpInfo (TalvoTorWebModelsWmDebtCreateCreditLineModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling WmDebtCreditLinesApi->WmDebtCreditLinesCreateCreditLine");

            var path = "/wmDebtCreditLines/createCreditLine";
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
                Exception exception = ExceptionFactory("WmDebtCreditLinesCreateCreditLine", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsWmDebtInitiateCreditLineResult>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsWmDebtInitiateCreditLineResult>(response));
        }

        /// <returns>Task of void</returns>
        public async System.Threading.Tasks.Task WmDebtCreditLinesDeleteCreditLineAsync (string wmid, int type)
        {
             await WmDebtCreditLinesDeleteCreditLineAsyncWithHttpInfo(wmid, type);

        }


        /// <returns>Task of ApiResponse</returns>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> WmDebtCreditLinesDeleteCreditLineAsyncWithHttpInfo (string wmid, int type)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling WmDebtCreditLinesApi->WmDebtCreditLinesDeleteCreditLine");

            var path = "/wmDebtCreditLines/creditLine/{wmid}/{type}";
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
            String[] httpHeaderAccepts = new String[] { };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) wmid
            pathParams.Add("wmid", this.Configuration.ApiClient.ParameterToString(wmid));
            // path (path param) type
            pathParams.Add("type", this.Configuration.ApiClient.ParameterToString(type));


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
                RestSharp.Portable.Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("WmDebtCreditLinesDeleteCreditLine", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        /// <returns>Task of TalvoTorWebModelsWmDebtCreditLine</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsWmDebtCreditLine> WmDebtCreditLinesGetCreditLineAsync (string wmid, int type)
        {
            ApiResponse<TalvoTorWebModelsWmDebtCreditLine> response = await WmDebtCreditLinesGetCreditLineAsyncWithHttpInfo(wmid, type);
            return response.Data;
        }


        /// <returns>Task of ApiResponse (TalvoTorWebModelsWmDebtCreditLine)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsWmDebtCreditLine>> WmDebtCreditLinesGetCreditLineAsyncWithHttpInfo (string wmid, int type)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling WmDebtCreditLinesApi->WmDebtCreditLinesGetCreditLine");

            var path = "/wmDebtCreditLines/creditLine/{wmid}/{type}";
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
                Exception exception = ExceptionFactory("WmDebtCreditLinesGetCreditLine", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsWmDebtCreditLine>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsWmDebtCreditLine>(response));
        }

        /// <returns>Task of List&lt;TalvoTorWebModelsWmDebtCreditLine&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsWmDebtCreditLine>> WmDebtCreditLinesGetCreditLinesAsync (int type, int state)
        {
            ApiResponse<List<TalvoTorWebModelsWmDebtCreditLine>> response = await WmDebtCreditLinesGetCreditLinesAsyncWithHttpInfo(type, state);
            return response.Data;
        }


        /// <returns>Task of ApiResponse (List&lt;TalvoTorWebModelsWmDebtCreditLine&gt;)</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsWmDebtCreditLine>>> WmDebtCreditLinesGetCreditLinesAsyncWithHttpInfo (int type, int state)
        {

            var path = "/wmDebtCreditLines/creditLines/{type}/{state}";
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
            // path (path param) state
            pathParams.Add("state", this.Configuration.ApiClient.ParameterToString(state));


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
                Exception exception = ExceptionFactory("WmDebtCreditLinesGetCreditLines", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsWmDebtCreditLine>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsWmDebtCreditLine>>(response));
        }
    }
}
