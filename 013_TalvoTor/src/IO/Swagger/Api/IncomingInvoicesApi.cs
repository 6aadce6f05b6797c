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
    public class IncomingInvoicesApi : IIncomingInvoicesApi, IApiAccessor
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="IncomingInvoicesApi"/> class
        /// using basePath parameter
        /// </summary>
        /// <param name="basePath">The base path</param>
        public IncomingInvoicesApi(String basePath)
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
        /// Initializes a new instance of the <see cref="IncomingInvoicesApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public IncomingInvoicesApi(Configuration configuration = null)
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

        public async Task IncomingInvoicesDeleteAsync (long id, int systemId)
        {
             await IncomingInvoicesDeleteAsyncWithHttpInfo(id, systemId);

        }


        public async Task<ApiResponse<object>> IncomingInvoicesDeleteAsyncWithHttpInfo (long id, int systemId)
        {

            var path = "/incomingInvoices/{id}/{systemId}";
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
            // path (path param) systemId
            pathParams.Add("systemId", this.Configuration.ApiClient.ParameterToString(systemId));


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
                Exception exception = ExceptionFactory("IncomingInvoicesDelete", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Differs from IncomingInvoicesDeleteAsync only in systemId, which is nullable here and
        /// defaults to null.
        /// </summary>
        public async Task IncomingInvoicesDelete_0Async (long id, int? systemId = null)
        {
             await IncomingInvoicesDelete_0AsyncWithHttpInfo(id, systemId);

        }


        public async Task<ApiResponse<object>> IncomingInvoicesDelete_0AsyncWithHttpInfo (long id, int? systemId = null)
        {

            var path = "/incomingInvoices/{id}";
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
                RestSharp.Portable.Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("IncomingInvoicesDelete_0", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        public async Task<TalvoTorWebModelsInvoice> IncomingInvoicesGetAsync (long id)
        {
            ApiResponse<TalvoTorWebModelsInvoice> response = await IncomingInvoicesGetAsyncWithHttpInfo(id);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsInvoice>> IncomingInvoicesGetAsyncWithHttpInfo (long id)
        {

            var path = "/incomingInvoices/{id}";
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
                Exception exception = ExceptionFactory("IncomingInvoicesGet", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsInvoice>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsInvoice>(response));
        }

        /// <summary>
        /// Takes a wmid string plus a chat states model and returns a plain list with no paging.
        /// </summary>
        public async Task<List<TalvoTorWebModelsInvoice>> IncomingInvoicesGetNewAsync (string wmid, TalvoTorWebModelsChatChatStatesModel model)
        {
            ApiResponse<List<TalvoTorWebModelsInvoice>> response = await IncomingInvoicesGetNewAsyncWithHttpInfo(wmid, model);
            return response.Data;
        }


        public async Task<ApiResponse<List<TalvoTorWebModelsInvoice>>> IncomingInvoicesGetNewAsyncWithHttpInfo (string wmid, TalvoTorWebModelsChatChatStatesModel model)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling IncomingInvoicesApi->IncomingInvoicesGetNew");
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling IncomingInvoicesApi->IncomingInvoicesGetNew");

            var path = "/incomingInvoices/new/{wmid}";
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
                Exception exception = ExceptionFactory("IncomingInvoicesGetNew", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsInvoice>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsInvoice>>(response));
        }

        /// <summary>
        /// filterType and filterValue default to null. IncomingInvoicesList_0Async takes the same
        /// parameters with both required.
        /// </summary>
        public async Task<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage> IncomingInvoicesListAsync (string from, string to, int page, int pageSize, int sortingDir, int sorting, int? filterType = null, string filterValue = null)
        {
            ApiResponse<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage> response = await IncomingInvoicesListAsyncWithHttpInfo(from, to, page, pageSize, sortingDir, sorting, filterType, filterValue);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage>> IncomingInvoicesListAsyncWithHttpInfo (string from, string to, int page, int pageSize, int sortingDir, int sorting, int? filterType = null, string filterValue = null)
        {
            // verify the required parameter 'from' is set
            if (from == null)
                throw new ApiException(400, "Missing required parameter 'from' when calling IncomingInvoicesApi->IncomingInvoicesList");
            // verify the required parameter 'to' is set
            if (to == null)
                throw new ApiException(400, "Missing required parameter 'to' when calling IncomingInvoicesApi->IncomingInvoicesList");

            var path = "/incomingInvoices/list/{from}/{to}/{page}/{pageSize}/{sortingDir}/{sorting}";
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
                Exception exception = ExceptionFactory("IncomingInvoicesList", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage>(response));
        }

        /// <summary>
        /// Bounded by a DateTime and a count, unlike IncomingInvoicesListAsync, which pages by page
        /// and pageSize over string from and to.
        /// </summary>
        public async Task<List<TalvoTorWebModelsInvoice>> IncomingInvoicesListAllAsync (DateTime date, int count, string wmid = null)
        {
            ApiResponse<List<TalvoTorWebModelsInvoice>> response = await IncomingInvoicesListAllAsyncWithHttpInfo(date, count, wmid);
            return response.Data;
        }


        public async Task<ApiResponse<List<TalvoTorWebModelsInvoice>>> IncomingInvoicesListAllAsyncWithHttpInfo (DateTime date, int count, string wmid = null)
        {

            var path = "/incomingInvoices/listAll/{date}/{count}";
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

            // path (path param) date
            pathParams.Add("date", this.Configuration.ApiClient.ParameterToString(date));
            // path (path param) count
            pathParams.Add("count", this.Configuration.ApiClient.ParameterToString(count));
            // query (query param) wmid
            if (wmid != null) queryParams.Add("wmid", this.Configuration.ApiClient.ParameterToString(wmid));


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
                Exception exception = ExceptionFactory("IncomingInvoicesListAll", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsInvoice>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsInvoice>>(response));
        }

        public async Task<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage> IncomingInvoicesList_0Async (string from, string to, int page, int pageSize, int sortingDir, int sorting, int filterType, string filterValue)
        {
            ApiResponse<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage> response = await IncomingInvoicesList_0AsyncWithHttpInfo(from, to, page, pageSize, sortingDir, sorting, filterType, filterValue);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage>> IncomingInvoicesList_0AsyncWithHttpInfo (string from, string to, int page, int pageSize, int sortingDir, int sorting, int filterType, string filterValue)
        {
            // verify the required parameter 'from' is set
            if (from == null)
                throw new ApiException(400, "Missing required parameter 'from' when calling IncomingInvoicesApi->IncomingInvoicesList_0");
            // verify the required parameter 'to' is set
            if (to == null)
                throw new ApiException(400, "Missing required parameter 'to' when calling IncomingInvoicesApi->IncomingInvoicesList_0");
            // verify the required parameter 'filterValue' is set
            if (filterValue == null)
                throw new ApiException(400, "Missing required parameter 'filterValue' when calling IncomingInvoicesApi->IncomingInvoicesList_0");

            var path = "/incomingInvoices/list/{from}/{to}/{page}/{pageSize}/{sortingDir}/{sorting}/{filterType}/{filterValue}";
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
                Exception exception = ExceptionFactory("IncomingInvoicesList_0", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage>(response));
        }

        public async Task<List<TalvoTorWebModelsInvoice>> IncomingInvoicesNewAsync (string wmid, DateTime date)
        {
            ApiResponse<List<TalvoTorWebModelsInvoice>> response = await IncomingInvoicesNewAsyncWithHttpInfo(wmid, date);
            return response.Data;
        }


        public async Task<ApiResponse<List<TalvoTorWebModelsInvoice>>> IncomingInvoicesNewAsyncWithHttpInfo (string wmid, DateTime date)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling IncomingInvoicesApi->IncomingInvoicesNew");

            var path = "/incomingInvoices/new/{wmid}/{date}";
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
            // path (path param) date
            pathParams.Add("date", this.Configuration.ApiClient.ParameterToString(date));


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
                Exception exception = ExceptionFactory("IncomingInvoicesNew", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsInvoice>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsInvoice>>(response));
        }

        /// <summary>
        /// Argument order is systemId then id, the reverse of IncomingInvoicesDeleteAsync.
        /// Positional callers must keep this order.
        /// </summary>
        public async Task<TalvoTorWebModelsInvoice> IncomingInvoicesPpGetAsync (int systemId, long id)
        {
            ApiResponse<TalvoTorWebModelsInvoice> response = await IncomingInvoicesPpGetAsyncWithHttpInfo(systemId, id);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsInvoice>> IncomingInvoicesPpGetAsyncWithHttpInfo (int systemId, long id)
        {

            var path = "/incomingInvoices/ppGet/{systemId}/{id}";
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

            // path (path param) systemId
            pathParams.Add("systemId", this.Configuration.ApiClient.ParameterToString(systemId));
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
                Exception exception = ExceptionFactory("IncomingInvoicesPpGet", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsInvoice>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsInvoice>(response));
        }

        /// <summary>
        /// from and to are strings here too. There is no paging, unlike IncomingInvoicesListAsync.
        /// </summary>
        public async Task<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage> IncomingInvoicesPpListAsync (int systemId, string from, string to)
        {
            ApiResponse<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage> response = await IncomingInvoicesPpListAsyncWithHttpInfo(systemId, from, to);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage>> IncomingInvoicesPpListAsyncWithHttpInfo (int systemId, string from, string to)
        {
            // verify the required parameter 'from' is set
            if (from == null)
                throw new ApiException(400, "Missing required parameter 'from' when calling IncomingInvoicesApi->IncomingInvoicesPpList");
            // verify the required parameter 'to' is set
            if (to == null)
                throw new ApiException(400, "Missing required parameter 'to' when calling IncomingInvoicesApi->IncomingInvoicesPpList");

            var path = "/incomingInvoices/ppList/{systemId}/{from}/{to}";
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

            // path (path param) systemId
            pathParams.Add("systemId", this.Configuration.ApiClient.ParameterToString(systemId));
            // path (path param) from
            pathParams.Add("from", this.Configuration.ApiClient.ParameterToString(from));
            // path (path param) to
            pathParams.Add("to", this.Configuration.ApiClient.ParameterToString(to));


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
                Exception exception = ExceptionFactory("IncomingInvoicesPpList", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsIncomingInvoicesIncomingInvoicesListPage>(response));
        }
    }
}
