using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;

using System.Threading.Tasks;
using RestSharp.Portable;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class TransactionsApi : ITransactionsApi, IApiAccessor
    {
        /// <summary>
        /// The field starts as a factory that always returns null, so no response would ever become
        /// an exception. Both constructors replace it with Configuration.DefaultExceptionFactory.
        /// Setting the property to null later skips the error check in every method entirely.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="TransactionsApi"/> class
        /// using basePath parameter
        /// </summary>
        /// <param name="basePath">The base path</param>
        public TransactionsApi(String basePath)
        {
            this.Configuration = new Configuration(new ApiClient(basePath));
            // This replaces the always-null initial factory, so non-success responses can be
            // turned into exceptions by the default factory.
            this.ExceptionFactory = Configuration.DefaultExceptionFactory;

            // ensure API client has configuration ready
            if (Configuration.ApiClient.Configuration == null)
            {
                // A fresh ApiClient is created for basePath here, so this branch normally runs. It
                // ties the client back to the Configuration that owns it.
                this.Configuration.ApiClient.Configuration = this.Configuration;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransactionsApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public TransactionsApi(Configuration configuration = null)
        {
            // A null argument shares the process-wide Configuration.Default. Changes to headers,
            // keys or tokens made through this instance are then seen by every other API object
            // that took the default.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            
            // This replaces the initial factory that always returns null. Without it, failed calls
            // would come back as ordinary responses.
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
            // This throws if the RestClient or its BaseUrl is null. The result is whatever string
            // the Uri produces, which may differ in form from the basePath passed in.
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
                // The delegate is checked on every read, and every API method reads it once per
                // call. A combined multicast delegate therefore fails each call with
                // InvalidOperationException before the response is inspected, not at the moment it
                // is assigned. Only a single-target factory is accepted, because only one returned
                // exception could be thrown.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Finish transaction
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">transaction Id</param>
        /// <param name="model">model</param>
        /// <param name="systemId">ID of the System, transaction belongs to (or zero) (optional)</param>
        /// <returns></returns>
        public async Task TransactionsFinishAsync(long id, TalvoTorWebModelsTransactionsFinishTransactionModel model, int? systemId = null)
        {
             // Only the awaited call is kept. The status code and headers are discarded, so
             // failures surface only through the exception factory.
             await TransactionsFinishAsyncWithHttpInfo(id, model, systemId);

        }

        /// <summary>
        /// TransactionsFinish
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">transaction Id</param>
        /// <param name="model">model</param>
        /// <param name="systemId">ID of the System, transaction belongs to (or zero) (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public async Task<ApiResponse<Object>> TransactionsFinishAsyncWithHttpInfo(long id, TalvoTorWebModelsTransactionsFinishTransactionModel model, int? systemId = null)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling TransactionsApi->TransactionsFinish");

            // This path template is shared with TransactionsGet (GET) and TransactionsReturn
            // (DELETE). Only the PUT method selects the finish operation, so the method must not
            // be changed independently of the path.
            var path = "/transactions/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            // The headers start as a copy of DefaultHeader. Per-call additions such as Accept and
            // Authorization therefore never leak back into the shared Configuration or into later
            // calls.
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

            // path (path param) format
            pathParams.Add("format", "json");
            // path (path param) id
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // query (query param) systemId
            if (systemId != null)
                queryParams.Add("systemId", this.Configuration.ApiClient.ParameterToString(systemId)); // query parameter

            // The model parameter has a declared model type, so the serialised branch is the one
            // taken for any non-null argument. The null case has already thrown above.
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
                // Because the header is set through the indexer rather than Add, a value under
                // "Authorization" copied from DefaultHeader is replaced instead of raising a
                // duplicate-key error. This line runs before the Bearer check, so when both a
                // "Token" key and an AccessToken are configured, the Bearer value overwrites this
                // one. Only one scheme ever reaches the request, and Bearer wins.
                headerParams["Authorization"] = "Token " + this.Configuration.GetApiKeyWithPrefix("Token");
            }
            // authentication (Bearer) required
            if (!String.IsNullOrEmpty(this.Configuration.AccessToken))
            {
                // This assignment comes after the Token branch on purpose: it overwrites any Token
                // header, so AccessToken takes precedence whenever it is non-empty. Swapping the
                // two blocks would flip which credential is sent when both are configured.
                headerParams["Authorization"] = "Bearer " + this.Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse response = (IRestResponse) await this.Configuration.ApiClient.CallApiAsync(path,
                RestSharp.Portable.Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The HttpStatusCode enum is cast to its numeric value, for example
            // HttpStatusCode.NotFound becomes 404. That number is what ApiResponse exposes.
            int statusCode = (int)response.StatusCode;

            // The factory is read through the property, so a multicast delegate throws here. Any
            // exception it returns is thrown before the response is wrapped, and the caller gets
            // no ApiResponse in that case.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("TransactionsFinish", response);
                if (exception != null) throw exception;
            }

            // The finish call has no response body to read, so Data is always null. Converting the
            // headers with ToDictionary throws if two headers share a key.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Finish transaction
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">transaction Id</param>
        /// <param name="model">model</param>
        /// <param name="systemId">ID of the System, transaction belongs to</param>
        /// <returns></returns>
        public async Task TransactionsFinish_0Async(long id, TalvoTorWebModelsTransactionsFinishTransactionModel model, int systemId)
        {
             // The systemId argument is required here, unlike the nullable one in
             // TransactionsFinishAsync. It always ends up in the URL path.
             await TransactionsFinish_0AsyncWithHttpInfo(id, model, systemId);

        }

        /// <summary>
        /// TransactionsFinish
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">transaction Id</param>
        /// <param name="model">model</param>
        /// <param name="systemId">ID of the System, transaction belongs to</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public async Task<ApiResponse<Object>> TransactionsFinish_0AsyncWithHttpInfo(long id, TalvoTorWebModelsTransactionsFinishTransactionModel model, int systemId)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling TransactionsApi->TransactionsFinish_0");

            // The systemId here is a path segment rather than the optional query value used by
            // TransactionsFinish. The shape /transactions/{x}/{y} is also used by
            // TransactionsListAll (GET, as {date}/{count}) and by TransactionsReturn_0 (DELETE).
            // Only the PUT method picks this operation.
            var path = "/transactions/{systemId}/{id}";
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

            // path (path param) format
            pathParams.Add("format", "json");
            // path (path param) id
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // path (path param) systemId
            pathParams.Add("systemId", this.Configuration.ApiClient.ParameterToString(systemId));

            // For any non-null model, this branch serialises it into the request body.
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

            // The numeric status is taken before the factory runs, so the value stays available
            // even if the factory inspects the response.
            int statusCode = (int)response.StatusCode;

            // Any exception returned by the factory is thrown in place of the result. A null
            // factory means every status, including failures, returns normally.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("TransactionsFinish_0", response);
                if (exception != null) throw exception;
            }

            // Data is always null for this void-style operation. Duplicate header names would make
            // ToDictionary throw.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Get information about transaction
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Id of transaction</param>
        /// <returns>TalvoTorWebModelsTransactionsTransaction</returns>
        public async Task<TalvoTorWebModelsTransactionsTransaction> TransactionsGetAsync (long id)
        {
            // Only the deserialised body is returned. The status code and headers from the
            // underlying response are dropped.
            ApiResponse<TalvoTorWebModelsTransactionsTransaction> response = await TransactionsGetAsyncWithHttpInfo(id);
            return response.Data;
        }

        /// <summary>
        /// TransactionsGet
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Id of transaction</param>
        /// <returns>ApiResponse of TalvoTorWebModelsTransactionsTransaction</returns>
        public async Task<ApiResponse<TalvoTorWebModelsTransactionsTransaction>> TransactionsGetAsyncWithHttpInfo(long id)
        {

            // This GET uses the same template as Finish (PUT) and Return (DELETE). The HTTP method
            // alone distinguishes reading a transaction from changing it.
            var path = "/transactions/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { };
            // No body is sent with this GET, so the list of content types is empty.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) format
            pathParams.Add("format", "json");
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

            // The status is captured before the factory can throw, and it is returned alongside
            // the data on success.
            int statusCode = (int)response.StatusCode;

            // With the default factory, a failed lookup is expected to be raised here rather than
            // returned as an empty transaction.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("TransactionsGet", response);
                if (exception != null) throw exception;
            }

            // The body is deserialised only after the factory check passes. A response the factory
            // lets through is still parsed as a transaction.
            return new ApiResponse<TalvoTorWebModelsTransactionsTransaction>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsTransactionsTransaction>(response));
            
        }

        /// <summary>
        /// Get new transactions
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="wmid">Sends request with it&#39;s wmid</param>
        /// <param name="model">model</param>
        /// <returns>List&lt;TalvoTorWebModelsTransactionsTransaction&gt;</returns>
        public async Task<List<TalvoTorWebModelsTransactionsTransaction>> TransactionsGetNewAsync (string wmid, TalvoTorWebModelsChatChatStatesModel model)
        {
            // This returns only the list. It may be null if the body deserialises to nothing.
            ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>> response = await TransactionsGetNewAsyncWithHttpInfo(wmid, model);
            return response.Data;
        }

        /// <summary>
        /// TransactionsGetNew
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="wmid">Sends request with it&#39;s wmid</param>
        /// <param name="model">model</param>
        /// <returns>ApiResponse of List&lt;TalvoTorWebModelsTransactionsTransaction&gt;</returns>
        public async Task<ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>>> TransactionsGetNewAsyncWithHttpInfo(string wmid, TalvoTorWebModelsChatChatStatesModel model)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling TransactionsApi->TransactionsGetNew");
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling TransactionsApi->TransactionsGetNew");

            // The literal "new" segment keeps this POST apart from the GET routes that also start
            // /transactions/{x}/. Only a non-null wmid is accepted; an empty string passes the
            // check but leaves that path segment empty.
            var path = "/transactions/{wmid}/new";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-www-form-urlencoded", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            // This request carries a body, so a content type is negotiated for it. Most read
            // operations here send an empty list instead.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) format
            pathParams.Add("format", "json");
            // path (path param) wmid
            if (wmid != null) pathParams.Add("wmid", this.Configuration.ApiClient.ParameterToString(wmid)); // path parameter

            // A non-null model is always serialised, so the chat-state model is sent as the POST
            // body.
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

            // The numeric status is kept for the returned ApiResponse.
            int statusCode = (int)response.StatusCode;

            // A multicast factory makes this property read throw. A returned exception aborts the
            // call before deserialisation.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("TransactionsGetNew", response);
                if (exception != null) throw exception;
            }

            // The response is deserialised as a list of transactions. Headers are flattened with
            // ToDictionary, which requires their names to be unique.
            return new ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsTransactionsTransaction>>(response));
            
        }

        /// <summary>
        /// Get list of transactions or transactions page for given dates or with the specified sorting and filtering
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="from">Transactions for this date or interval begin</param>
        /// <param name="to">Reject transaction since this date or until interval end</param>
        /// <param name="page">Page number, starting with one</param>
        /// <param name="pageSize">Page size</param>
        /// <param name="sortingDir">Sorting direction enum(&#39;asc&#39;|&#39;desc&#39;)</param>
        /// <param name="sorting">Sorting top level element</param>
        /// <param name="filterType">Filter top level element, see FilteringModel.FilterType (optional)</param>
        /// <param name="filterValue">Filter value associated with the top level element, if suppported (optional)</param>
        /// <returns>TalvoTorWebModelsTransactionsTransactionsListPage</returns>
        public async Task<TalvoTorWebModelsTransactionsTransactionsListPage> TransactionsListAsync (string from, string to, int page, int pageSize, int sortingDir, int sorting, int? filterType = null, string filterValue = null)
        {
            // Optional filterType and filterValue default to null, and then they are left out of
            // the query string.
            ApiResponse<TalvoTorWebModelsTransactionsTransactionsListPage> response = await TransactionsListAsyncWithHttpInfo(from, to, page, pageSize, sortingDir, sorting, filterType, filterValue);
            return response.Data;
        }

        /// <summary>
        /// TransactionsList
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="from">Transactions for this date or interval begin</param>
        /// <param name="to">Reject transaction since this date or until interval end</param>
        /// <param name="page">Page number, starting with one</param>
        /// <param name="pageSize">Page size</param>
        /// <param name="sortingDir">Sorting direction enum(&#39;asc&#39;|&#39;desc&#39;)</param>
        /// <param name="sorting">Sorting top level element</param>
        /// <param name="filterType">Filter top level element, see FilteringModel.FilterType (optional)</param>
        /// <param name="filterValue">Filter value associated with the top level element, if suppported (optional)</param>
        /// <returns>ApiResponse of TalvoTorWebModelsTransactionsTransactionsListPage</returns>
        public async Task<ApiResponse<TalvoTorWebModelsTransactionsTransactionsListPage>> TransactionsListAsyncWithHttpInfo(string from, string to, int page, int pageSize, int sortingDir, int sorting, int? filterType = null, string filterValue = null)
        {
            // verify the required parameter 'from' is set
            if (from == null)
                throw new ApiException(400, "Missing required parameter 'from' when calling TransactionsApi->TransactionsList");
            // verify the required parameter 'to' is set
            if (to == null)
                throw new ApiException(400, "Missing required parameter 'to' when calling TransactionsApi->TransactionsList");

            // from and to are joined by an underscore inside a single segment. For example, from
            // "A", to "B", page 2, pageSize 50, sortingDir 0, sorting 1 give
            // "/transactions/A_B/2/50/0/1". An underscore inside from or to would make the
            // boundary between them ambiguous to the server.
            var path = "/transactions/{from}_{to}/{page}/{pageSize}/{sortingDir}/{sorting}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { };
            // The GET sends no body, so no content types are offered.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            // A null Accept result leaves the header out, and then the server chooses the format.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) format
            pathParams.Add("format", "json");
            // path (path param) from
            if (from != null) pathParams.Add("from", this.Configuration.ApiClient.ParameterToString(from)); // path parameter
            // path (path param) to
            if (to != null) pathParams.Add("to", this.Configuration.ApiClient.ParameterToString(to)); // path parameter
            // path (path param) page
            pathParams.Add("page", this.Configuration.ApiClient.ParameterToString(page));
            // path (path param) pageSize
            pathParams.Add("pageSize", this.Configuration.ApiClient.ParameterToString(pageSize));
            // path (path param) sortingDir
            pathParams.Add("sortingDir", this.Configuration.ApiClient.ParameterToString(sortingDir));
            // path (path param) sorting
            pathParams.Add("sorting", this.Configuration.ApiClient.ParameterToString(sorting));
            // query (query param) filterType
            if (filterType != null)
                queryParams.Add("filterType", this.Configuration.ApiClient.ParameterToString(filterType)); // query parameter
            // query (query param) filterValue
            if (filterValue != null)
                queryParams.Add("filterValue", this.Configuration.ApiClient.ParameterToString(filterValue)); // query parameter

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

            // The numeric status comes from the response enum.
            int statusCode = (int)response.StatusCode;

            // The factory decides whether this status is an error. A returned exception ends the
            // call here.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("TransactionsList", response);
                if (exception != null) throw exception;
            }

            // The body is parsed as one page object, not as a bare list.
            return new ApiResponse<TalvoTorWebModelsTransactionsTransactionsListPage>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsTransactionsTransactionsListPage>(response));
            
        }

        /// <summary>
        /// Get all (with some optional filtering) transactions for the specified date
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="date">Date for transactions</param>
        /// <param name="count">Quantity of transactions to return</param>
        /// <param name="wmid">Pass request on behalf of another user, if permitted (optional)</param>
        /// <returns>List&lt;TalvoTorWebModelsTransactionsTransaction&gt;</returns>
        public async Task<List<TalvoTorWebModelsTransactionsTransaction>> TransactionsListAllAsync (DateTime date, int count, string wmid = null)
        {
            // Only the list is returned. wmid is optional and is sent only when given.
            ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>> response = await TransactionsListAllAsyncWithHttpInfo(date, count, wmid);
            return response.Data;
        }

        /// <summary>
        /// TransactionsListAll
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="date">Date for transactions</param>
        /// <param name="count">Quantity of transactions to return</param>
        /// <param name="wmid">Pass request on behalf of another user, if permitted (optional)</param>
        /// <returns>ApiResponse of List&lt;TalvoTorWebModelsTransactionsTransaction&gt;</returns>
        public async Task<ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>>> TransactionsListAllAsyncWithHttpInfo(DateTime date, int count, string wmid = null)
        {

            // This has the same two-segment shape as /transactions/{systemId}/{id} used by
            // Finish_0 (PUT) and Return_0 (DELETE). Here GET is what selects listing by date and
            // count. The date's text form is whatever ApiClient.ParameterToString produces for a
            // DateTime.
            var path = "/transactions/{date}/{count}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { };
            // No request body is sent, so no content type is offered.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            // A null Accept result omits the header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) format
            pathParams.Add("format", "json");
            // path (path param) date
            pathParams.Add("date", this.Configuration.ApiClient.ParameterToString(date));
            // path (path param) count
            pathParams.Add("count", this.Configuration.ApiClient.ParameterToString(count));
            // query (query param) wmid
            if (wmid != null)
                queryParams.Add("wmid", this.Configuration.ApiClient.ParameterToString(wmid)); // query parameter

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

            // The numeric status is kept for the result.
            int statusCode = (int)response.StatusCode;

            // A returned exception is thrown before the list is parsed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("TransactionsListAll", response);
                if (exception != null) throw exception;
            }

            // The body is parsed as a list. Duplicate header names make ToDictionary throw.
            return new ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsTransactionsTransaction>>(response));
            
        }

        /// <summary>
        /// Get list of transactions or transactions page for given dates or with the specified sorting and filtering
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="from">Transactions for this date or interval begin</param>
        /// <param name="to">Reject transaction since this date or until interval end</param>
        /// <param name="page">Page number, starting with one</param>
        /// <param name="pageSize">Page size</param>
        /// <param name="sortingDir">Sorting direction enum(&#39;asc&#39;|&#39;desc&#39;)</param>
        /// <param name="sorting">Sorting top level element</param>
        /// <param name="filterType">Filter top level element, see FilteringModel.FilterType</param>
        /// <param name="filterValue">Filter value associated with the top level element, if suppported</param>
        /// <returns>TalvoTorWebModelsTransactionsTransactionsListPage</returns>
        public async Task<TalvoTorWebModelsTransactionsTransactionsListPage> TransactionsList_0Async(string from, string to, int page, int pageSize, int sortingDir, int sorting, int filterType, string filterValue)
        {
            // Unlike TransactionsListAsync, filterType and filterValue are both required here,
            // because they become path segments.
            ApiResponse<TalvoTorWebModelsTransactionsTransactionsListPage> response = await TransactionsList_0AsyncWithHttpInfo(from, to, page, pageSize, sortingDir, sorting, filterType, filterValue);
            return response.Data;

        }

        /// <summary>
        /// TransactionsList
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="from">Transactions for this date or interval begin</param>
        /// <param name="to">Reject transaction since this date or until interval end</param>
        /// <param name="page">Page number, starting with one</param>
        /// <param name="pageSize">Page size</param>
        /// <param name="sortingDir">Sorting direction enum(&#39;asc&#39;|&#39;desc&#39;)</param>
        /// <param name="sorting">Sorting top level element</param>
        /// <param name="filterType">Filter top level element, see FilteringModel.FilterType</param>
        /// <param name="filterValue">Filter value associated with the top level element, if suppported</param>
        /// <returns>ApiResponse of TalvoTorWebModelsTransactionsTransactionsListPage</returns>
        public async Task<ApiResponse<TalvoTorWebModelsTransactionsTransactionsListPage>> TransactionsList_0AsyncWithHttpInfo(string from, string to, int page, int pageSize, int sortingDir, int sorting, int filterType, string filterValue)
        {
            // verify the required parameter 'from' is set
            if (from == null)
                throw new ApiException(400, "Missing required parameter 'from' when calling TransactionsApi->TransactionsList_0");
            // verify the required parameter 'to' is set
            if (to == null)
                throw new ApiException(400, "Missing required parameter 'to' when calling TransactionsApi->TransactionsList_0");
            // verify the required parameter 'filterValue' is set
            if (filterValue == null)
                throw new ApiException(400, "Missing required parameter 'filterValue' when calling TransactionsApi->TransactionsList_0");

            // The filter moves from the query string into two trailing path segments. For example,
            // "/transactions/A_B/2/50/0/1/3/x" for filterType 3 and filterValue "x". A filterValue
            // containing "/" would change the number of segments the server sees.
            var path = "/transactions/{from}_{to}/{page}/{pageSize}/{sortingDir}/{sorting}/{filterType}/{filterValue}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { };
            // No body is sent with this GET.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            // The Accept header is added only when one is selected.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) format
            pathParams.Add("format", "json");
            // path (path param) from
            if (from != null) pathParams.Add("from", this.Configuration.ApiClient.ParameterToString(from)); // path parameter
            // path (path param) to
            if (to != null) pathParams.Add("to", this.Configuration.ApiClient.ParameterToString(to)); // path parameter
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
            if (filterValue != null) pathParams.Add("filterValue", this.Configuration.ApiClient.ParameterToString(filterValue)); // path parameter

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

            // The numeric status is kept for the result.
            int statusCode = (int)response.StatusCode;

            // Any exception from the factory is thrown before the page is parsed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("TransactionsList_0", response);
                if (exception != null) throw exception;
            }

            // The response has the same page type as TransactionsList.
            return new ApiResponse<TalvoTorWebModelsTransactionsTransactionsListPage>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsTransactionsTransactionsListPage>(response));
            
        }

        /// <summary>
        /// Get all transactions for the specified date who have the new status (118)
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="wmid">User&#39;s unique identifier</param>
        /// <param name="date">Date for transactions</param>
        /// <returns>List&lt;TalvoTorWebModelsTransactionsTransaction&gt;</returns>
        public async Task<List<TalvoTorWebModelsTransactionsTransaction>> TransactionsNewAsync (string wmid, DateTime date)
        {
            // Only the list is returned. The status and headers are dropped.
            ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>> response = await TransactionsNewAsyncWithHttpInfo(wmid, date);
            return response.Data;

        }

        /// <summary>
        /// TransactionsNew
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="wmid">User&#39;s unique identifier</param>
        /// <param name="date">Date for transactions</param>
        /// <returns>ApiResponse of List&lt;TalvoTorWebModelsTransactionsTransaction&gt;</returns>
        public async Task<ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>>> TransactionsNewAsyncWithHttpInfo(string wmid, DateTime date)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling TransactionsApi->TransactionsNew");

            // This is three segments ending in the literal "new". That ending separates it from
            // /transactions/{systemId}/{purse}/{id}, which has the same segment count.
            var path = "/transactions/{wmid}/{date}/new";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { };
            // The GET sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            // A null Accept result omits the header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) format
            pathParams.Add("format", "json");
            // path (path param) wmid
            if (wmid != null) pathParams.Add("wmid", this.Configuration.ApiClient.ParameterToString(wmid)); // path parameter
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
                RestSharp.Portable.Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            // The numeric status is kept for the result.
            int statusCode = (int)response.StatusCode;

            // A returned exception aborts the call before the list is parsed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("TransactionsNew", response);
                if (exception != null) throw exception;
            }

            // The body is parsed as a list of transactions.
            return new ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsTransactionsTransaction>>(response));
            
        }

        /// <summary>
        /// Get particular transaction from payment processor by the transaction ID
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="systemId">Payment processor to be used</param>
        /// <param name="purse">Purse for transaction lookup</param>
        /// <param name="id">Transaction ID</param>
        /// <returns>TalvoTorWebModelsTransactionsTransaction</returns>
        public async Task<TalvoTorWebModelsTransactionsTransaction> TransactionsPpGetAsync (int systemId, string purse, long id)
        {
            // Only the transaction is returned.
            ApiResponse<TalvoTorWebModelsTransactionsTransaction> response = await TransactionsPpGetAsyncWithHttpInfo(systemId, purse, id);
            return response.Data;
        }

        /// <summary>
        /// TransactionsPpGet
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="systemId">Payment processor to be used</param>
        /// <param name="purse">Purse for transaction lookup</param>
        /// <param name="id">Transaction ID</param>
        /// <returns>ApiResponse of TalvoTorWebModelsTransactionsTransaction</returns>
        public async Task<ApiResponse<TalvoTorWebModelsTransactionsTransaction>> TransactionsPpGetAsyncWithHttpInfo(int systemId, string purse, long id)
        {
            // verify the required parameter 'purse' is set
            if (purse == null)
                throw new ApiException(400, "Missing required parameter 'purse' when calling TransactionsApi->TransactionsPpGet");

            // Three segments with no literal. The server has to tell this apart from
            // /transactions/{wmid}/{date}/new by the last segment, so an id is always numeric
            // here. purse is required, and an empty string would collapse its segment.
            var path = "/transactions/{systemId}/{purse}/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { };
            // The GET sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            // A null Accept result omits the header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) format
            pathParams.Add("format", "json");
            // path (path param) systemId
            pathParams.Add("systemId", this.Configuration.ApiClient.ParameterToString(systemId));
            // path (path param) purse
            if (purse != null) pathParams.Add("purse", this.Configuration.ApiClient.ParameterToString(purse)); // path parameter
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

            // The numeric status is kept for the result.
            int statusCode = (int)response.StatusCode;

            // The factory decides whether this status is raised.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("TransactionsPpGet", response);
                if (exception != null) throw exception;
            }

            // The body is parsed as a single transaction.
            return new ApiResponse<TalvoTorWebModelsTransactionsTransaction>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsTransactionsTransaction>(response));
            
        }

        /// <summary>
        /// Get list of transactions at payment processor or transactions page for given dates or with the specified sorting and filtering
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="systemId">Payment processor to be used</param>
        /// <param name="purse">User&#39;s purse to lookup transactions</param>
        /// <param name="from">Transactions for this date or interval begin</param>
        /// <param name="to">Reject transaction since this date or until interval end</param>
        /// <returns>TalvoTorWebModelsTransactionsTransactionsListPage</returns>
        public async Task<TalvoTorWebModelsTransactionsTransactionsListPage> TransactionsPpListAsync (int systemId, string purse, string from, string to)
        {
            // This returns the page object only.
            ApiResponse<TalvoTorWebModelsTransactionsTransactionsListPage> response = await TransactionsPpListAsyncWithHttpInfo(systemId, purse, from, to);
            return response.Data;
        }

        /// <summary>
        /// TransactionsPpList
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="systemId">Payment processor to be used</param>
        /// <param name="purse">User&#39;s purse to lookup transactions</param>
        /// <param name="from">Transactions for this date or interval begin</param>
        /// <param name="to">Reject transaction since this date or until interval end</param>
        /// <returns>ApiResponse of TalvoTorWebModelsTransactionsTransactionsListPage</returns>
        public async Task<ApiResponse<TalvoTorWebModelsTransactionsTransactionsListPage>> TransactionsPpListAsyncWithHttpInfo(int systemId, string purse, string from, string to)
        {
            // verify the required parameter 'purse' is set
            if (purse == null)
                throw new ApiException(400, "Missing required parameter 'purse' when calling TransactionsApi->TransactionsPpList");
            // verify the required parameter 'from' is set
            if (from == null)
                throw new ApiException(400, "Missing required parameter 'from' when calling TransactionsApi->TransactionsPpList");
            // verify the required parameter 'to' is set
            if (to == null)
                throw new ApiException(400, "Missing required parameter 'to' when calling TransactionsApi->TransactionsPpList");

            // The date range again shares one underscore-joined segment, for example
            // "/transactions/7/P/A_B" for systemId 7 and purse "P". The range sits after the purse
            // segment, not at the front.
            var path = "/transactions/{systemId}/{purse}/{from}_{to}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { };
            // The GET sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            // A null Accept result omits the header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) format
            pathParams.Add("format", "json");
            // path (path param) systemId
            pathParams.Add("systemId", this.Configuration.ApiClient.ParameterToString(systemId));
            // path (path param) purse
            if (purse != null) pathParams.Add("purse", this.Configuration.ApiClient.ParameterToString(purse)); // path parameter
            // path (path param) from
            if (from != null) pathParams.Add("from", this.Configuration.ApiClient.ParameterToString(from)); // path parameter
            // path (path param) to
            if (to != null) pathParams.Add("to", this.Configuration.ApiClient.ParameterToString(to)); // path parameter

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

            // The numeric status is kept for the result.
            int statusCode = (int)response.StatusCode;

            // A returned exception is thrown before parsing.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("TransactionsPpList", response);
                if (exception != null) throw exception;
            }

            // The body is parsed as a page, as in TransactionsList.
            return new ApiResponse<TalvoTorWebModelsTransactionsTransactionsListPage>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsTransactionsTransactionsListPage>(response));
            
        }

        /// <summary>
        /// Get all (with some optional filtering) transactions for the specified date and for the particular purse
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="date">Date for transactions</param>
        /// <param name="count">Quantity of transactions to return</param>
        /// <param name="systemId">Payment processor to be used</param>
        /// <param name="purse">User&#39;s purse to lookup transactions</param>
        /// <returns>List&lt;TalvoTorWebModelsTransactionsTransaction&gt;</returns>
        public async Task<List<TalvoTorWebModelsTransactionsTransaction>> TransactionsPurseListAllAsync (DateTime date, int count, int systemId, string purse)
        {
            // Only the list is returned.
            ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>> response = await TransactionsPurseListAllAsyncWithHttpInfo(date, count, systemId, purse);
            return response.Data;
        }

        /// <summary>
        /// TransactionsPurseListAll
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="date">Date for transactions</param>
        /// <param name="count">Quantity of transactions to return</param>
        /// <param name="systemId">Payment processor to be used</param>
        /// <param name="purse">User&#39;s purse to lookup transactions</param>
        /// <returns>ApiResponse of List&lt;TalvoTorWebModelsTransactionsTransaction&gt;</returns>
        public async Task<ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>>> TransactionsPurseListAllAsyncWithHttpInfo(DateTime date, int count, int systemId, string purse)
        {
            // verify the required parameter 'purse' is set
            if (purse == null)
                throw new ApiException(400, "Missing required parameter 'purse' when calling TransactionsApi->TransactionsPurseListAll");

            // Four segments, ordered systemId, purse, date, count, even though the method takes
            // date and count first. Argument order and segment order differ, and the names are
            // what bind them.
            var path = "/transactions/{systemId}/{purse}/{date}/{count}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { };
            // The GET sends no body.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2" };
            // A null Accept result omits the header.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) format
            pathParams.Add("format", "json");
            // path (path param) date
            pathParams.Add("date", this.Configuration.ApiClient.ParameterToString(date));
            // path (path param) count
            pathParams.Add("count", this.Configuration.ApiClient.ParameterToString(count));
            // path (path param) systemId
            pathParams.Add("systemId", this.Configuration.ApiClient.ParameterToString(systemId));
            // path (path param) purse
            if (purse != null) pathParams.Add("purse", this.Configuration.ApiClient.ParameterToString(purse)); // path parameter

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

            // The numeric status is kept for the result.
            int statusCode = (int)response.StatusCode;

            // A returned exception ends the call before parsing.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("TransactionsPurseListAll", response);
                if (exception != null) throw exception;
            }

            // The body is parsed as a list of transactions.
            return new ApiResponse<List<TalvoTorWebModelsTransactionsTransaction>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsTransactionsTransaction>>(response));
            
        }

        /// <summary>
        /// Reject transaction with given reject reason
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">transaction Id</param>
        /// <param name="systemId">ID of the System, transaction belongs to (or zero) (optional)</param>
        /// <returns></returns>
        public async Task TransactionsReturnAsync(long id, int? systemId = null)
        {
             // Only the awaited call is kept. The status and headers are discarded.
             await TransactionsReturnAsyncWithHttpInfo(id, systemId);

        }

        /// <summary>
        /// TransactionsReturn
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">transaction Id</param>
        /// <param name="systemId">ID of the System, transaction belongs to (or zero) (optional)</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public async Task<ApiResponse<Object>> TransactionsReturnAsyncWithHttpInfo(long id, int? systemId = null)
        {

            // This path is the same as Get and Finish. DELETE is what selects the return
            // operation, and no body or reason is sent. systemId goes into the query only when it
            // is non-null.
            var path = "/transactions/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { };
            // A DELETE without a body needs no content type.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { };
            // No Accept types are listed, so the selected value may be null, and then the header
            // is left out.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) format
            pathParams.Add("format", "json");
            // path (path param) id
            pathParams.Add("id", this.Configuration.ApiClient.ParameterToString(id));
            // query (query param) systemId
            if (systemId != null)
                queryParams.Add("systemId", this.Configuration.ApiClient.ParameterToString(systemId)); // query parameter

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

            // The numeric status is kept for the result.
            int statusCode = (int)response.StatusCode;

            // With no body to parse, the factory is the only way a failed return is reported.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("TransactionsReturn", response);
                if (exception != null) throw exception;
            }

            // Data is always null for this operation.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

        /// <summary>
        /// Reject transaction with given reject reason
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">transaction Id</param>
        /// <param name="systemId">ID of the System, transaction belongs to</param>
        /// <returns></returns>
        public async Task TransactionsReturn_0Async(long id, int systemId)
        {
             // systemId is required here and goes into the path.
             await TransactionsReturn_0AsyncWithHttpInfo(id, systemId);

        }

        /// <summary>
        /// TransactionsReturn
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">transaction Id</param>
        /// <param name="systemId">ID of the System, transaction belongs to</param>
        /// <returns>ApiResponse of Object(void)</returns>
        public async Task<ApiResponse<Object>> TransactionsReturn_0AsyncWithHttpInfo(long id, int systemId)
        {

            // This matches the Finish_0 and ListAll path shape. DELETE is what selects it.
            var path = "/transactions/{systemId}/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(this.Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, RestSharp.Portable.FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            String[] httpContentTypes = new String[] { };
            // No body is sent.
            String httpContentType = this.Configuration.ApiClient.SelectHeaderContentType(httpContentTypes);

            // to determine the Accept header
            String[] httpHeaderAccepts = new String[] { };
            // The Accept header is omitted when nothing is selected.
            String httpHeaderAccept = this.Configuration.ApiClient.SelectHeaderAccept(httpHeaderAccepts);
            if (httpHeaderAccept != null)
                        headerParams.Add("Accept", httpHeaderAccept);

            // path (path param) format
            pathParams.Add("format", "json");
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

            // The numeric status is kept for the result.
            int statusCode = (int)response.StatusCode;

            // Failures surface only through the factory's exception.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("TransactionsReturn_0", response);
                if (exception != null) throw exception;
            }

            // Data is always null for this operation.
            return new ApiResponse<Object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
            
        }

    }
}
