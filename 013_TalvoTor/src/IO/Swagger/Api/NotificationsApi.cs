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
    public class NotificationsApi : INotificationsApi, IApiAccessor
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationsApi"/> class
        /// using basePath parameter
        /// </summary>
        /// <param name="basePath">The base path</param>
        public NotificationsApi(String basePath)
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
        /// Initializes a new instance of the <see cref="NotificationsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public NotificationsApi(Configuration configuration = null)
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

        public async Task NotificationsDeleteAsync (long id)
        {
             await NotificationsDeleteAsyncWithHttpInfo(id);

        }


        public async Task<ApiResponse<object>> NotificationsDeleteAsyncWithHttpInfo (long id)
        {

            var path = "/notifications/{id}";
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
                Exception exception = ExceptionFactory("NotificationsDelete", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        public async Task NotificationsDeleteByIdsAsync (List<long?> ids)
        {
             await NotificationsDeleteByIdsAsyncWithHttpInfo(ids);

        }


        public async Task<ApiResponse<object>> NotificationsDeleteByIdsAsyncWithHttpInfo (List<long?> ids)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
                throw new ApiException(400, "Missing required parameter 'ids' when calling NotificationsApi->NotificationsDeleteByIds");

            var path = "/notifications/byIds";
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

            // query (query param) ids
            if (ids != null) queryParams.Add("ids", this.Configuration.ApiClient.ParameterToString(ids));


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
                Exception exception = ExceptionFactory("NotificationsDeleteByIds", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Paging starts at startId and then uses skip and take. GetRecent uses startId and take
        /// only.
        /// </summary>
        public async Task<List<TalvoTorWebModelsNotificationsNotificationModel>> NotificationsGetAsync (long startId, int take, int skip)
        {
            ApiResponse<List<TalvoTorWebModelsNotificationsNotificationModel>> response = await NotificationsGetAsyncWithHttpInfo(startId, take, skip);
            return response.Data;
        }


        public async Task<ApiResponse<List<TalvoTorWebModelsNotificationsNotificationModel>>> NotificationsGetAsyncWithHttpInfo (long startId, int take, int skip)
        {

            var path = "/notifications/{startId}/{take}/{skip}";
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

            // path (path param) startId
            pathParams.Add("startId", this.Configuration.ApiClient.ParameterToString(startId));
            // path (path param) take
            pathParams.Add("take", this.Configuration.ApiClient.ParameterToString(take));
            // path (path param) skip
            pathParams.Add("skip", this.Configuration.ApiClient.ParameterToString(skip));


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
                Exception exception = ExceptionFactory("NotificationsGet", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsNotificationsNotificationModel>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsNotificationsNotificationModel>>(response));
        }

        public async Task<TalvoTorWebModelsNotificationsNotificationModel> NotificationsGetByIdAsync (long id)
        {
            ApiResponse<TalvoTorWebModelsNotificationsNotificationModel> response = await NotificationsGetByIdAsyncWithHttpInfo(id);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsNotificationsNotificationModel>> NotificationsGetByIdAsyncWithHttpInfo (long id)
        {

            var path = "/notifications/byId/{id}";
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
                Exception exception = ExceptionFactory("NotificationsGetById", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsNotificationsNotificationModel>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsNotificationsNotificationModel>(response));
        }

        public async Task<TalvoTorWebModelsNotificationsNotificationsModel> NotificationsGetCountersAsync ()
        {
            ApiResponse<TalvoTorWebModelsNotificationsNotificationsModel> response = await NotificationsGetCountersAsyncWithHttpInfo();
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsNotificationsNotificationsModel>> NotificationsGetCountersAsyncWithHttpInfo ()
        {

            var path = "/notifications/counters";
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
                Exception exception = ExceptionFactory("NotificationsGetCounters", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsNotificationsNotificationsModel>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsNotificationsNotificationsModel>(response));
        }

        public async Task<List<TalvoTorWebModelsNotificationsNotificationModel>> NotificationsGetRecentAsync (long startId, int take)
        {
            ApiResponse<List<TalvoTorWebModelsNotificationsNotificationModel>> response = await NotificationsGetRecentAsyncWithHttpInfo(startId, take);
            return response.Data;
        }


        public async Task<ApiResponse<List<TalvoTorWebModelsNotificationsNotificationModel>>> NotificationsGetRecentAsyncWithHttpInfo (long startId, int take)
        {

            var path = "/notifications/recent/{startId}/{take}";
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

            // path (path param) startId
            pathParams.Add("startId", this.Configuration.ApiClient.ParameterToString(startId));
            // path (path param) take
            pathParams.Add("take", this.Configuration.ApiClient.ParameterToString(take));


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
                Exception exception = ExceptionFactory("NotificationsGetRecent", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsNotificationsNotificationModel>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsNotificationsNotificationModel>>(response));
        }

        /// <summary>
        /// Both token calls return a plain string and not a model.
        /// </summary>
        public async Task<string> NotificationsGetSignalRHubTokenAsync ()
        {
            ApiResponse<string> response = await NotificationsGetSignalRHubTokenAsyncWithHttpInfo();
            return response.Data;
        }


        public async Task<ApiResponse<string>> NotificationsGetSignalRHubTokenAsyncWithHttpInfo ()
        {

            var path = "/notifications/signalRHubToken";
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
                Exception exception = ExceptionFactory("NotificationsGetSignalRHubToken", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<string>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<string>(response));
        }

        public async Task<string> NotificationsGetWmSignalTokenAsync ()
        {
            ApiResponse<string> response = await NotificationsGetWmSignalTokenAsyncWithHttpInfo();
            return response.Data;
        }


        public async Task<ApiResponse<string>> NotificationsGetWmSignalTokenAsyncWithHttpInfo ()
        {

            var path = "/notifications/wmSignalToken";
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
                Exception exception = ExceptionFactory("NotificationsGetWmSignalToken", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<string>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<string>(response));
        }

        /// <summary>
        /// Marking as delivered and marking as read take the same model type.
        /// </summary>
        public async Task NotificationsMarkAsDeliveredByIdsAsync (TalvoTorWebModelsNotificationsMarkAsReadModel model)
        {
             await NotificationsMarkAsDeliveredByIdsAsyncWithHttpInfo(model);

        }


        public async Task<ApiResponse<object>> NotificationsMarkAsDeliveredByIdsAsyncWithHttpInfo (TalvoTorWebModelsNotificationsMarkAsReadModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling NotificationsApi->NotificationsMarkAsDeliveredByIds");

            var path = "/notifications/markAsDeliveredByIds";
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
                RestSharp.Portable.Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("NotificationsMarkAsDeliveredByIds", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        public async Task NotificationsMarkAsReadAsync (long id)
        {
             await NotificationsMarkAsReadAsyncWithHttpInfo(id);

        }


        public async Task<ApiResponse<object>> NotificationsMarkAsReadAsyncWithHttpInfo (long id)
        {

            var path = "/notifications/markAsRead/{id}";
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
                Exception exception = ExceptionFactory("NotificationsMarkAsRead", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        public async Task NotificationsMarkAsReadByIdsAsync (TalvoTorWebModelsNotificationsMarkAsReadModel model)
        {
             await NotificationsMarkAsReadByIdsAsyncWithHttpInfo(model);

        }


        public async Task<ApiResponse<object>> NotificationsMarkAsReadByIdsAsyncWithHttpInfo (TalvoTorWebModelsNotificationsMarkAsReadModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling NotificationsApi->NotificationsMarkAsReadByIds");

            var path = "/notifications/markAsReadByIds";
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
                RestSharp.Portable.Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("NotificationsMarkAsReadByIds", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        public async Task NotificationsPushAnswerAsync (long id)
        {
             await NotificationsPushAnswerAsyncWithHttpInfo(id);

        }


        public async Task<ApiResponse<object>> NotificationsPushAnswerAsyncWithHttpInfo (long id)
        {

            var path = "/notifications/pushAnswer/{id}";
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
                Exception exception = ExceptionFactory("NotificationsPushAnswer", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }
    }
}
