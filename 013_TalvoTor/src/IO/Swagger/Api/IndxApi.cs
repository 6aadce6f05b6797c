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
    public class IndxApi : IIndxApi, IApiAccessor
    {
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Initializes a new instance of the <see cref="IndxApi"/> class
        /// using basePath parameter
        /// </summary>
        /// <param name="basePath">The base path</param>
        public IndxApi(String basePath)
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
        /// Initializes a new instance of the <see cref="IndxApi"/> class
        /// using Configuration object
        /// </summary>
        /// <param name="configuration">An instance of Configuration</param>
        public IndxApi(Configuration configuration = null)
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
        /// Takes an int id and a model. IndxGetOffersAsync, IndxGetTradesAsync,
        /// IndxGetTransactionsAsync and IndxTopupInitiateAsync are also keyed by an int id.
        /// </summary>
        public async Task<TalvoTorWebModelsCreateResult> IndxCreateOfferAsync (int id, TalvoTorWebModelsIndxCreateOfferModel model)
        {
            ApiResponse<TalvoTorWebModelsCreateResult> response = await IndxCreateOfferAsyncWithHttpInfo(id, model);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsCreateResult>> IndxCreateOfferAsyncWithHttpInfo (int id, TalvoTorWebModelsIndxCreateOfferModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling IndxApi->IndxCreateOffer");

            var path = "/indx/createOffer/{id}";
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
                RestSharp.Portable.Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("IndxCreateOffer", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsCreateResult>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCreateResult>(response));
        }

        public async Task IndxDeleteAsync (int id)
        {
             await IndxDeleteAsyncWithHttpInfo(id);

        }


        public async Task<ApiResponse<object>> IndxDeleteAsyncWithHttpInfo (int id)
        {

            var path = "/indx/{id}";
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
                Exception exception = ExceptionFactory("IndxDelete", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Takes no arguments, like IndxGetMyOffersAsync, IndxGetRegistrationStateAsync and
        /// IndxGetToolsAsync.
        /// </summary>
        public async Task<TalvoTorWebModelsIndxBalanceModel> IndxGetBalanceAsync ()
        {
            ApiResponse<TalvoTorWebModelsIndxBalanceModel> response = await IndxGetBalanceAsyncWithHttpInfo();
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsIndxBalanceModel>> IndxGetBalanceAsyncWithHttpInfo ()
        {

            var path = "/indx/balance";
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
                Exception exception = ExceptionFactory("IndxGetBalance", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsIndxBalanceModel>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsIndxBalanceModel>(response));
        }

        public async Task<List<TalvoTorWebModelsIndxMyOfferModel>> IndxGetMyOffersAsync ()
        {
            ApiResponse<List<TalvoTorWebModelsIndxMyOfferModel>> response = await IndxGetMyOffersAsyncWithHttpInfo();
            return response.Data;
        }


        public async Task<ApiResponse<List<TalvoTorWebModelsIndxMyOfferModel>>> IndxGetMyOffersAsyncWithHttpInfo ()
        {

            var path = "/indx/myOffers";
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
                Exception exception = ExceptionFactory("IndxGetMyOffers", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsIndxMyOfferModel>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsIndxMyOfferModel>>(response));
        }

        public async Task<List<TalvoTorWebModelsIndxOfferModel>> IndxGetOffersAsync (int id)
        {
            ApiResponse<List<TalvoTorWebModelsIndxOfferModel>> response = await IndxGetOffersAsyncWithHttpInfo(id);
            return response.Data;
        }


        public async Task<ApiResponse<List<TalvoTorWebModelsIndxOfferModel>>> IndxGetOffersAsyncWithHttpInfo (int id)
        {

            var path = "/indx/offers/{id}";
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
                Exception exception = ExceptionFactory("IndxGetOffers", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsIndxOfferModel>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsIndxOfferModel>>(response));
        }

        public async Task<TalvoTorWebModelsIndxRegistrationStateModel> IndxGetRegistrationStateAsync ()
        {
            ApiResponse<TalvoTorWebModelsIndxRegistrationStateModel> response = await IndxGetRegistrationStateAsyncWithHttpInfo();
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsIndxRegistrationStateModel>> IndxGetRegistrationStateAsyncWithHttpInfo ()
        {

            var path = "/indx/registrationState";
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
                Exception exception = ExceptionFactory("IndxGetRegistrationState", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsIndxRegistrationStateModel>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsIndxRegistrationStateModel>(response));
        }

        public async Task<List<TalvoTorWebModelsIndxToolModel>> IndxGetToolsAsync ()
        {
            ApiResponse<List<TalvoTorWebModelsIndxToolModel>> response = await IndxGetToolsAsyncWithHttpInfo();
            return response.Data;
        }


        public async Task<ApiResponse<List<TalvoTorWebModelsIndxToolModel>>> IndxGetToolsAsyncWithHttpInfo ()
        {

            var path = "/indx/tools";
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
                Exception exception = ExceptionFactory("IndxGetTools", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsIndxToolModel>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsIndxToolModel>>(response));
        }

        /// <summary>
        /// from and to are strings, so range formatting is left to the caller, as in
        /// IndxGetTransactionsAsync.
        /// </summary>
        public async Task<List<TalvoTorWebModelsIndxTradeModel>> IndxGetTradesAsync (int id, string from, string to)
        {
            ApiResponse<List<TalvoTorWebModelsIndxTradeModel>> response = await IndxGetTradesAsyncWithHttpInfo(id, from, to);
            return response.Data;
        }


        public async Task<ApiResponse<List<TalvoTorWebModelsIndxTradeModel>>> IndxGetTradesAsyncWithHttpInfo (int id, string from, string to)
        {
            // verify the required parameter 'from' is set
            if (from == null)
                throw new ApiException(400, "Missing required parameter 'from' when calling IndxApi->IndxGetTrades");
            // verify the required parameter 'to' is set
            if (to == null)
                throw new ApiException(400, "Missing required parameter 'to' when calling IndxApi->IndxGetTrades");

            var path = "/indx/trades/{id}/{from}/{to}";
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
                RestSharp.Portable.Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("IndxGetTrades", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsIndxTradeModel>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsIndxTradeModel>>(response));
        }

        public async Task<List<TalvoTorWebModelsIndxTransactionModel>> IndxGetTransactionsAsync (int id, string from, string to)
        {
            ApiResponse<List<TalvoTorWebModelsIndxTransactionModel>> response = await IndxGetTransactionsAsyncWithHttpInfo(id, from, to);
            return response.Data;
        }


        public async Task<ApiResponse<List<TalvoTorWebModelsIndxTransactionModel>>> IndxGetTransactionsAsyncWithHttpInfo (int id, string from, string to)
        {
            // verify the required parameter 'from' is set
            if (from == null)
                throw new ApiException(400, "Missing required parameter 'from' when calling IndxApi->IndxGetTransactions");
            // verify the required parameter 'to' is set
            if (to == null)
                throw new ApiException(400, "Missing required parameter 'to' when calling IndxApi->IndxGetTransactions");

            var path = "/indx/transactions/{id}/{from}/{to}";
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
                RestSharp.Portable.Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("IndxGetTransactions", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsIndxTransactionModel>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsIndxTransactionModel>>(response));
        }

        /// <summary>
        /// Returns no body. The registration state is read separately through
        /// IndxGetRegistrationStateAsync.
        /// </summary>
        public async Task IndxRegisterAsync ()
        {
             await IndxRegisterAsyncWithHttpInfo();

        }


        public async Task<ApiResponse<object>> IndxRegisterAsyncWithHttpInfo ()
        {

            var path = "/indx/register";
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
                Exception exception = ExceptionFactory("IndxRegister", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }

        /// <summary>
        /// Returns the same CreateResult type as IndxCreateOfferAsync, so both results can be
        /// handled alike.
        /// </summary>
        public async Task<TalvoTorWebModelsCreateResult> IndxTopupInitiateAsync (int id, TalvoTorWebModelsIndxTopupModel model)
        {
            ApiResponse<TalvoTorWebModelsCreateResult> response = await IndxTopupInitiateAsyncWithHttpInfo(id, model);
            return response.Data;
        }


        public async Task<ApiResponse<TalvoTorWebModelsCreateResult>> IndxTopupInitiateAsyncWithHttpInfo (int id, TalvoTorWebModelsIndxTopupModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling IndxApi->IndxTopupInitiate");

            var path = "/indx/topupInitiate/{id}";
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
                RestSharp.Portable.Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, httpContentType);

            int statusCode = (int)response.StatusCode;

            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("IndxTopupInitiate", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<TalvoTorWebModelsCreateResult>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCreateResult>(response));
        }
    }
}
