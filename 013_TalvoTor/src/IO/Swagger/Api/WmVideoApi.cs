/*
 * Async client for four video-call endpoints under /wmVideo. It accepts a call by id with PUT,
 * rejects one with DELETE, creates a room with POST and a serialized model body, and reads room
 * states with GET and an ids query parameter. Each short public method awaits its WithHttpInfo
 * twin and returns only Data, or nothing. Each twin fills path, query, header, form and file
 * dictionaries and asks the ApiClient for Content-Type and Accept. It then adds authorization,
 * sends through CallApiAsync and passes the response to ExceptionFactory before wrapping status,
 * headers and body in ApiResponse. All calls share one Configuration and its ApiClient, so default
 * headers, tokens and the base URL come from there.
 */
using IO.Swagger.Client;
using IO.Swagger.Model;
using RestSharp.Portable;
using FileParameter = RestSharp.Portable.FileParameter;
using System;
using System.Linq;
using System.Net;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public class WmVideoApi : IWmVideoApi, IApiAccessor
    {
        /// <summary>
        /// Starts as a delegate that returns null, so no response becomes an exception; both
        /// constructors replace it with Configuration.DefaultExceptionFactory.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        /// <summary>
        /// Builds its own Configuration around a new ApiClient bound to basePath, so this instance
        /// does not use Configuration.Default.
        /// </summary>
        public WmVideoApi(String basePath)
        {
            Configuration = new Configuration(new ApiClient(basePath));

            ExceptionFactory = Configuration.DefaultExceptionFactory;

            // The back reference is set only when the client has none, so an ApiClient already
            // linked to another Configuration keeps that link.
            if (Configuration.ApiClient.Configuration == null)
            {
                Configuration.ApiClient.Configuration = Configuration;
            }
        }

        /// <summary>
        /// A null argument falls back to Configuration.Default, so every instance built this way
        /// shares its tokens, default headers and client.
        /// </summary>
        public WmVideoApi(Configuration configuration = null)
        {
            if (configuration == null)
                Configuration = Configuration.Default;
            else
                Configuration = configuration;

            // Chosen after Configuration is settled, so the factory comes from whichever
            // configuration was picked.
            ExceptionFactory = Configuration.DefaultExceptionFactory;

            if (Configuration.ApiClient.Configuration == null)
            {
                Configuration.ApiClient.Configuration = Configuration;
            }
        }

        /// <summary>
        /// Read live from the RestClient, so it reports whatever base URL the ApiClient currently
        /// holds.
        /// </summary>
        public String GetBasePath()
        {
            return Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Replacing Configuration later does not refresh ExceptionFactory, which keeps the factory
        /// taken in the constructor.
        /// </summary>
        public Configuration Configuration { get; set; }

        public ExceptionFactory ExceptionFactory
        {
            get
            {
                // Each request invokes the factory once and throws its single result, so a
                // delegate combined with += is refused here. The InvalidOperationException comes
                // on the next request's read, not when it is assigned.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // Setting null turns the error check off, and failed responses are then returned as
            // ordinary ApiResponse values.
            set { _exceptionFactory = value; }
        }

        public async Task WmVideoAcceptCallAsync(string id)
        {
             // The ApiResponse is discarded; failures reach the caller only as exceptions thrown
             // by the WithHttpInfo call.
             await WmVideoAcceptCallAsyncWithHttpInfo(id);

        }

        /// <summary>
        /// Принять входящий вызов 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Идентификатор TalvoTor.Common.VideoRoomInfo</param>
        /// <returns></returns>
        public async Task<ApiResponse<Object>> WmVideoAcceptCallAsyncWithHttpInfo(string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling WmVideoApi->WmVideoAcceptCall");

            // The {id} placeholder is filled from _pathParams under the same key.
            var _path = "/wmVideo/{id}";
            var _pathParams = new Dictionary<String, String>();
            var _queryParams = new Dictionary<String, String>();
            // A copy of DefaultHeader, so the Accept and Authorization entries added below never
            // change the shared configuration.
            var _headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var _formParams = new Dictionary<String, String>();
            var _fileParams = new Dictionary<String, FileParameter>();
            Object _postBody = null;

            // to determine the Content-Type header
            String[] _httpContentTypes = new String[] {
            };
            // The list is empty because this PUT sends no body; the chosen value depends only on
            // SelectHeaderContentType.
            String _httpContentType = Configuration.ApiClient.SelectHeaderContentType(_httpContentTypes);

            // to determine the Accept header
            String[] _httpHeaderAccepts = new String[] {};
            String _httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(_httpHeaderAccepts);
            // Accept is added only when SelectHeaderAccept returns a value; with the empty list
            // here, that outcome is left to the ApiClient.
            if (_httpHeaderAccept != null)
                _headerParams.Add("Accept", _httpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            _pathParams.Add("format", "json");
            // ParameterToString turns the id into text for the {id} segment; the id is sent as
            // given, without a format check.
            if (id != null) _pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter

            // authentication (Token) required
            String _tokenApiKey = Configuration.GetApiKeyWithPrefix("Token");
            // A Token key is applied first. Indexer assignment rather than Add avoids a
            // duplicate-key exception when DefaultHeader already holds Authorization.
            if (!String.IsNullOrEmpty(_tokenApiKey))
            {
                _headerParams["Authorization"] = "Token " + _tokenApiKey;
            }

            // authentication (TokenBearer) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Runs after the Token branch and writes the same entry, so when both are
                // configured the Bearer token wins. With neither set, any Authorization value in
                // DefaultHeader stays.
                _headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse _response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(_path,
                RestSharp.Portable.Method.PUT, _queryParams, _postBody, _headerParams, _formParams, _fileParams, _pathParams,
                _httpContentType);
            // Each read of the property reruns the multicast check in its getter.
            if (ExceptionFactory != null)
            {
                // The factory gets the operation name and raw response. A null result lets the
                // method return normally, whatever the HTTP status.
                Exception exception = ExceptionFactory("WmVideoAcceptCall", _response);
                if (exception != null) throw exception;
            }

            // Data is null because this endpoint's body is not read. Header values are flattened
            // with ToString into one dictionary.
            return new ApiResponse<Object>((int) _response.StatusCode, _response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()), null);
            
        }
        /// <summary>
        /// Unwraps Data from the full response; status and headers are dropped.
        /// </summary>
        public async Task<TalvoTorWebModelsWmVideoCreateRoomResult> WmVideoCreateRoomAsync(TalvoTorWebModelsWmVideoCreateRoomModel model)
        {
             ApiResponse<TalvoTorWebModelsWmVideoCreateRoomResult> localVarResponse = await WmVideoCreateRoomAsyncWithHttpInfo(model);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Создание комнаты для видеозвонка 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="model">Модель создания комнаты видеозвонка</param>
        /// <returns>ApiResponse of TalvoTorWebModelsWmVideoCreateRoomResult</returns>
        public async Task<ApiResponse<TalvoTorWebModelsWmVideoCreateRoomResult>> WmVideoCreateRoomAsyncWithHttpInfo(TalvoTorWebModelsWmVideoCreateRoomModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling WmVideoApi->WmVideoCreateRoom");

            // A collection path with no placeholders; the room details travel in the body.
            var _path = "/wmVideo";
            var _pathParams = new Dictionary<String, String>();
            var _queryParams = new Dictionary<String, String>();
            var _headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var _formParams = new Dictionary<String, String>();
            var _fileParams = new Dictionary<String, FileParameter>();
            Object _postBody = null;

            // to determine the Content-Type header
            String[] _httpContentTypes = new String[] {
                "application/json", 
                "text/json", 
                "application/xml", 
                "text/xml", 
                "application/x-www-form-urlencoded",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The ApiClient picks one of these seven types to label the serialized body.
            String _httpContentType = Configuration.ApiClient.SelectHeaderContentType(_httpContentTypes);

            // to determine the Accept header
            String[] _httpHeaderAccepts = new String[] {
                "application/json", 
                "text/json", 
                "application/xml", 
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The Accept list offers JSON, XML and the two msgpack variants; the response is
            // decoded by Deserialize below.
            String _httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(_httpHeaderAccepts);
            if (_httpHeaderAccept != null)
                _headerParams.Add("Accept", _httpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            _pathParams.Add("format", "json");
            // Serialize turns the model into the request body; the byte array branch passes raw
            // bytes through unchanged.
            if (model != null && model.GetType() != typeof(byte[]))
            {
                _postBody = Configuration.ApiClient.Serialize(model); // http body (model) parameter
            }
            else
            {
                _postBody = model; // byte array
            }

            // authentication (Token) required
            String _tokenApiKey = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(_tokenApiKey))
            {
                _headerParams["Authorization"] = "Token " + _tokenApiKey;
            }

            // authentication (TokenBearer) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // Same precedence as the other calls: a Bearer access token overwrites a Token
                // key.
                _headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse _response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(_path,
                RestSharp.Portable.Method.POST, _queryParams, _postBody, _headerParams, _formParams, _fileParams, _pathParams,
                _httpContentType);

            // The factory check runs before deserialization, so a response it rejects is never
            // parsed.
            if (ExceptionFactory != null)
            {
                Exception exception = ExceptionFactory("WmVideoCreateRoom", _response);
                if (exception != null) throw exception;
            }

            // Deserialize reads the body into the result type; status code and headers are kept
            // next to it.
            return new ApiResponse<TalvoTorWebModelsWmVideoCreateRoomResult>((int) _response.StatusCode, _response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()), Configuration.ApiClient.Deserialize<TalvoTorWebModelsWmVideoCreateRoomResult>(_response));
            
        }
        public async Task<List<TalvoTorWebModelsWmVideoRoomDetailsModel>> WmVideoGetRoomStatesAsync(List<Guid?> ids)
        {
             // Returns only the deserialized list from the full response.
             ApiResponse<List<TalvoTorWebModelsWmVideoRoomDetailsModel>> localVarResponse = await WmVideoGetRoomStatesAsyncWithHttpInfo(ids);
             return localVarResponse.Data;

        }

        /// <summary>
        /// Получение информации о состоянии видеокомнат 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="ids">Список идентификаторов комнат</param>
        /// <returns>ApiResponse of List<TalvoTorWebModelsWmVideoRoomDetailsModel></returns>
        public async Task<ApiResponse<List<TalvoTorWebModelsWmVideoRoomDetailsModel>>> WmVideoGetRoomStatesAsyncWithHttpInfo(List<Guid?> ids)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
                throw new ApiException(400, "Missing required parameter 'ids' when calling WmVideoApi->WmVideoGetRoomStates");

            // A fixed path; the room ids travel in the query string.
            var _path = "/wmVideo/room";
            var _pathParams = new Dictionary<String, String>();
            var _queryParams = new Dictionary<String, String>();
            var _headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var _formParams = new Dictionary<String, String>();
            var _fileParams = new Dictionary<String, FileParameter>();
            Object _postBody = null;

            // to determine the Content-Type header
            String[] _httpContentTypes = new String[] {
            };
            // The list is empty because GET sends no body.
            String _httpContentType = Configuration.ApiClient.SelectHeaderContentType(_httpContentTypes);

            // to determine the Accept header
            String[] _httpHeaderAccepts = new String[] {
                "application/json", 
                "text/json", 
                "application/xml", 
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            String _httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(_httpHeaderAccepts);
            if (_httpHeaderAccept != null)
                _headerParams.Add("Accept", _httpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            _pathParams.Add("format", "json");
            // The whole list becomes one "ids" query value through ParameterToString. An empty
            // list is still sent, since only null is rejected above.
            if (ids != null) _queryParams.Add("ids", Configuration.ApiClient.ParameterToString(ids)); // query parameter

            // authentication (Token) required
            String _tokenApiKey = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(_tokenApiKey))
            {
                _headerParams["Authorization"] = "Token " + _tokenApiKey;
            }

            // authentication (TokenBearer) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                _headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse _response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(_path,
                RestSharp.Portable.Method.GET, _queryParams, _postBody, _headerParams, _formParams, _fileParams, _pathParams,
                _httpContentType);

            if (ExceptionFactory != null)
            {
                // The operation name passed here lets a shared factory tell this call apart from
                // the others.
                Exception exception = ExceptionFactory("WmVideoGetRoomStates", _response);
                if (exception != null) throw exception;
            }

            // Deserialize maps the body to a list of room details; status and headers are kept.
            return new ApiResponse<List<TalvoTorWebModelsWmVideoRoomDetailsModel>>((int) _response.StatusCode, _response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()), Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsWmVideoRoomDetailsModel>>(_response));
            
        }
        public async Task WmVideoRejectCallAsync(string id)
        {
             // Discards the response; failures surface only as exceptions.
             await WmVideoRejectCallAsyncWithHttpInfo(id);

        }

        /// <summary>
        /// Отказать в легитимности входящего вызова 
        /// </summary>
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="id">Идентификатор TalvoTor.Common.VideoRoomInfo</param>
        /// <returns></returns>
        public async Task<ApiResponse<Object>> WmVideoRejectCallAsyncWithHttpInfo(string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling WmVideoApi->WmVideoRejectCall");

            // Same path template as the accept call; only the HTTP method, DELETE instead of PUT,
            // tells the two apart.
            var _path = "/wmVideo/{id}";
            var _pathParams = new Dictionary<String, String>();
            var _queryParams = new Dictionary<String, String>();
            // Copied so the added Accept and Authorization entries stay local to this call.
            var _headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var _formParams = new Dictionary<String, String>();
            var _fileParams = new Dictionary<String, FileParameter>();
            Object _postBody = null;

            // to determine the Content-Type header
            String[] _httpContentTypes = new String[] {
            };
            String _httpContentType = Configuration.ApiClient.SelectHeaderContentType(_httpContentTypes);

            // to determine the Accept header
            String[] _httpHeaderAccepts = new String[] {};
            String _httpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(_httpHeaderAccepts);
            if (_httpHeaderAccept != null)
                _headerParams.Add("Accept", _httpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            _pathParams.Add("format", "json");
            // Supplies the {id} segment; the rest of the request matches the accept call.
            if (id != null) _pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter

            // authentication (Token) required
            String _tokenApiKey = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(_tokenApiKey))
            {
                _headerParams["Authorization"] = "Token " + _tokenApiKey;
            }

            // authentication (TokenBearer) required
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
            {
                // A Bearer token overwrites any Token value set just above.
                _headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;
            }

            // make the HTTP request
            IRestResponse _response = (IRestResponse)await Configuration.ApiClient.CallApiAsync(_path,
                RestSharp.Portable.Method.DELETE, _queryParams, _postBody, _headerParams, _formParams, _fileParams, _pathParams,
                _httpContentType);
            if (ExceptionFactory != null)
            {
                // A non-null exception from the factory is thrown before the response is wrapped.
                Exception exception = ExceptionFactory("WmVideoRejectCall", _response);
                if (exception != null) throw exception;
            }
            
            // Data is null because the body is not read; status and headers are kept.
            return new ApiResponse<Object>((int) _response.StatusCode, _response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()), null);
        
        }
    }
}
