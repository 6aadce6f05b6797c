/*
 * Wraps the market endpoints of an HTTP API in one client class. Each operation is a pair of async
 * methods: the short form awaits the WithHttpInfo form and keeps only its deserialized Data. Every
 * WithHttpInfo method runs the same steps in the same order. It checks required arguments, builds
 * fresh path, query and header dictionaries, picks Content-Type and Accept through the ApiClient,
 * fills path and query values, attaches credentials and sends the request through CallApiAsync. It
 * then lets ExceptionFactory turn the response into an exception and finally wraps status, headers
 * and body in an ApiResponse. All requests read the one Configuration object held by the instance,
 * with its ApiClient, default headers, API key and access token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using RestSharp.Portable;
using FileParameter = RestSharp.Portable.FileParameter;
using IO.Swagger.Client;
using IO.Swagger.Model;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class MarketApi : IMarketApi, IApiAccessor
    {
        /// <summary>
        /// The initial delegate returns null for every response, so no response is turned into an
        /// exception. Both constructors replace it with the configuration's default factory before
        /// any request can run.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="MarketApi"/> class
        /// using the given base path
        /// </summary>
        /// <param name="basePath">The base path</param>
        public MarketApi(String basePath)
        {
            // Builds a new Configuration around a new ApiClient bound to basePath. This instance
            // therefore uses its own client rather than the one reached through
            // Configuration.Default.
            this.Configuration = new Configuration(new ApiClient(basePath));
            // Goes through the property setter, which stores any delegate without checking it. The
            // multicast check happens only when the property is read.
            ExceptionFactory = Configuration.DefaultExceptionFactory;

            // ensure API client has configuration ready
            if (Configuration.ApiClient.Configuration == null)
            {
                // Links the client back to this configuration only when the client has none yet. A
                // client already tied to a configuration keeps its existing link.
                this.Configuration.ApiClient.Configuration = this.Configuration;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MarketApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public MarketApi(Configuration configuration = null)
        {
            // With no argument, the instance reads all its settings from Configuration.Default
            // instead of a caller-supplied object.
            if (configuration == null) // use the default one in Configuration
                this.Configuration = Configuration.Default;
            else
                this.Configuration = configuration;

            // Replaces the field's null-returning lambda, so responses are judged by the
            // configuration's default factory unless a caller sets another one later.
            ExceptionFactory = Configuration.DefaultExceptionFactory;

            // ensure API client has configuration ready
            if (Configuration.ApiClient.Configuration == null)
            {
                // Same back-link as in the other constructor. It runs after Configuration is
                // assigned, so it works for both the default and a supplied configuration.
                this.Configuration.ApiClient.Configuration = this.Configuration;
            }
        }

        /// <summary>
        /// Gets the base path of the API client.
        /// </summary>
        /// <value>The base path</value>
        public String GetBasePath()
        {
            // Reads the base URL live from the RestClient inside the ApiClient rather than from a
            // stored copy, so it reflects any later change to that client.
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
            // Every request method reads this property twice after its HTTP response arrives. A
            // rejected value therefore makes each call fail only after the request has already
            // been sent.
            get
            {
                // A single-target delegate reports one entry in its invocation list. Two factories
                // joined with += report two entries and are refused, because only one exception
                // can be produced per response. A null value skips the check.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    // Thrown on every read while a combined delegate is stored, not at the time
                    // the value is set.
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                // Returns null unchanged when the caller has cleared the factory. Each request
                // method then skips the exception step entirely.
                return _exceptionFactory;
            }
            // No validation on assignment; a null value here turns off response-to-exception
            // conversion for all later requests.
            set { _exceptionFactory = value; }
        }

        /// <summary>
        /// Keeps only Data from the full response, dropping status code and headers. Any
        /// ApiException from the argument check or the factory propagates to the caller unchanged.
        /// </summary>
        public async Task<TalvoTorWebModelsMarketCalculatePriceResult> MarketCalculatePriceAsync(int id, TalvoTorWebModelsMarketCalculatePriceModel model)
        {
             return (await MarketCalculatePriceAsyncWithHttpInfo(id, model)).Data;

        }

        /// <summary>
        /// Market calculates purchase price including currency of good or transaction 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Market good id</param>
        /// <param name="model">Purchase information</param>
        /// <returns>ApiResponse of TalvoTorWebModelsMarketCalculatePriceResult</returns>
        public async Task<ApiResponse<TalvoTorWebModelsMarketCalculatePriceResult>> MarketCalculatePriceAsyncWithHttpInfo(int id, TalvoTorWebModelsMarketCalculatePriceModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling MarketApi->MarketCalculatePrice");

            // {id} is filled from the "id" path entry added below. The same good id also appears
            // in the discount and good-info paths.
            var resourcePath = "/market/goods/{id}/calculate";
            // All five collections are created per call, so concurrent requests on the same
            // instance do not share mutable request state.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            // Copies the configured default headers into a fresh dictionary, so the Accept and
            // Authorization entries added below never leak into the shared defaults. Because
            // Accept is added with Add, a default header stored under the exact key "Accept" would
            // make that Add throw.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            // Form and file collections stay empty for this operation; the purchase data travels
            // only as the serialized body.
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Set below from the model; it is the only request in this section besides the
            // purchase initiation that carries a body.
            Object localVarPostBody = null;

            // Seven candidate body formats are offered, covering JSON, XML, form encoding and two
            // lz4-msgpack variants. The ApiClient chooses which one is sent as Content-Type.
            var localVarHttpContentTypes = new string[] {
 "application/json", "text/json", "application/xml", "text/xml", "application/x-www-form-urlencoded", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"            };
            // The chosen value is passed as the last argument of CallApiAsync, not stored in
            // headerParams.
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // Six acceptable response formats, the same list used by every operation in this
            // class; form encoding is offered only for request bodies.
            var localVarHttpHeaderAccepts = new string[] {
                    "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"                };
            // The selected Accept value is added only when the client returns one. A null result
            // leaves the header out and lets the server pick a format.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            pathParams.Add("format", "json");
            // The integer is turned into text by the client and stored under "id" to match the
            // {id} placeholder in the resource path.
            pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Because a null model already threw above, this branch always sees a real model
            // object and sends the client's serialized form as the body.
            if (model != null && model.GetType() != typeof(byte[]))
            {
                // Serialization happens before credentials are attached, so a model the client
                // cannot serialize fails before any header work or network call.
                localVarPostBody = Configuration.ApiClient.Serialize(model); // http body (model) parameter
            }
            else
            {
                localVarPostBody = model; // byte array
            }

            // authentication (apiKey) required
            string localVarApiKeyValue = Configuration.GetApiKeyWithPrefix("Token");

            // A null or empty key adds nothing here, so a request without a configured key goes
            // out with no Token authorization at this step.
            if (!String.IsNullOrEmpty(localVarApiKeyValue))
            {
                // The indexer is used rather than Add, so a default header named Authorization is
                // replaced instead of causing a duplicate-key error.
                headerParams["Authorization"] = "Token " + localVarApiKeyValue;
            }

            // Runs after the API key step and overwrites it. For example, with key "abc" and
            // access token "xyz" configured, the request carries only "Bearer xyz".
            if (!String.IsNullOrEmpty(Configuration.AccessToken)) {
                // The bearer form wins whenever an access token is set, whatever the API key
                // holds.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.POST, queryParams, localVarPostBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Casts the HttpStatusCode enum to its numeric value, for example OK becomes 200, for
            // the ApiResponse below.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // The property getter runs here and again on the next line, so a multicast factory
            // throws InvalidOperationException at this point, after the response is already
            // received.
            if (ExceptionFactory != null)
            {
                // The factory receives the operation name and the raw response. Returning null
                // means the response is accepted and processing continues.
                Exception exception = ExceptionFactory("MarketCalculatePrice", localVarResponse);
                // This check comes before deserialization, so a response the factory rejects is
                // never parsed into a result.
                if (exception != null) throw exception;
            }

            // Combines the numeric status, the response headers flattened into a string map and
            // the body deserialized as the price result. ToDictionary throws if the same header
            // name appears twice.
            return new ApiResponse<TalvoTorWebModelsMarketCalculatePriceResult>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMarketCalculatePriceResult>(localVarResponse));

        }

        /// <summary>
        /// Returns just the purchase result of the completion call; the status code and headers are
        /// discarded.
        /// </summary>
        public async Task<TalvoTorWebModelsMarketMarketPurchaseResult> MarketCompleteAsync(Guid operationId)
        {
             return (await MarketCompleteAsyncWithHttpInfo(operationId)).Data;

        }

        /// <summary>
        /// Market designer completes purchase operation 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="operationId">Operation id</param>
        /// <returns>ApiResponse of TalvoTorWebModelsMarketMarketPurchaseResult</returns>
        public async Task<ApiResponse<TalvoTorWebModelsMarketMarketPurchaseResult>> MarketCompleteAsyncWithHttpInfo(Guid operationId)
        {
            // {operationId} is filled from the Guid added under the "operationId" key below.
            var resourcePath = "/market/{operationId}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            // A fresh copy per call, as in every operation, so this request's Accept and
            // Authorization entries stay local.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Stays null for this operation: it is sent as PUT with only the operation id in the
            // path and no body.
            Object localVarPostBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new string[] {
 
            };
            // With an empty candidate list, the client's own handling of no candidates decides the
            // Content-Type passed to CallApiAsync.
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                    "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"                };
            // The same six response formats as the other operations are offered here.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            pathParams.Add("format", "json");
            // The Guid is converted to text by the client, so its string form must match what the
            // server expects in the {operationId} segment.
            pathParams.Add("operationId", Configuration.ApiClient.ParameterToString(operationId)); // path parameter

            // authentication (apiKey) required
            string localVarApiKeyValue = Configuration.GetApiKeyWithPrefix("Token");

            // The credential steps are identical across all operations: first an optional Token
            // header, then an optional Bearer header that replaces it.
            if (!String.IsNullOrEmpty(localVarApiKeyValue))
            {
                headerParams["Authorization"] = "Token " + localVarApiKeyValue;
            }

            if (!String.IsNullOrEmpty(Configuration.AccessToken)) {
                // Set last, so an access token always takes precedence over the API key for this
                // request.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.PUT, queryParams, localVarPostBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Captured before the factory runs, so the code is available even when the response is
            // wrapped rather than rejected.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name passed to the factory is "MarketComplete", letting one
                // factory tell operations apart.
                Exception exception = ExceptionFactory("MarketComplete", localVarResponse);
                if (exception != null) throw exception;
            }

            // The body is read as the purchase result type; status and headers are kept for
            // callers of the WithHttpInfo form.
            return new ApiResponse<TalvoTorWebModelsMarketMarketPurchaseResult>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMarketMarketPurchaseResult>(localVarResponse));

        }

        /// <summary>
        /// Takes no arguments; only the list of section models from the response body is returned.
        /// </summary>
        public async Task<List<TalvoTorWebModelsMarketSectionModel>> MarketGetCategoriesAsync()
        {
             return (await MarketGetCategoriesAsyncWithHttpInfo()).Data;

        }

        /// <summary>
        /// Gets market categories part of market tree (local sections) 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>

        /// <returns>ApiResponse of List<TalvoTorWebModelsMarketSectionModel></returns>
        public async Task<ApiResponse<List<TalvoTorWebModelsMarketSectionModel>>> MarketGetCategoriesAsyncWithHttpInfo()
        {
            // A fixed path with no placeholders, so only the "format" path entry is added below.
            var resourcePath = "/market/categories";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET request; the body stays null throughout.
            Object localVarPostBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new string[] {
 
            };
            // No body formats are listed because nothing is sent in the body.
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                    "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"                };
            // The response may arrive in any of the six listed formats, depending on what the
            // client selects and the server honours.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            pathParams.Add("format", "json");

            // authentication (apiKey) required
            string localVarApiKeyValue = Configuration.GetApiKeyWithPrefix("Token");

            // With neither a key nor an access token configured, this request carries no
            // Authorization header at all.
            if (!String.IsNullOrEmpty(localVarApiKeyValue))
            {
                headerParams["Authorization"] = "Token " + localVarApiKeyValue;
            }

            if (!String.IsNullOrEmpty(Configuration.AccessToken)) {
                // Overwrites a Token value set just above, so only one Authorization value is ever
                // sent.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, localVarPostBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Numeric status taken from the enum, for example NotFound becomes 404.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Name "MarketGetCategories" identifies this call to the factory.
                Exception exception = ExceptionFactory("MarketGetCategories", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the body as a list of section models. What an empty or missing body
            // yields depends on the client's Deserialize.
            return new ApiResponse<List<TalvoTorWebModelsMarketSectionModel>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsMarketSectionModel>>(localVarResponse));

        }

        /// <summary>
        /// Returns only the list of currency models from the response.
        /// </summary>
        public async Task<List<TalvoTorWebModelsMarketCurrency>> MarketGetCurrenciesAsync()
        {
             return (await MarketGetCurrenciesAsyncWithHttpInfo()).Data;

        }

        /// <summary>
        /// Market gets list of supported payment currencies Gets crypto (BTC, ETH, BSC and then tokens) and traditional (USD, EUR, RUB, etc) currencies available for market purchases. 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>

        /// <returns>ApiResponse of List<TalvoTorWebModelsMarketCurrency></returns>
        public async Task<ApiResponse<List<TalvoTorWebModelsMarketCurrency>>> MarketGetCurrenciesAsyncWithHttpInfo()
        {
            // Fixed path with no placeholders and no query values; the request depends only on
            // configuration.
            var resourcePath = "/market/currencies";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            // Copied for this call so the headers added below do not change
            // Configuration.DefaultHeader.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object localVarPostBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new string[] {
 
            };
            // Empty candidate list, as for every body-less operation in this class.
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                    "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"                };
            // The Accept selection is repeated per call rather than cached, so a client setting
            // changed between calls takes effect at the next request.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            pathParams.Add("format", "json");

            // authentication (apiKey) required
            string localVarApiKeyValue = Configuration.GetApiKeyWithPrefix("Token");

            // Empty and null keys are treated alike by String.IsNullOrEmpty, so neither adds a
            // header.
            if (!String.IsNullOrEmpty(localVarApiKeyValue))
            {
                headerParams["Authorization"] = "Token " + localVarApiKeyValue;
            }

            if (!String.IsNullOrEmpty(Configuration.AccessToken)) {
                // An access token, when set, is the credential actually sent.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, localVarPostBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Taken before the factory check so it can be returned alongside the result.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Name "MarketGetCurrencies" identifies this call to the factory.
                Exception exception = ExceptionFactory("MarketGetCurrencies", localVarResponse);
                if (exception != null) throw exception;
            }

            // The body is deserialized as a list of currency models.
            return new ApiResponse<List<TalvoTorWebModelsMarketCurrency>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsMarketCurrency>>(localVarResponse));

        }

        /// <summary>
        /// The optional currency defaults to null, which leaves the query string out entirely.
        /// </summary>
        public async Task<TalvoTorWebModelsMarketDiscountModel> MarketGetDiscountAsync(int id, string currency = null)
        {
             return (await MarketGetDiscountAsyncWithHttpInfo(id, currency)).Data;

        }

        /// <summary>
        /// Market gets discounted purchase price of good, converted to target currency 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Id of market good</param>
        /// <param name="currency">Optional currency code used to convert purchase price</param>
        /// <returns>ApiResponse of TalvoTorWebModelsMarketDiscountModel</returns>
        public async Task<ApiResponse<TalvoTorWebModelsMarketDiscountModel>> MarketGetDiscountAsyncWithHttpInfo(int id, string currency = null)
        {
            // {id} here is the good id; the discount is requested for one good at a time.
            var resourcePath = "/market/goods/{id}/discount";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET request with no body.
            Object localVarPostBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new string[] {
 
            };
            // Empty candidate list because no body is sent.
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                    "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"                };
            // Accept is chosen from the same six formats as every other call.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            pathParams.Add("format", "json");
            // Stored under "id" to fill the {id} placeholder of the discount path.
            pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Only null is skipped. An empty string still adds a "currency" query entry with an
            // empty value, which differs from leaving the argument out.
            if (currency != null) queryParams.Add("currency", Configuration.ApiClient.ParameterToString(currency)); // query parameter

            // authentication (apiKey) required
            string localVarApiKeyValue = Configuration.GetApiKeyWithPrefix("Token");

            // The key step is the same as elsewhere; the access token step below may replace its
            // result.
            if (!String.IsNullOrEmpty(localVarApiKeyValue))
            {
                headerParams["Authorization"] = "Token " + localVarApiKeyValue;
            }

            if (!String.IsNullOrEmpty(Configuration.AccessToken)) {
                // Bearer value replaces any Token value set above.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, localVarPostBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Numeric code of the response, for example 200 for OK.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Name "MarketGetDiscount" identifies this call to the factory.
                Exception exception = ExceptionFactory("MarketGetDiscount", localVarResponse);
                if (exception != null) throw exception;
            }

            // Body is deserialized as the discount model.
            return new ApiResponse<TalvoTorWebModelsMarketDiscountModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMarketDiscountModel>(localVarResponse));

        }

        /// <summary>
        /// page and pageSize are required integers; goodId is optional and narrows the feedback
        /// when given.
        /// </summary>
        public async Task<TalvoTorWebModelsMarketFeedbackPageModel> MarketGetFeedbackAsync(int id, int page, int pageSize, int? goodId = null)
        {
             return (await MarketGetFeedbackAsyncWithHttpInfo(id, page, pageSize, goodId)).Data;

        }

        /// <summary>
        /// Market gets seller&#39;s feedback page with paging 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Id of market user</param>
        /// <param name="page">Page number</param>
        /// <param name="pageSize">Number of items per page</param>
        /// <param name="goodId">Optional id of market good – filtering by it</param>
        /// <returns>ApiResponse of TalvoTorWebModelsMarketFeedbackPageModel</returns>
        public async Task<ApiResponse<TalvoTorWebModelsMarketFeedbackPageModel>> MarketGetFeedbackAsyncWithHttpInfo(int id, int page, int pageSize, int? goodId = null)
        {
            // Three placeholders: {id}, {page} and {pageSize}, each filled from a path entry of
            // the same name below.
            var resourcePath = "/market/sellers/{id}/feedback/{page}/{pageSize}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET request; nothing is sent in the body.
            Object localVarPostBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new string[] {
 
            };
            // Empty candidate list for a body-less request.
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                    "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"                };
            // Same six accepted response formats as the rest of the class.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            pathParams.Add("format", "json");
            // Seller id for the {id} segment.
            pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The page number is sent as given; the client applies no range check, so zero or
            // negative values reach the server unchanged.
            pathParams.Add("page", Configuration.ApiClient.ParameterToString(page)); // path parameter
            // Page size goes into the path as well. For id 7, page 2 and pageSize 20, the three
            // entries hold the converted forms of 7, 2 and 20.
            pathParams.Add("pageSize", Configuration.ApiClient.ParameterToString(pageSize)); // path parameter
            // A null goodId omits the filter; any value, including 0, is sent as a "goodId" query
            // entry.
            if (goodId != null) queryParams.Add("goodId", Configuration.ApiClient.ParameterToString(goodId)); // query parameter

            // authentication (apiKey) required
            string localVarApiKeyValue = Configuration.GetApiKeyWithPrefix("Token");

            // Adds the Token authorization only when a non-empty key is configured.
            if (!String.IsNullOrEmpty(localVarApiKeyValue))
            {
                headerParams["Authorization"] = "Token " + localVarApiKeyValue;
            }

            if (!String.IsNullOrEmpty(Configuration.AccessToken)) {
                // An access token overrides the key-based header.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, localVarPostBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Numeric status, for example 200 for OK.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Name "MarketGetFeedback" identifies this call to the factory.
                Exception exception = ExceptionFactory("MarketGetFeedback", localVarResponse);
                if (exception != null) throw exception;
            }

            // Body is deserialized as a feedback page model.
            return new ApiResponse<TalvoTorWebModelsMarketFeedbackPageModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMarketFeedbackPageModel>(localVarResponse));

        }

        /// <summary>
        /// Currency is optional; leaving it null sends no conversion request.
        /// </summary>
        public async Task<TalvoTorWebModelsMarketGoodModel> MarketGetGoodAsync(int id, string currency = null)
        {
             return (await MarketGetGoodAsyncWithHttpInfo(id, currency)).Data;

        }

        /// <summary>
        /// Market designer gets market good information 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Market good id</param>
        /// <param name="currency">Optional currency conversion</param>
        /// <returns>ApiResponse of TalvoTorWebModelsMarketGoodModel</returns>
        public async Task<ApiResponse<TalvoTorWebModelsMarketGoodModel>> MarketGetGoodAsyncWithHttpInfo(int id, string currency = null)
        {
            // {id} is the market good id, filled from the "id" entry below.
            var resourcePath = "/market/goods/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET request with a null body.
            Object localVarPostBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new string[] {
 
            };
            // No body formats to choose from because nothing is sent.
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                    "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"                };
            // Accept is chosen from the six shared response formats.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            pathParams.Add("format", "json");
            // The good id is stored under "id" to match the path placeholder.
            pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // As in the discount call, only null is skipped, so an empty string still produces an
            // empty "currency" query entry.
            if (currency != null) queryParams.Add("currency", Configuration.ApiClient.ParameterToString(currency)); // query parameter

            // authentication (apiKey) required
            string localVarApiKeyValue = Configuration.GetApiKeyWithPrefix("Token");

            // The Token header is set only for a non-empty key.
            if (!String.IsNullOrEmpty(localVarApiKeyValue))
            {
                headerParams["Authorization"] = "Token " + localVarApiKeyValue;
            }

            if (!String.IsNullOrEmpty(Configuration.AccessToken)) {
                // The access token replaces the Token value when both are present.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, localVarPostBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Numeric status kept for the returned ApiResponse.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Name "MarketGetGood" identifies this call to the factory.
                Exception exception = ExceptionFactory("MarketGetGood", localVarResponse);
                if (exception != null) throw exception;
            }

            // Body is deserialized as the good model.
            return new ApiResponse<TalvoTorWebModelsMarketGoodModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMarketGoodModel>(localVarResponse));

        }

        /// <summary>
        /// Both arguments are required integers and both go into the path, not the query string.
        /// </summary>
        public async Task<List<TalvoTorWebModelsMarketPurchaseHistoryItemModel>> MarketGetHistoryAsync(int id, int count)
        {
             return (await MarketGetHistoryAsyncWithHttpInfo(id, count)).Data;

        }

        /// <summary>
        /// Market gets seller last good transactions 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Market seller user id</param>
        /// <param name="count">Number of items to get</param>
        /// <returns>ApiResponse of List<TalvoTorWebModelsMarketPurchaseHistoryItemModel></returns>
        public async Task<ApiResponse<List<TalvoTorWebModelsMarketPurchaseHistoryItemModel>>> MarketGetHistoryAsyncWithHttpInfo(int id, int count)
        {
            // {id} and {count} are filled from the entries of the same names below.
            var resourcePath = "/market/history/{id}/{count}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET request; no body.
            Object localVarPostBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new string[] {
 
            };
            // Empty candidate list for a body-less request.
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                    "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"                };
            // Same six accepted response formats.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            pathParams.Add("format", "json");
            // Seller id for the {id} segment.
            pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // The count is sent as given, with no local limit. For id 3 and count 10, the path
            // entries hold the converted forms of 3 and 10.
            pathParams.Add("count", Configuration.ApiClient.ParameterToString(count)); // path parameter

            // authentication (apiKey) required
            string localVarApiKeyValue = Configuration.GetApiKeyWithPrefix("Token");

            // Token header only when a non-empty key exists.
            if (!String.IsNullOrEmpty(localVarApiKeyValue))
            {
                headerParams["Authorization"] = "Token " + localVarApiKeyValue;
            }

            if (!String.IsNullOrEmpty(Configuration.AccessToken)) {
                // Bearer header replaces the Token header when an access token is set.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, localVarPostBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Numeric status for the ApiResponse.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Name "MarketGetHistory" identifies this call to the factory.
                Exception exception = ExceptionFactory("MarketGetHistory", localVarResponse);
                if (exception != null) throw exception;
            }

            // Body is deserialized as a list of purchase history items.
            return new ApiResponse<List<TalvoTorWebModelsMarketPurchaseHistoryItemModel>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsMarketPurchaseHistoryItemModel>>(localVarResponse));

        }

        /// <summary>
        /// Returns only the purchase details from the response.
        /// </summary>
        public async Task<TalvoTorWebModelsMarketPurchaseDetailsModel> MarketGetPurchaseAsync(int id)
        {
             return (await MarketGetPurchaseAsyncWithHttpInfo(id)).Data;

        }

        /// <summary>
        /// Market gets completed purchase information 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Id of purchase</param>
        /// <returns>ApiResponse of TalvoTorWebModelsMarketPurchaseDetailsModel</returns>
        public async Task<ApiResponse<TalvoTorWebModelsMarketPurchaseDetailsModel>> MarketGetPurchaseAsyncWithHttpInfo(int id)
        {
            // Same path as the purchase initiation below. The HTTP method tells them apart: GET
            // here reads a purchase by its id, while POST there starts one for a good id.
            var resourcePath = "/market/purchase/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET request, so the body stays null.
            Object localVarPostBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new string[] {
 
            };
            // No body, so no body formats are offered.
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                    "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"                };
            // Same six accepted response formats.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            pathParams.Add("format", "json");
            // Here "id" carries the purchase id, not a good id, even though the key name is the
            // same.
            pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter

            // authentication (apiKey) required
            string localVarApiKeyValue = Configuration.GetApiKeyWithPrefix("Token");

            // Token header only when a non-empty key is configured.
            if (!String.IsNullOrEmpty(localVarApiKeyValue))
            {
                headerParams["Authorization"] = "Token " + localVarApiKeyValue;
            }

            if (!String.IsNullOrEmpty(Configuration.AccessToken)) {
                // Bearer header wins over the Token header.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, localVarPostBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Numeric status for the ApiResponse.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Name "MarketGetPurchase" identifies this call to the factory.
                Exception exception = ExceptionFactory("MarketGetPurchase", localVarResponse);
                if (exception != null) throw exception;
            }

            // Body is deserialized as the purchase details model.
            return new ApiResponse<TalvoTorWebModelsMarketPurchaseDetailsModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMarketPurchaseDetailsModel>(localVarResponse));

        }

        /// <summary>
        /// id, page and pageSize are required; currency and sorting are optional and become query
        /// entries only when non-null.
        /// </summary>
        public async Task<TalvoTorWebModelsMarketSectionContentModel> MarketGetSectionAsync(int id, int page, int pageSize, string currency = null, int? sorting = null)
        {
             return (await MarketGetSectionAsyncWithHttpInfo(id, page, pageSize, currency, sorting)).Data;

        }

        /// <summary>
        /// Gets market nodes and goods with paging 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Id of market tree node</param>
        /// <param name="page">Page number</param>
        /// <param name="pageSize">Page size</param>
        /// <param name="currency">Optional currency guid or name e.g BTC,USD,0}</param>
        /// <param name="sorting">Optional -1 is alphabet, 1 is number of sales, -4 is price, Default is by parameter index in tree node</param>
        /// <returns>ApiResponse of TalvoTorWebModelsMarketSectionContentModel</returns>
        public async Task<ApiResponse<TalvoTorWebModelsMarketSectionContentModel>> MarketGetSectionAsyncWithHttpInfo(int id, int page, int pageSize, string currency = null, int? sorting = null)
        {
            // Three placeholders, {id}, {page} and {pageSize}, filled from the path entries added
            // below.
            var resourcePath = "/market/section/{id}/{page}/{pageSize}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET request with no body.
            Object localVarPostBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new string[] {
 
            };
            // No body formats because nothing is sent.
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                    "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"                };
            // Same six accepted response formats.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            pathParams.Add("format", "json");
            // Tree node id for the {id} segment.
            pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Page number goes into the path unchanged.
            pathParams.Add("page", Configuration.ApiClient.ParameterToString(page)); // path parameter
            // Page size goes into the path unchanged; no local bounds are applied.
            pathParams.Add("pageSize", Configuration.ApiClient.ParameterToString(pageSize)); // path parameter
            // A null currency adds nothing; an empty string still adds an empty "currency" entry.
            if (currency != null) queryParams.Add("currency", Configuration.ApiClient.ParameterToString(currency)); // query parameter
            // The nullable sorting value is sent only when present. Passing 0 still sends
            // "sorting", which differs from passing null.
            if (sorting != null) queryParams.Add("sorting", Configuration.ApiClient.ParameterToString(sorting)); // query parameter

            // authentication (apiKey) required
            string localVarApiKeyValue = Configuration.GetApiKeyWithPrefix("Token");

            // Token header only for a non-empty key.
            if (!String.IsNullOrEmpty(localVarApiKeyValue))
            {
                headerParams["Authorization"] = "Token " + localVarApiKeyValue;
            }

            if (!String.IsNullOrEmpty(Configuration.AccessToken)) {
                // An access token replaces the key-based header.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, localVarPostBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Numeric status for the ApiResponse.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Name "MarketGetSection" identifies this call to the factory.
                Exception exception = ExceptionFactory("MarketGetSection", localVarResponse);
                if (exception != null) throw exception;
            }

            // Body is deserialized as the section content model.
            return new ApiResponse<TalvoTorWebModelsMarketSectionContentModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMarketSectionContentModel>(localVarResponse));

        }

        /// <summary>
        /// Returns only the seller model from the response.
        /// </summary>
        public async Task<TalvoTorWebModelsMarketSellerModel> MarketGetSellerAsync(int id)
        {
             return (await MarketGetSellerAsyncWithHttpInfo(id)).Data;

        }

        /// <summary>
        /// Market gets user seller information 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Id of market user</param>
        /// <returns>ApiResponse of TalvoTorWebModelsMarketSellerModel</returns>
        public async Task<ApiResponse<TalvoTorWebModelsMarketSellerModel>> MarketGetSellerAsyncWithHttpInfo(int id)
        {
            // {id} is the market user id, filled from the "id" entry below; the feedback path
            // starts with the same prefix.
            var resourcePath = "/market/sellers/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET request; no body.
            Object localVarPostBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new string[] {
 
            };
            // Empty candidate list for a body-less request.
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                    "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"                };
            // Same six accepted response formats.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            pathParams.Add("format", "json");
            // User id stored under "id" for the path placeholder.
            pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter

            // authentication (apiKey) required
            string localVarApiKeyValue = Configuration.GetApiKeyWithPrefix("Token");

            // Token header only for a non-empty key.
            if (!String.IsNullOrEmpty(localVarApiKeyValue))
            {
                headerParams["Authorization"] = "Token " + localVarApiKeyValue;
            }

            if (!String.IsNullOrEmpty(Configuration.AccessToken)) {
                // Bearer header takes precedence.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, localVarPostBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Numeric status for the ApiResponse.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Name "MarketGetSeller" identifies this call to the factory.
                Exception exception = ExceptionFactory("MarketGetSeller", localVarResponse);
                if (exception != null) throw exception;
            }

            // Body is deserialized as the seller model.
            return new ApiResponse<TalvoTorWebModelsMarketSellerModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMarketSellerModel>(localVarResponse));

        }

        /// <summary>
        /// Takes no arguments and returns only the list of top sections.
        /// </summary>
        public async Task<List<TalvoTorWebModelsMarketTopSectionModel>> MarketGetTopSectionsAsync()
        {
             return (await MarketGetTopSectionsAsyncWithHttpInfo()).Data;

        }

        /// <summary>
        /// Gets upper market tree sections 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>

        /// <returns>ApiResponse of List<TalvoTorWebModelsMarketTopSectionModel></returns>
        public async Task<ApiResponse<List<TalvoTorWebModelsMarketTopSectionModel>>> MarketGetTopSectionsAsyncWithHttpInfo()
        {
            // Fixed path with no placeholders or query values.
            var resourcePath = "/market/sections/top";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET request with a null body.
            Object localVarPostBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new string[] {
 
            };
            // No body formats to choose from.
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                    "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"                };
            // Same six accepted response formats.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            pathParams.Add("format", "json");

            // authentication (apiKey) required
            string localVarApiKeyValue = Configuration.GetApiKeyWithPrefix("Token");

            // Token header only when a non-empty key is configured.
            if (!String.IsNullOrEmpty(localVarApiKeyValue))
            {
                headerParams["Authorization"] = "Token " + localVarApiKeyValue;
            }

            if (!String.IsNullOrEmpty(Configuration.AccessToken)) {
                // An access token replaces the Token header.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, localVarPostBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Numeric status for the ApiResponse.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Name "MarketGetTopSections" identifies this call to the factory.
                Exception exception = ExceptionFactory("MarketGetTopSections", localVarResponse);
                if (exception != null) throw exception;
            }

            // Body is deserialized as a list of top section models.
            return new ApiResponse<List<TalvoTorWebModelsMarketTopSectionModel>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsMarketTopSectionModel>>(localVarResponse));

        }

        /// <summary>
        /// model is required and checked in the WithHttpInfo form; systemId is optional and passed
        /// through unchanged.
        /// </summary>
        public async Task<TalvoTorWebModelsMarketInitiateResult> MarketPuchaseInitiateAsync(int id, TalvoTorWebModelsMarketPurchaseModel model, int? systemId = null)
        {
             return (await MarketPuchaseInitiateAsyncWithHttpInfo(id, model, systemId)).Data;

        }

        /// <summary>
        /// Market initiates good purchase 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Market good id</param>
        /// <param name="model">Purchase information</param>
        /// <param name="systemId">Optional system id for web3 based payment (eth, bsc, etc) control</param>
        /// <returns>ApiResponse of TalvoTorWebModelsMarketInitiateResult</returns>
        public async Task<ApiResponse<TalvoTorWebModelsMarketInitiateResult>> MarketPuchaseInitiateAsyncWithHttpInfo(int id, TalvoTorWebModelsMarketPurchaseModel model, int? systemId = null)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling MarketApi->MarketPuchaseInitiate");

            // Shares its path with the purchase lookup; this call uses POST and treats {id} as the
            // good being bought.
            var resourcePath = "/market/purchase/{id}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // Filled from the serialized model below; this is one of the two body-carrying calls
            // in the class.
            Object localVarPostBody = null;

            // Same seven body format candidates as the price calculation.
            var localVarHttpContentTypes = new string[] {
 "application/json", "text/json", "application/xml", "text/xml", "application/x-www-form-urlencoded", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"            };
            // The selected type is passed to CallApiAsync alongside the serialized body.
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                    "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"                };
            // Same six accepted response formats.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            pathParams.Add("format", "json");
            // Good id for the {id} segment.
            pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // A null systemId omits the query entry; any value, including 0, is sent.
            if (systemId != null) queryParams.Add("systemId", Configuration.ApiClient.ParameterToString(systemId)); // query parameter
            // The null check at the top already guarantees a model, so the serialized form is what
            // gets sent.
            if (model != null && model.GetType() != typeof(byte[]))
            {
                // Serialization runs before credentials and the network call, so a failure here
                // sends nothing.
                localVarPostBody = Configuration.ApiClient.Serialize(model); // http body (model) parameter
            }
            else
            {
                localVarPostBody = model; // byte array
            }

            // authentication (apiKey) required
            string localVarApiKeyValue = Configuration.GetApiKeyWithPrefix("Token");

            // Token header only for a non-empty key.
            if (!String.IsNullOrEmpty(localVarApiKeyValue))
            {
                headerParams["Authorization"] = "Token " + localVarApiKeyValue;
            }

            if (!String.IsNullOrEmpty(Configuration.AccessToken)) {
                // Bearer header replaces any Token value.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.POST, queryParams, localVarPostBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Numeric status for the ApiResponse.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed is "MarketPuchaseInitiate", spelled as in the method name, so a
                // factory that matches on names must use this exact text.
                Exception exception = ExceptionFactory("MarketPuchaseInitiate", localVarResponse);
                if (exception != null) throw exception;
            }

            // Body is deserialized as the initiation result.
            return new ApiResponse<TalvoTorWebModelsMarketInitiateResult>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMarketInitiateResult>(localVarResponse));

        }

        /// <summary>
        /// query is required and checked in the WithHttpInfo form; page and pageSize always go into
        /// the path.
        /// </summary>
        public async Task<TalvoTorWebModelsMarketSearchResultModel> MarketSearchAsync(string query, int page, int pageSize)
        {
             return (await MarketSearchAsyncWithHttpInfo(query, page, pageSize)).Data;

        }

        /// <summary>
        /// Market search nodes and goods with paging 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="query">Search query (splited by spaces)</param>
        /// <param name="page">Page number</param>
        /// <param name="pageSize">Page size</param>
        /// <returns>ApiResponse of TalvoTorWebModelsMarketSearchResultModel</returns>
        public async Task<ApiResponse<TalvoTorWebModelsMarketSearchResultModel>> MarketSearchAsyncWithHttpInfo(string query, int page, int pageSize)
        {
            // verify the required parameter 'query' is set
            if (query == null)
                throw new ApiException(400, "Missing required parameter 'query' when calling MarketApi->MarketSearch");

            // {page} and {pageSize} are path segments, while the search text travels as a query
            // entry.
            var resourcePath = "/market/search/{page}/{pageSize}";
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            // GET request; no body.
            Object localVarPostBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new string[] {
 
            };
            // No body formats because nothing is sent.
            string localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            var localVarHttpHeaderAccepts = new string[] {
                    "application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"                };
            // Same six accepted response formats.
            string localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            pathParams.Add("format", "json");
            // Page number goes into the path unchanged.
            pathParams.Add("page", Configuration.ApiClient.ParameterToString(page)); // path parameter
            // Page size goes into the path unchanged. For page 1 and pageSize 25, the entries hold
            // the converted forms of 1 and 25.
            pathParams.Add("pageSize", Configuration.ApiClient.ParameterToString(pageSize)); // path parameter
            // The search text is passed to the client as a single query value; an empty string is
            // still sent because only null was rejected above.
            if (query != null) queryParams.Add("query", Configuration.ApiClient.ParameterToString(query)); // query parameter

            // authentication (apiKey) required
            string localVarApiKeyValue = Configuration.GetApiKeyWithPrefix("Token");

            // Token header only for a non-empty key.
            if (!String.IsNullOrEmpty(localVarApiKeyValue))
            {
                headerParams["Authorization"] = "Token " + localVarApiKeyValue;
            }

            if (!String.IsNullOrEmpty(Configuration.AccessToken)) {
                // An access token replaces the Token header.
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(resourcePath,
                Method.GET, queryParams, localVarPostBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Numeric status for the ApiResponse.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // Name "MarketSearch" identifies this call to the factory.
                Exception exception = ExceptionFactory("MarketSearch", localVarResponse);
                if (exception != null) throw exception;
            }

            // Body is deserialized as the search result model.
            return new ApiResponse<TalvoTorWebModelsMarketSearchResultModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsMarketSearchResultModel>(localVarResponse));

        }

    }
}
