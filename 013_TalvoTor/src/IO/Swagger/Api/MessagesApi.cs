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
    public class MessagesApi : IMessagesApi, IApiAccessor
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="MessagesApi"/> class
        /// using basePath parameter
        /// </summary>
        /// <param name="basePath">The base path</param>
        public MessagesApi(String basePath)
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
        /// Initializes a new instance of the <see cref="MessagesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public MessagesApi(Configuration configuration = null)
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

        public async Task<TalvoTorWebModelsMessageCreateResult> MessagesCreateAsync (TalvoTorWebModelsMessagesCreateModel model)
        {
            ApiResponse<TalvoTorWebModelsMessageCreateResult> response = await MessagesCreateAsyncWithHttpInfo(model);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsMessageCreateResult>> MessagesCreateAsyncWithHttpInfo (TalvoTorWebModelsMessagesCreateModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling MessagesApi->MessagesCreate");

            var path = "/messages/create";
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
                Exception exception = ExceptionFactory("MessagesCreate", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsMessageCreateResult>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMessageCreateResult>(response));
        }

        /// <summary>
        /// When all is true the call applies to the whole chat with wmid, not to a single message.
        /// </summary>
        public async Task MessagesDeleteAsync (string wmid, bool all)
        {
             await MessagesDeleteAsyncWithHttpInfo(wmid, all);

        }


        public async Task<ApiResponse<object>> MessagesDeleteAsyncWithHttpInfo (string wmid, bool all)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling MessagesApi->MessagesDelete");

            var path = "/messages/{wmid}/{all}";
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
            // path (path param) all
            pathParams.Add("all", this.Configuration.ApiClient.ParameterToString(all));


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
                Exception exception = ExceptionFactory("MessagesDelete", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// The edit takes an int id while get takes a long, so ids above the int range can be read
        /// here but not edited.
        /// </summary>
        public async Task<TalvoTorWebModelsMessageCreateResult> MessagesEditAsync (int id, TalvoTorWebModelsMessagesEditMessageModel model)
        {
            ApiResponse<TalvoTorWebModelsMessageCreateResult> response = await MessagesEditAsyncWithHttpInfo(id, model);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsMessageCreateResult>> MessagesEditAsyncWithHttpInfo (int id, TalvoTorWebModelsMessagesEditMessageModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling MessagesApi->MessagesEdit");

            var path = "/messages/edit/{id}";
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

            // path (path param) id
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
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
                Exception exception = ExceptionFactory("MessagesEdit", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsMessageCreateResult>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMessageCreateResult>(response));
        }

        public async Task<TalvoTorWebModelsMessagesMessage> MessagesGetAsync (long id)
        {
            ApiResponse<TalvoTorWebModelsMessagesMessage> response = await MessagesGetAsyncWithHttpInfo(id);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsMessagesMessage>> MessagesGetAsyncWithHttpInfo (long id)
        {

            var path = "/messages/{id}";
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
                Exception exception = ExceptionFactory("MessagesGet", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsMessagesMessage>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMessagesMessage>(response));
        }

        public async Task<TalvoTorWebModelsMessagesChatLinksModel> MessagesGetLinksAsync (string wmid, DateTime todate)
        {
            ApiResponse<TalvoTorWebModelsMessagesChatLinksModel> response = await MessagesGetLinksAsyncWithHttpInfo(wmid, todate);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsMessagesChatLinksModel>> MessagesGetLinksAsyncWithHttpInfo (string wmid, DateTime todate)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling MessagesApi->MessagesGetLinks");

            var path = "/messages/links/{wmid}/{todate}";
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
            // path (path param) todate
            pathParams.Add("todate", this.Configuration.ApiClient.ParameterToString(todate));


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
                Exception exception = ExceptionFactory("MessagesGetLinks", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsMessagesChatLinksModel>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMessagesChatLinksModel>(response));
        }

        public async Task<TalvoTorWebModelsMessagesChatStateModel> MessagesGetStateAsync (string wmid)
        {
            ApiResponse<TalvoTorWebModelsMessagesChatStateModel> response = await MessagesGetStateAsyncWithHttpInfo(wmid);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsMessagesChatStateModel>> MessagesGetStateAsyncWithHttpInfo (string wmid)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling MessagesApi->MessagesGetState");

            var path = "/messages/state/{wmid}";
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
                Exception exception = ExceptionFactory("MessagesGetState", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsMessagesChatStateModel>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMessagesChatStateModel>(response));
        }

        /// <summary>
        /// History starts from message id and returns up to count messages, so pages can be walked
        /// by passing the last id seen.
        /// </summary>
        public async Task<List<TalvoTorWebModelsMessagesMessage>> MessagesHistoryAsync (string wmid, int id, int count)
        {
            ApiResponse<List<TalvoTorWebModelsMessagesMessage>> response = await MessagesHistoryAsyncWithHttpInfo(wmid, id, count);
            return response.Data;
        }


        public async Task<ApiResponse<List<TalvoTorWebModelsMessagesMessage>>> MessagesHistoryAsyncWithHttpInfo (string wmid, int id, int count)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling MessagesApi->MessagesHistory");

            var path = "/messages/history/{wmid}/{id}/{count}";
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
            // path (path param) id
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // path (path param) count
            pathParams.Add("count", this.Configuration.ApiClient.ParameterToString(count));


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
                Exception exception = ExceptionFactory("MessagesHistory", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsMessagesMessage>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsMessagesMessage>>(response));
        }

        /// <summary>
        /// The filter arguments are optional here, while MessagesList_0Async requires both, so two
        /// overloads exist for the same listing.
        /// </summary>
        public async Task<TalvoTorWebModelsMessagesMessagesListPage> MessagesListAsync (string from, string to, int page, int pageSize, int sortingDir, int sorting, int? filterType = null, string filterValue = null)
        {
            ApiResponse<TalvoTorWebModelsMessagesMessagesListPage> response = await MessagesListAsyncWithHttpInfo(from, to, page, pageSize, sortingDir, sorting, filterType, filterValue);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsMessagesMessagesListPage>> MessagesListAsyncWithHttpInfo (string from, string to, int page, int pageSize, int sortingDir, int sorting, int? filterType = null, string filterValue = null)
        {
            // verify the required parameter 'from' is set
            if (from == null)
                throw new ApiException(400, "Missing required parameter 'from' when calling MessagesApi->MessagesList");
            // verify the required parameter 'to' is set
            if (to == null)
                throw new ApiException(400, "Missing required parameter 'to' when calling MessagesApi->MessagesList");

            var path = "/messages/list/{from}/{to}/{page}/{pageSize}/{sortingDir}/{sorting}";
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

            // path (path param) from
            pathParams.Add("from", this.Configuration.ApiClient.ParameterToString(from));
            // path (path param) to
            pathParams.Add("to", this.Configuration.ApiClient.ParameterToString(to));
            // path (path param) page
            pathParams.Add("page", this.Configuration.ApiClient.ParameterToString(page));
            // path (path param) pageSize
            pathParams.Add("pageSize", this.Configuration.ApiClient.ParameterToString(pageSize));
            // path (path param) sortingDir
            pathParams.Add("sortingDir", this.Configuration.ApiClient.ParameterToString(sortingDir));
            // path (path param) sorting
            pathParams.Add("sorting", this.Configuration.ApiClient.ParameterToString(sorting));
            // query (query param) filterType
            if (filterType != null) queryParams.Add("filterType", this.Configuration.ApiClient.ParameterToString(filterType));
            // query (query param) filterValue
            if (filterValue != null) queryParams.Add("filterValue", this.Configuration.ApiClient.ParameterToString(filterValue));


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
                Exception exception = ExceptionFactory("MessagesList", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsMessagesMessagesListPage>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMessagesMessagesListPage>(response));
        }

        public async Task<TalvoTorWebModelsMessagesMessagesListPage> MessagesList_0Async (string from, string to, int page, int pageSize, int sortingDir, int sorting, int filterType, string filterValue)
        {
            ApiResponse<TalvoTorWebModelsMessagesMessagesListPage> response = await MessagesList_0AsyncWithHttpInfo(from, to, page, pageSize, sortingDir, sorting, filterType, filterValue);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsMessagesMessagesListPage>> MessagesList_0AsyncWithHttpInfo (string from, string to, int page, int pageSize, int sortingDir, int sorting, int filterType, string filterValue)
        {
            // verify the required parameter 'from' is set
            if (from == null)
                throw new ApiException(400, "Missing required parameter 'from' when calling MessagesApi->MessagesList_0");
            // verify the required parameter 'to' is set
            if (to == null)
                throw new ApiException(400, "Missing required parameter 'to' when calling MessagesApi->MessagesList_0");
            // verify the required parameter 'filterValue' is set
            if (filterValue == null)
                throw new ApiException(400, "Missing required parameter 'filterValue' when calling MessagesApi->MessagesList_0");

            var path = "/messages/list/{from}/{to}/{page}/{pageSize}/{sortingDir}/{sorting}/{filterType}/{filterValue}";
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

            // path (path param) from
            pathParams.Add("from", this.Configuration.ApiClient.ParameterToString(from));
            // path (path param) to
            pathParams.Add("to", this.Configuration.ApiClient.ParameterToString(to));
            // path (path param) page
            pathParams.Add("page", this.Configuration.ApiClient.ParameterToString(page));
            // path (path param) pageSize
            pathParams.Add("pageSize", this.Configuration.ApiClient.ParameterToString(pageSize));
            // path (path param) sortingDir
            pathParams.Add("sortingDir", this.Configuration.ApiClient.ParameterToString(sortingDir));
            // path (path param) sorting
            pathParams.Add("sorting", this.Configuration.ApiClient.ParameterToString(sorting));
            // path (path param) filterType
            pathParams.Add("filterType", this.Configuration.ApiClient.ParameterToString(filterType));
            // path (path param) filterValue
            pathParams.Add("filterValue", this.Configuration.ApiClient.ParameterToString(filterValue));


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
                Exception exception = ExceptionFactory("MessagesList_0", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsMessagesMessagesListPage>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMessagesMessagesListPage>(response));
        }

        public async Task<List<TalvoTorWebModelsMessagesMessage>> MessagesNewAsync (string wmid, int id)
        {
            ApiResponse<List<TalvoTorWebModelsMessagesMessage>> response = await MessagesNewAsyncWithHttpInfo(wmid, id);
            return response.Data;
        }


        public async Task<ApiResponse<List<TalvoTorWebModelsMessagesMessage>>> MessagesNewAsyncWithHttpInfo (string wmid, int id)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling MessagesApi->MessagesNew");

            var path = "/messages/new/{wmid}/{id}";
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
                Exception exception = ExceptionFactory("MessagesNew", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsMessagesMessage>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsMessagesMessage>>(response));
        }

        public async Task MessagesPutAsync (long id)
        {
             await MessagesPutAsyncWithHttpInfo(id);

        }


        public async Task<ApiResponse<object>> MessagesPutAsyncWithHttpInfo (long id)
        {

            var path = "/messages/{id}";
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
                Exception exception = ExceptionFactory("MessagesPut", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// The ids list allows null entries.
        /// </summary>
        public async Task MessagesPut_0Async (List<long?> ids)
        {
             await MessagesPut_0AsyncWithHttpInfo(ids);

        }


        public async Task<ApiResponse<object>> MessagesPut_0AsyncWithHttpInfo (List<long?> ids)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
                throw new ApiException(400, "Missing required parameter 'ids' when calling MessagesApi->MessagesPut_0");

            var path = "/messages";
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
                RestSharp.Portable.Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("MessagesPut_0", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// This overload takes a chat wmid and a message id instead of a single message id.
        /// </summary>
        public async Task MessagesPut_1Async (string wmid, int id)
        {
             await MessagesPut_1AsyncWithHttpInfo(wmid, id);

        }


        public async Task<ApiResponse<object>> MessagesPut_1AsyncWithHttpInfo (string wmid, int id)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling MessagesApi->MessagesPut_1");

            var path = "/messages/{wmid}/{id}";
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
                Exception exception = ExceptionFactory("MessagesPut_1", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        public async Task<List<TalvoTorWebModelsMessagesMessage>> MessagesRecentAsync (int count)
        {
            ApiResponse<List<TalvoTorWebModelsMessagesMessage>> response = await MessagesRecentAsyncWithHttpInfo(count);
            return response.Data;
        }


        public async Task<ApiResponse<List<TalvoTorWebModelsMessagesMessage>>> MessagesRecentAsyncWithHttpInfo (int count)
        {

            var path = "/messages/recent/{count}";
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

            // path (path param) count
            pathParams.Add("count", this.Configuration.ApiClient.ParameterToString(count));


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
                Exception exception = ExceptionFactory("MessagesRecent", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsMessagesMessage>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsMessagesMessage>>(response));
        }
    }
}
