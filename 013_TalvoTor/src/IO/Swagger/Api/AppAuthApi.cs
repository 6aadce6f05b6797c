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
    public class AppAuthApi : IAppAuthApi, IApiAccessor
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="AppAuthApi"/> class
        /// using basePath parameter
        /// </summary>
        /// <param name="basePath">The base path</param>
        public AppAuthApi(String basePath)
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
        /// Initializes a new instance of the <see cref="AppAuthApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public AppAuthApi(Configuration configuration = null)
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

        public async Task AppAuthCompleteAsync (string id, string url = null)
        {
             await AppAuthCompleteAsyncWithHttpInfo(id, url);

        }


        public async Task<ApiResponse<object>> AppAuthCompleteAsyncWithHttpInfo (string id, string url = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AppAuthApi->AppAuthComplete");

            var path = "/appAuth/complete/{id}";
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

            // path (path param) id
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // query (query param) url
            if (url != null) queryParams.Add("url", this.Configuration.ApiClient.ParameterToString(url));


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
                RestSharp.Portable.Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("AppAuthComplete", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        public async Task<TalvoTorWebModelsAppAuthAppAuthDetailsModel> AppAuthGetAsync (string id, string url = null)
        {
            ApiResponse<TalvoTorWebModelsAppAuthAppAuthDetailsModel> response = await AppAuthGetAsyncWithHttpInfo(id, url);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsAppAuthAppAuthDetailsModel>> AppAuthGetAsyncWithHttpInfo (string id, string url = null)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling AppAuthApi->AppAuthGet");

            var path = "/appAuth/{id}";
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
            // query (query param) url
            if (url != null) queryParams.Add("url", this.Configuration.ApiClient.ParameterToString(url));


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
                Exception exception = ExceptionFactory("AppAuthGet", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsAppAuthAppAuthDetailsModel>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsAppAuthAppAuthDetailsModel>(response));
        }
    }
}
