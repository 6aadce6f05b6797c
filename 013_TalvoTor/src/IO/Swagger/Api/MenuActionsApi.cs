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
    public class MenuActionsApi : IMenuActionsApi, IApiAccessor
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuActionsApi"/> class
        /// using basePath parameter
        /// </summary>
        /// <param name="basePath">The base path</param>
        public MenuActionsApi(String basePath)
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
        /// Initializes a new instance of the <see cref="MenuActionsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public MenuActionsApi(Configuration configuration = null)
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

        /// <summary>
        /// All four calls return the same MenuActionsModel type, so one handler can serve each
        /// result.
        /// </summary>
        public async Task<TalvoTorWebModelsPurseActionsMenuActionsModel> MenuActionsGetMenuActionsAsync (string key)
        {
            ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel> response = await MenuActionsGetMenuActionsAsyncWithHttpInfo(key);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel>> MenuActionsGetMenuActionsAsyncWithHttpInfo (string key)
        {
            // verify the required parameter 'key' is set
            if (key == null)
                throw new ApiException(400, "Missing required parameter 'key' when calling MenuActionsApi->MenuActionsGetMenuActions");

            var path = "/menuActions/menuActions/{key}";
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

            // path (path param) key
            pathParams.Add("key", this.Configuration.ApiClient.ParameterToString(key));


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
                Exception exception = ExceptionFactory("MenuActionsGetMenuActions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsPurseActionsMenuActionsModel>(response));
        }

        /// <summary>
        /// systemId defaults to null, as on MenuActionsPurseTopupAsync.
        /// </summary>
        public async Task<TalvoTorWebModelsPurseActionsMenuActionsModel> MenuActionsPurseSendAsync (string purse, int? systemId = null)
        {
            ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel> response = await MenuActionsPurseSendAsyncWithHttpInfo(purse, systemId);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel>> MenuActionsPurseSendAsyncWithHttpInfo (string purse, int? systemId = null)
        {
            // verify the required parameter 'purse' is set
            if (purse == null)
                throw new ApiException(400, "Missing required parameter 'purse' when calling MenuActionsApi->MenuActionsPurseSend");

            var path = "/menuActions/purseSend/{purse}";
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

            // path (path param) purse
            pathParams.Add("purse", this.Configuration.ApiClient.ParameterToString(purse));
            // query (query param) systemId
            if (systemId != null) queryParams.Add("systemId", this.Configuration.ApiClient.ParameterToString(systemId));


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
                Exception exception = ExceptionFactory("MenuActionsPurseSend", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsPurseActionsMenuActionsModel>(response));
        }

        public async Task<TalvoTorWebModelsPurseActionsMenuActionsModel> MenuActionsPurseTopupAsync (string purse, int? systemId = null)
        {
            ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel> response = await MenuActionsPurseTopupAsyncWithHttpInfo(purse, systemId);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel>> MenuActionsPurseTopupAsyncWithHttpInfo (string purse, int? systemId = null)
        {
            // verify the required parameter 'purse' is set
            if (purse == null)
                throw new ApiException(400, "Missing required parameter 'purse' when calling MenuActionsApi->MenuActionsPurseTopup");

            var path = "/menuActions/purseTopup/{purse}";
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

            // path (path param) purse
            pathParams.Add("purse", this.Configuration.ApiClient.ParameterToString(purse));
            // query (query param) systemId
            if (systemId != null) queryParams.Add("systemId", this.Configuration.ApiClient.ParameterToString(systemId));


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
                Exception exception = ExceptionFactory("MenuActionsPurseTopup", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsPurseActionsMenuActionsModel>(response));
        }

        /// <summary>
        /// version is a nullable int defaulting to null. It is the only parameter.
        /// </summary>
        public async Task<TalvoTorWebModelsPurseActionsMenuActionsModel> MenuActionsTransactionsAsync (int? version = null)
        {
            ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel> response = await MenuActionsTransactionsAsyncWithHttpInfo(version);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel>> MenuActionsTransactionsAsyncWithHttpInfo (int? version = null)
        {

            var path = "/menuActions/transactions";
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

            // query (query param) version
            if (version != null) queryParams.Add("version", this.Configuration.ApiClient.ParameterToString(version));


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
                Exception exception = ExceptionFactory("MenuActionsTransactions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsPurseActionsMenuActionsModel>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsPurseActionsMenuActionsModel>(response));
        }
    }
}
