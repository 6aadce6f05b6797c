/*
 * Turns calls on the caldetor web API into async HTTP requests and typed replies covering events,
 * discussions, reactions, feeds, groups, friends and notifications. Each public XxxAsync method
 * awaits its XxxAsyncWithHttpInfo partner and keeps only the data, while the partner does the
 * work: it rejects a null required reference argument with ApiException 400, fills path, query and
 * header dictionaries, serializes a body where the endpoint takes one, sets Authorization, and
 * sends everything through Configuration.ApiClient.CallApiAsync. Every response then goes to
 * ExceptionFactory, which may turn it into a thrown exception, before the status code, flattened
 * headers and, where a model is expected, the deserialized data are wrapped in an ApiResponse. All
 * requests draw on one shared source, the Configuration property, which supplies the client,
 * default headers and credentials.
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
    /// Holds only two pieces of state, the Configuration and the exception-factory delegate, and
    /// reads both afresh in every request. Two instances that hold the same Configuration object
    /// therefore send through the same client with the same default headers and credentials.
    /// Nothing here guards that state between concurrent calls, so a change made on one thread
    /// shows up in requests built afterwards on any other.
    /// </summary>
    public class CaldeTorApi : ICaldeTorApi, IApiAccessor
    {
        /// <summary>
        /// Starts as a factory that returns null for every response, which would let every reply
        /// through as success. Both constructors replace it with the default factory. Assigning
        /// null later through the property makes each endpoint skip its error check, because each
        /// one tests ExceptionFactory for null before calling it.
        /// </summary>
        private ExceptionFactory _exceptionFactory = (name, response) => null;

        public CaldeTorApi(String basePath)
        {
            // Builds a new Configuration around a new ApiClient for the given base path instead of
            // using Configuration.Default. Requests from this instance therefore go to basePath no
            // matter what the default client points at.
            this.Configuration = new Configuration(new ApiClient(basePath));

            // Installs the default factory. After each response every endpoint hands it the
            // operation name and the raw response, and throws whatever non-null exception it
            // returns.
            ExceptionFactory = Swagger.Client.Configuration.DefaultExceptionFactory;

            // The ApiClient and its Configuration refer to each other. The back-link is written
            // only when the client has none yet, so a client already tied to another Configuration
            // keeps that link.
            if (Configuration.ApiClient.Configuration == null)
            {
                Configuration.ApiClient.Configuration = Configuration;
            }
        }

        public CaldeTorApi(Configuration configuration = null)
        {
            // A null argument, which is also what the parameterless call passes, selects
            // Configuration.Default instead of creating a new configuration. Settings changed
            // through one instance built this way are then seen by every other instance that
            // received the same object.
            if (configuration == null)
                Configuration = Swagger.Client.Configuration.Default;
            else
                Configuration = configuration;

            // Same default factory as in the basePath constructor. A factory supplied by the
            // caller must be assigned afterwards through the ExceptionFactory property.
            ExceptionFactory = Swagger.Client.Configuration.DefaultExceptionFactory;

            // With Configuration.Default, the first instance attaches the back-link and later
            // instances find it already set and leave it alone.
            if (Configuration.ApiClient.Configuration == null)
            {
                Configuration.ApiClient.Configuration = Configuration;
            }
        }

        public String GetBasePath()
        {
            // Reads the address back from the RestClient inside ApiClient rather than from a
            // stored string. The result is whatever BaseUrl holds at the moment of the call, in
            // its ToString form.
            return this.Configuration.ApiClient.RestClient.BaseUrl.ToString();
        }

        /// <summary>
        /// Every endpoint reads this property several times, both before and after awaiting the
        /// response. Replacing it while a request is pending means that request's remaining steps,
        /// the exception check and Deserialize, run against the new configuration.
        /// </summary>
        public Swagger.Client.Configuration Configuration { get; set; }

        public Swagger.Client.ExceptionFactory ExceptionFactory
        {
            get
            {
                // Invoking a combined delegate returns only the last factory's result, so the
                // getter refuses any delegate with more than one entry in GetInvocationList and
                // throws InvalidOperationException. Endpoints read this getter only after the
                // response arrives, so a multicast factory makes each call fail after its request
                // has already been sent.
                if (_exceptionFactory != null && _exceptionFactory.GetInvocationList().Length > 1)
                {
                    throw new InvalidOperationException("Multicast delegate for ExceptionFactory is unsupported.");
                }
                return _exceptionFactory;
            }
            // The setter accepts any value, null and multicast delegates included. The multicast
            // check is deferred to the getter above.
            set { _exceptionFactory = value; }
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task CaldeTorAddDiscussionReactionAsync(int id, int reaction, string groupId)
        {
            // Awaits the WithHttpInfo variant and discards its ApiResponse, so a caller sees only
            // completion or an exception. The status code and headers are available only by
            // calling the WithHttpInfo method directly.
            await CaldeTorAddDiscussionReactionAsyncWithHttpInfo(id, reaction, groupId);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> CaldeTorAddDiscussionReactionAsyncWithHttpInfo(int id, int reaction, string groupId)
        {
            // verify the required parameter 'groupId' is set
            if (groupId == null)
                throw new ApiException(400, "Missing required parameter 'groupId' when calling CaldeTorApi->CaldeTorAddDiscussionReaction");

            // The same template serves the reaction-users GET and the reaction DELETE, and only
            // POST makes this an add. For example, id 5, reaction 2 and groupId "g" give
            // "/caldetor/discussion/5/reactions/2?groupId=g".
            var path = "/caldetor/discussion/{id}/reactions/{reaction}";

            // These five containers are handed together to CallApiAsync: path placeholders, query
            // string, headers, form fields and files. No endpoint in this class ever adds to the
            // form or file dictionaries, so they always go out empty. postBody stays null here
            // because this add carries all of its input in the URL.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            // Built with the Dictionary copy constructor, so the Accept and Authorization entries
            // written below change only this request and never alter Configuration.DefaultHeader
            // itself.
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // The list is empty because this POST sends no body. Whatever SelectHeaderContentType
            // returns for an empty list is still passed on as the last argument of CallApiAsync.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
            };
            // The accept list is empty too, since no reply model is read for this call. How an
            // empty list is treated is decided inside SelectHeaderAccept, and the header is added
            // only when that method returns non-null.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            // Add is used here, not the indexer, so DefaultHeader must not already contain an
            // Accept key. Dictionary.Add throws ArgumentException on a duplicate key, while the
            // Authorization lines below overwrite.
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // The values are matched to the braces in path by key name, so the order of these Add
            // calls does not matter. Only the spelling of "id" and "reaction" must match the
            // template.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (reaction != null) pathParams.Add("reaction", Configuration.ApiClient.ParameterToString(reaction)); // path parameter
            // groupId was checked for null at the top, so it always reaches the query as the
            // single "groupId" entry. It selects the group in the query string and is not part of
            // the path.
            if (groupId != null) queryParams.Add("groupId", Configuration.ApiClient.ParameterToString(groupId)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // Looks up the key stored under "Token", together with any prefix configured for it. A
            // null or empty result leaves Authorization as it was copied from DefaultHeader.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            // This test runs second. When both an API key and an access token are set, the Bearer
            // value overwrites the Token value and is the one sent. Both lines use the indexer, so
            // either of them also replaces an Authorization entry inherited from DefaultHeader.
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The HttpStatusCode enum is cast to its numeric value; NotFound becomes 404, for
            // example. It is read before the exception check so the number is ready for the
            // returned ApiResponse.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            // Reading ExceptionFactory goes through the getter, so a multicast factory throws here
            // and not earlier. A null factory skips the check, and every status code then counts
            // as success.
            if (ExceptionFactory != null)
            {
                // The operation name passed in lets one shared factory word its exception per
                // endpoint. A null result means the response is accepted as it is.
                Exception exception = ExceptionFactory("CaldeTorAddDiscussionReaction", localVarResponse);
                if (exception != null) throw exception;
            }

            // Data is null because this operation has no reply model. Headers are flattened by
            // calling ToString on each value. ToDictionary requires distinct header names and
            // throws ArgumentException if a name repeats.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString())
                , null);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorEventViewModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorEventViewModel> CaldeTorAddEventReactionAsync(int eventId, int reaction)
        {
            // Keeps only Data from the full response. Data holds whatever Deserialize produced for
            // the updated event; the status code and headers are dropped.
            ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel> localVarResponse = await CaldeTorAddEventReactionAsyncWithHttpInfo(eventId, reaction);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorEventViewModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel>> CaldeTorAddEventReactionAsyncWithHttpInfo(int eventId, int reaction)
        {

            // Unlike discussion reactions, event reactions take no groupId, and this POST returns
            // the updated event rather than an empty reply. For example, eventId 12 and reaction 3
            // give "/caldetor/event/12/reactions/3".
            var path = "/caldetor/event/{eventId}/reactions/{reaction}";

            // Unlike the discussion add there is no groupId, so queryParams stays empty and the
            // URL has no query string.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body is sent with this POST, so no content types are offered for it.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // Six reply formats are offered: JSON and XML in two spellings each, plus two LZ4
            // msgpack types. SelectHeaderAccept turns the list into the single header value used
            // here, or null when it yields none.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // eventId and reaction fill the {eventId} and {reaction} braces. A template that used
            // {id} instead of {eventId} would find no matching key here.
            if (eventId != null) pathParams.Add("eventId", Configuration.ApiClient.ParameterToString(eventId)); // path parameter
            if (reaction != null) pathParams.Add("reaction", Configuration.ApiClient.ParameterToString(reaction)); // path parameter
            // authentication setting, if any
            String apiKeyValue;
            // The credential rules match every other endpoint in this class: an API key produces a
            // "Token " header, and an access token, if present, overrides it with a "Bearer "
            // header.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // The numeric status code is kept for the caller of the WithHttpInfo method; the plain
            // Async wrapper never exposes it.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory sees the raw response before any deserialization is attempted, so an
                // error reply is never parsed as an event.
                Exception exception = ExceptionFactory("CaldeTorAddEventReaction", localVarResponse);
                if (exception != null) throw exception;
            }

            // Unlike the discussion add, the reply is read into the event view model, so the
            // caller gets the event's state after the reaction. Deserialize runs only when the
            // factory has let the response through.
            return new ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorEventViewModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorDiscussDataViewModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorDiscussDataViewModel> CaldeTorCreateDiscussionCommentAsync(int eventId, TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel model)
        {
            // Returns the deserialized comment from Data; the status code and headers stay with
            // the discarded ApiResponse.
            ApiResponse<TalvoTorWebModelsCaldeTorDiscussDataViewModel> localVarResponse = await CaldeTorCreateDiscussionCommentAsyncWithHttpInfo(eventId, model);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorDiscussDataViewModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorDiscussDataViewModel>> CaldeTorCreateDiscussionCommentAsyncWithHttpInfo(int eventId, TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling CaldeTorApi->CaldeTorCreateDiscussionComment");

            // POST to this path creates a comment, and PUT to the same path marks comments read.
            // For example, eventId 12 gives "/caldetor/discussion/12".
            var path = "/caldetor/discussion/{eventId}";

            // postBody starts out null and is replaced below by the serialized model, which is the
            // only content this request carries apart from the eventId in the path.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-www-form-urlencoded",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // Seven body types are offered, including form-urlencoded. The one
            // SelectHeaderContentType picks is sent as the request's content type for the body
            // built below.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The reply is read as the same item type that GetDiscussion returns in a list, so the
            // accept list matches that of the GET endpoints.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // eventId fills the only placeholder. The model's fields travel in the body, not in
            // the path.
            if (eventId != null) pathParams.Add("eventId", Configuration.ApiClient.ParameterToString(eventId)); // path parameter
            // model has already been checked for null, so only the type test decides the branch. A
            // byte[] would be sent unchanged, and any other object is turned into the body by
            // ApiClient.Serialize.
            if (model != null && model.GetType() != typeof(byte[]))
            {
                // Serialization happens here, before the Authorization header is set, so an
                // exception thrown by Serialize stops the call before any request goes out.
                postBody = Configuration.ApiClient.Serialize(model); // http body (model) parameter
            }
            else
            {
                // This branch sends the object as given, with no conversion, and relies on
                // CallApiAsync to accept a raw byte array as the body.
                postBody = model; // byte array
            }
            // authentication setting, if any
            String apiKeyValue;
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status code of the comment creation, kept for the ApiResponse built below.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name "CaldeTorCreateDiscussionComment" lets the factory tell this POST apart
                // from CaldeTorMarkDiscussionRead, which uses the same path with PUT.
                Exception exception = ExceptionFactory("CaldeTorCreateDiscussionComment", localVarResponse);
                if (exception != null) throw exception;
            }

            // The new comment is deserialized from the reply. When the factory lets through a
            // reply with an error status, Deserialize still runs on that body.
            return new ApiResponse<TalvoTorWebModelsCaldeTorDiscussDataViewModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorDiscussDataViewModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorEventViewModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorEventViewModel> CaldeTorCreateEventAsync(TalvoTorWebModelsCaldeTorCreateEventModel model)
        {
            // Returns the created event from Data, so the caller gets the server's view of the
            // event it just sent.
            ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel> localVarResponse = await CaldeTorCreateEventAsyncWithHttpInfo(model);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorEventViewModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel>> CaldeTorCreateEventAsyncWithHttpInfo(TalvoTorWebModelsCaldeTorCreateEventModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling CaldeTorApi->CaldeTorCreateEvent");

            // This is the only endpoint that posts to the bare "/caldetor" root, and the new event
            // comes back in the reply.
            var path = "/caldetor";

            // Only headers and the body vary for this request. No placeholder or query value is
            // added because the path is fixed.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-www-form-urlencoded",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // Same seven body types as the comment creation. The chosen one goes to CallApiAsync
            // as the request's content type.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The reply is the same event view model that GetEvent returns, so the same six reply
            // formats are offered.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // model passed the null check above, so the test only separates a raw byte[] from an
            // object that must be serialized.
            if (model != null && model.GetType() != typeof(byte[]))
            {
                // ApiClient.Serialize produces the body from the event model.
                postBody = Configuration.ApiClient.Serialize(model); // http body (model) parameter
            }
            else
            {
                // Raw byte arrays go out unchanged, with no serialization step.
                postBody = model; // byte array
            }
            // authentication setting, if any
            String apiKeyValue;
            // Credentials are looked up on each call, so a key or token changed in Configuration
            // takes effect from the next request.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Numeric status of the creation, for example 201 if the server answers Created,
            // stored in the ApiResponse.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // A null result from the factory accepts the response; a non-null exception is
                // thrown at this point and no deserialization happens.
                Exception exception = ExceptionFactory("CaldeTorCreateEvent", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the reply into the event model. Callers of the plain Async variant get
            // only this object.
            return new ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorEventViewModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TalvoTorWebModelsCaldeTorDiscussDataViewModel&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>> CaldeTorGetDiscussionAsync(int id, int edgeId, int count, int dir)
        {
            // Returns only the deserialized list. When paging with edgeId and dir, the caller
            // computes the next edgeId from the items received.
            ApiResponse<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>> localVarResponse = await CaldeTorGetDiscussionAsyncWithHttpInfo(id, edgeId, count, dir);
            return localVarResponse.Data;

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TalvoTorWebModelsCaldeTorDiscussDataViewModel&gt;</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>>> CaldeTorGetDiscussionAsyncWithHttpInfo(int id, int edgeId, int count, int dir)
        {

            // All four values are path segments in this fixed order. For example, id 7, edgeId
            // 120, count 20 and dir 1 give "/caldetor/discussion/7/120/20/1". Swapped arguments
            // still form a valid-looking URL, so keep the order.
            var path = "/caldetor/discussion/{id}/{edgeId}/{count}/{dir}";

            // All four inputs are path values, so queryParams stays empty and postBody stays null
            // for this GET.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // A GET sends no body, so no content types are offered. The selector's result for an
            // empty list is still passed on.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The list is the same six formats used by every endpoint here that reads a reply
            // model.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // These four Add calls fill {id}, {edgeId}, {count} and {dir} by key name. Any int,
            // including 0 or a negative value, goes through ParameterToString; the range checks
            // are left to the server.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (edgeId != null) pathParams.Add("edgeId", Configuration.ApiClient.ParameterToString(edgeId)); // path parameter
            if (count != null) pathParams.Add("count", Configuration.ApiClient.ParameterToString(count)); // path parameter
            if (dir != null) pathParams.Add("dir", Configuration.ApiClient.ParameterToString(dir)); // path parameter
            // authentication setting, if any
            String apiKeyValue;
            // The same API-key step as everywhere else. The access-token check right after it
            // decides the final Authorization value.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the page fetch, stored with the list.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // "CaldeTorGetDiscussion" tells the factory which fetch failed, which matters
                // because GetDiscussionNeighbors returns the same item type.
                Exception exception = ExceptionFactory("CaldeTorGetDiscussion", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the body as a list of discussion items. The target type given here must
            // match the reply's shape for Deserialize to fill it.
            return new ApiResponse<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorDiscussionInitDataModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorDiscussionInitDataModel> CaldeTorGetDiscussionInitDataAsync(int id)
        {
            // Returns the init data model from Data and discards the status code and headers.
            ApiResponse<TalvoTorWebModelsCaldeTorDiscussionInitDataModel> localVarResponse = await CaldeTorGetDiscussionInitDataAsyncWithHttpInfo(id);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorDiscussionInitDataModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorDiscussionInitDataModel>> CaldeTorGetDiscussionInitDataAsyncWithHttpInfo(int id)
        {

            // "initdata" is a literal segment ahead of the id. For example, id 7 gives
            // "/caldetor/discussion/initdata/7".
            var path = "/caldetor/discussion/initdata/{id}";

            // One path value and nothing else: no query string and no body.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body, so the content type list is empty, as in the other GET endpoints.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The init data model is requested in any of the six formats listed.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // Only {id} is filled. The literal "initdata" in the template needs no entry.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // authentication setting, if any
            String apiKeyValue;
            // The "Token" key is read on every call. If it is absent and no access token is set
            // either, the request goes out with only what DefaultHeader had.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the init call.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory receives the operation name and the full response, including its
                // headers, which it can use to build the exception.
                Exception exception = ExceptionFactory("CaldeTorGetDiscussionInitData", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the init data model from the reply body.
            return new ApiResponse<TalvoTorWebModelsCaldeTorDiscussionInitDataModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorDiscussionInitDataModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TalvoTorWebModelsCaldeTorDiscussDataViewModel&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>> CaldeTorGetDiscussionNeighborsAsync(int id, int commentId, int count)
        {
            // Returns the neighbor list from Data.
            ApiResponse<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>> localVarResponse = await CaldeTorGetDiscussionNeighborsAsyncWithHttpInfo(id, commentId, count);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TalvoTorWebModelsCaldeTorDiscussDataViewModel&gt;</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>>> CaldeTorGetDiscussionNeighborsAsyncWithHttpInfo(int id, int commentId, int count)
        {

            // The comment sits in the middle segment. For example, id 7, commentId 40 and count 5
            // give "/caldetor/discussion/neighbors/7/40/5". Unlike GetDiscussion, no direction is
            // sent.
            var path = "/caldetor/discussion/neighbors/{id}/{commentId}/{count}";

            // Three path values and no query: id, commentId and count.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET, so no content type is offered.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // Same six reply formats as GetDiscussion, since both return lists of the same item
            // type.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // Swapping id and commentId would still produce a valid-looking URL, because both are
            // ints; the keys only decide which brace each value fills.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (commentId != null) pathParams.Add("commentId", Configuration.ApiClient.ParameterToString(commentId)); // path parameter
            // count fills the last brace. A value of 0 is sent as it is; no limit is applied here.
            if (count != null) pathParams.Add("count", Configuration.ApiClient.ParameterToString(count)); // path parameter
            // authentication setting, if any
            String apiKeyValue;
            // Credentials are resolved the same way as for the other discussion reads.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status for the neighbor fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // A distinct operation name from GetDiscussion, so errors from the two list reads
                // can be told apart.
                Exception exception = ExceptionFactory("CaldeTorGetDiscussionNeighbors", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserialized as the same list type as GetDiscussion, so callers can merge the
            // neighbors into a list they already hold.
            return new ApiResponse<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorDiscussionPinnedListModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorDiscussionPinnedListModel> CaldeTorGetDiscussionPinnedListAsync(int id, int page, int count, bool desc)
        {
            // Returns the pinned-list model, which wraps the page of pinned items in its own type
            // rather than in a bare list.
            ApiResponse<TalvoTorWebModelsCaldeTorDiscussionPinnedListModel> localVarResponse = await CaldeTorGetDiscussionPinnedListAsyncWithHttpInfo(id, page, count, desc);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorDiscussionPinnedListModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorDiscussionPinnedListModel>> CaldeTorGetDiscussionPinnedListAsyncWithHttpInfo(int id, int page, int count, bool desc)
        {

            // page and count are path segments, while desc goes in the query. For example, id 7,
            // page 2 and count 10 give "/caldetor/discussion/pinned/7/2/10" plus the desc value.
            var path = "/caldetor/discussion/pinned/{id}/{page}/{count}";

            // Three path values plus one query value. desc is the only input that goes into the
            // query string.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // GET with no body, so the content type list is empty.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The pinned-list model is requested in any of the six formats.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // page and count fill their braces. Paging here is by page number, unlike
            // GetDiscussion, which pages from an edge id.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (page != null) pathParams.Add("page", Configuration.ApiClient.ParameterToString(page)); // path parameter
            if (count != null) pathParams.Add("count", Configuration.ApiClient.ParameterToString(count)); // path parameter
            // desc is a bool, so it always produces a "desc" entry. Its text form, true or false,
            // comes from ParameterToString.
            if (desc != null) queryParams.Add("desc", Configuration.ApiClient.ParameterToString(desc)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // Same credential lookup as the other reads.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the pinned-list fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory gets the name "CaldeTorGetDiscussionPinnedList" to label any
                // failure.
                Exception exception = ExceptionFactory("CaldeTorGetDiscussionPinnedList", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserialized into the pinned-list model, not into a list.
            return new ApiResponse<TalvoTorWebModelsCaldeTorDiscussionPinnedListModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorDiscussionPinnedListModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorReactionUsersViewModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorReactionUsersViewModel> CaldeTorGetDiscussionReactionUsersAsync(int id, int reaction, string groupId)
        {
            // Returns the users who chose the given reaction on the discussion item.
            ApiResponse<TalvoTorWebModelsCaldeTorReactionUsersViewModel> localVarResponse = await CaldeTorGetDiscussionReactionUsersAsyncWithHttpInfo(id, reaction, groupId);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorReactionUsersViewModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorReactionUsersViewModel>> CaldeTorGetDiscussionReactionUsersAsyncWithHttpInfo(int id, int reaction, string groupId)
        {
            // verify the required parameter 'groupId' is set
            if (groupId == null)
                throw new ApiException(400, "Missing required parameter 'groupId' when calling CaldeTorApi->CaldeTorGetDiscussionReactionUsers");

            // The same template as the discussion add and remove, used here with GET. For example,
            // id 8, reaction 1 and groupId "h" give
            // "/caldetor/discussion/8/reactions/1?groupId=h".
            var path = "/caldetor/discussion/{id}/reactions/{reaction}";

            // postBody stays null for this GET. The path carries id and reaction, and the query
            // carries groupId.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET, so no content type.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // Unlike the POST and DELETE on this path, this GET lists reply formats because it
            // reads a model back.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // The same two path keys as the add and remove, so all three calls address the same
            // resource for the same arguments.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (reaction != null) pathParams.Add("reaction", Configuration.ApiClient.ParameterToString(reaction)); // path parameter
            // groupId was checked for null above, so this Add always runs.
            if (groupId != null) queryParams.Add("groupId", Configuration.ApiClient.ParameterToString(groupId)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // Credentials follow the same order as everywhere else: API key first, then an access
            // token overrides it.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the reaction-users fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The name passed distinguishes this GET from the event-level reaction users call,
                // which returns the same model type.
                Exception exception = ExceptionFactory("CaldeTorGetDiscussionReactionUsers", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the reaction users model, the same type that GetEventReactionUsers
            // returns.
            return new ApiResponse<TalvoTorWebModelsCaldeTorReactionUsersViewModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorReactionUsersViewModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorViewersViewModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorViewersViewModel> CaldeTorGetDiscussionViewersAsync(int id, string groupId)
        {
            // Returns the viewers model from Data.
            ApiResponse<TalvoTorWebModelsCaldeTorViewersViewModel> localVarResponse = await CaldeTorGetDiscussionViewersAsyncWithHttpInfo(id, groupId);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorViewersViewModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorViewersViewModel>> CaldeTorGetDiscussionViewersAsyncWithHttpInfo(int id, string groupId)
        {
            // verify the required parameter 'groupId' is set
            if (groupId == null)
                throw new ApiException(400, "Missing required parameter 'groupId' when calling CaldeTorApi->CaldeTorGetDiscussionViewers");

            // For example, id 7 and groupId "g" give "/caldetor/discussion/7/viewers?groupId=g".
            // Here groupId is required, unlike in GetEventViewers, where it is optional.
            var path = "/caldetor/discussion/{id}/viewers";

            // One path value and one query value, and no body.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body, so no content type is offered.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The viewers model is requested in any of the six formats.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // Only {id} is filled. The literal "viewers" follows it in the template.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // Always added, because the null check at the top already rejected a null groupId.
            if (groupId != null) queryParams.Add("groupId", Configuration.ApiClient.ParameterToString(groupId)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // The API-key step; the access token checked next takes priority if both are set.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the viewers fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // "CaldeTorGetDiscussionViewers" names the operation for the factory.
                Exception exception = ExceptionFactory("CaldeTorGetDiscussionViewers", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the same viewers model that GetEventViewers returns.
            return new ApiResponse<TalvoTorWebModelsCaldeTorViewersViewModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorViewersViewModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorEventViewModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorEventViewModel> CaldeTorGetEventAsync(int eventId)
        {
            // Returns the event model from Data, the same type that create and the reaction calls
            // return.
            ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel> localVarResponse = await CaldeTorGetEventAsyncWithHttpInfo(eventId);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorEventViewModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel>> CaldeTorGetEventAsyncWithHttpInfo(int eventId)
        {

            // The event id is the only input. For example, eventId 12 gives "/caldetor/event/12".
            var path = "/caldetor/event/{eventId}";

            // One path value, no query and no body.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // Same six formats as the other event reads.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // Fills {eventId}. Any int is accepted here; whether the event exists is decided by
            // the server, and the factory sees its answer.
            if (eventId != null) pathParams.Add("eventId", Configuration.ApiClient.ParameterToString(eventId)); // path parameter
            // authentication setting, if any
            String apiKeyValue;
            // Credentials are looked up fresh for this call.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the event fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The factory gets the response before it is parsed as an event.
                Exception exception = ExceptionFactory("CaldeTorGetEvent", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the event view model.
            return new ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorEventViewModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorReactionUsersViewModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorReactionUsersViewModel> CaldeTorGetEventReactionUsersAsync(int eventId, int reaction)
        {
            // Returns the users who chose the reaction on the event.
            ApiResponse<TalvoTorWebModelsCaldeTorReactionUsersViewModel> localVarResponse = await CaldeTorGetEventReactionUsersAsyncWithHttpInfo(eventId, reaction);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorReactionUsersViewModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorReactionUsersViewModel>> CaldeTorGetEventReactionUsersAsyncWithHttpInfo(int eventId, int reaction)
        {

            // The event reaction template used with GET. For example, eventId 12 and reaction 3
            // give "/caldetor/event/12/reactions/3", with no query because event reactions take no
            // groupId.
            var path = "/caldetor/event/{eventId}/reactions/{reaction}";

            // Two path values, an empty query and no body.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body, so no content type is listed.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // Reply formats are listed because this GET reads the reaction users model.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // Both Add calls must use "eventId" and "reaction" to match the braces in this
            // template.
            if (eventId != null) pathParams.Add("eventId", Configuration.ApiClient.ParameterToString(eventId)); // path parameter
            if (reaction != null) pathParams.Add("reaction", Configuration.ApiClient.ParameterToString(reaction)); // path parameter
            // authentication setting, if any
            String apiKeyValue;
            // Same credential order as the other endpoints: Bearer wins over Token when both are
            // present.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name separates this call from the discussion-level reaction users
                // call.
                Exception exception = ExceptionFactory("CaldeTorGetEventReactionUsers", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the shared reaction users model.
            return new ApiResponse<TalvoTorWebModelsCaldeTorReactionUsersViewModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorReactionUsersViewModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="groupId"> (optional)</param>
        /// <returns>TalvoTorWebModelsCaldeTorViewersViewModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorViewersViewModel> CaldeTorGetEventViewersAsync(int eventId, string groupId = null)
        {
            // Forwards groupId as given, null included, so calling with only eventId sends no
            // query.
            ApiResponse<TalvoTorWebModelsCaldeTorViewersViewModel> localVarResponse = await CaldeTorGetEventViewersAsyncWithHttpInfo(eventId, groupId);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="groupId"> (optional)</param>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorViewersViewModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorViewersViewModel>> CaldeTorGetEventViewersAsyncWithHttpInfo(int eventId, string groupId = null)
        {

            // groupId is optional here. When it is null, no query string is added and the request
            // goes to, for example, "/caldetor/event/12/viewers".
            var path = "/caldetor/event/{eventId}/viewers";

            // The query dictionary is filled only when groupId is non-null.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The same six reply formats as the discussion viewers call.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // Fills {eventId}.
            if (eventId != null) pathParams.Add("eventId", Configuration.ApiClient.ParameterToString(eventId)); // path parameter
            // Only a non-null groupId adds the query entry; an empty string is not null, so it
            // would still be sent as a "groupId" entry.
            if (groupId != null) queryParams.Add("groupId", Configuration.ApiClient.ParameterToString(groupId)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // Credentials, in the usual order.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the event viewers fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorGetEventViewers", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the same viewers model as the discussion viewers call.
            return new ApiResponse<TalvoTorWebModelsCaldeTorViewersViewModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorViewersViewModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="wmid"> (optional)</param>
        /// <returns>List&lt;TalvoTorWebModelsCaldeTorFeedItemModel&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsCaldeTorFeedItemModel>> CaldeTorGetFeedAsync(int id, int count, int dir, string wmid = null)
        {
            // Passes wmid through, null included, and returns the list of feed items.
            ApiResponse<List<TalvoTorWebModelsCaldeTorFeedItemModel>> localVarResponse = await CaldeTorGetFeedAsyncWithHttpInfo(id, count, dir, wmid);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="wmid"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TalvoTorWebModelsCaldeTorFeedItemModel&gt;</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsCaldeTorFeedItemModel>>> CaldeTorGetFeedAsyncWithHttpInfo(int id, int count, int dir, string wmid = null)
        {

            // wmid is an optional query value here, but a required path segment in
            // GetFinancialRelationship. For example, id 0, count 20 and dir 1 give
            // "/caldetor/feed/0/20/1".
            var path = "/caldetor/feed/{id}/{count}/{dir}";

            // Three path values and one optional query value.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // Feed items are requested in any of the six formats.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // id, count and dir fill their braces in the same order as the template. Swapping
            // count and dir would still give a valid URL, because both are ints.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (count != null) pathParams.Add("count", Configuration.ApiClient.ParameterToString(count)); // path parameter
            if (dir != null) pathParams.Add("dir", Configuration.ApiClient.ParameterToString(dir)); // path parameter
            // A null wmid adds nothing, so the default call sends a bare path. A non-null wmid is
            // added as a single "wmid" entry.
            if (wmid != null) queryParams.Add("wmid", Configuration.ApiClient.ParameterToString(wmid)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the feed fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // "CaldeTorGetFeed" is distinct from "CaldeTorGetFeedByGroup", so the factory can
                // tell the two feed reads apart.
                Exception exception = ExceptionFactory("CaldeTorGetFeed", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes a list of feed items, the same type GetFeedByGroup returns.
            return new ApiResponse<List<TalvoTorWebModelsCaldeTorFeedItemModel>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsCaldeTorFeedItemModel>>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TalvoTorWebModelsCaldeTorFeedItemModel&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsCaldeTorFeedItemModel>> CaldeTorGetFeedByGroupAsync(int id, int count, int dir, string group)
        {
            // Returns the group's feed items from Data.
            ApiResponse<List<TalvoTorWebModelsCaldeTorFeedItemModel>> localVarResponse = await CaldeTorGetFeedByGroupAsyncWithHttpInfo(id, count, dir, group);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TalvoTorWebModelsCaldeTorFeedItemModel&gt;</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsCaldeTorFeedItemModel>>> CaldeTorGetFeedByGroupAsyncWithHttpInfo(int id, int count, int dir, string group)
        {
            // verify the required parameter 'group' is set
            if (group == null)
                throw new ApiException(400, "Missing required parameter 'group' when calling CaldeTorApi->CaldeTorGetFeedByGroup");

            // group is the first segment after "feed", ahead of id, although it is the last method
            // argument. For example, group "g", id 0, count 20 and dir 1 give
            // "/caldetor/feed/g/0/20/1".
            var path = "/caldetor/feed/{group}/{id}/{count}/{dir}";

            // Four path values, no query and no body.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The same reply formats as GetFeed.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // The keys place each value by name, so adding group last below still puts it first in
            // the URL, as the template orders it.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (count != null) pathParams.Add("count", Configuration.ApiClient.ParameterToString(count)); // path parameter
            if (dir != null) pathParams.Add("dir", Configuration.ApiClient.ParameterToString(dir)); // path parameter
            // group passed the null check above. It is a string, so it fills the first segment
            // after "feed" as text.
            if (group != null) pathParams.Add("group", Configuration.ApiClient.ParameterToString(group)); // path parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the group feed fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorGetFeedByGroup", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserialized as the same feed item list as GetFeed.
            return new ApiResponse<List<TalvoTorWebModelsCaldeTorFeedItemModel>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsCaldeTorFeedItemModel>>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="group"> (optional)</param>
        /// <returns>List&lt;TalvoTorWebModelsCaldeTorFeedStatsViewModel&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsCaldeTorFeedStatsViewModel>> CaldeTorGetFeedStatsAsync(List<int?> ids, string group = null)
        {
            // Forwards the id list and the optional group and returns the stats list.
            ApiResponse<List<TalvoTorWebModelsCaldeTorFeedStatsViewModel>> localVarResponse = await CaldeTorGetFeedStatsAsyncWithHttpInfo(ids, group);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="group"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TalvoTorWebModelsCaldeTorFeedStatsViewModel&gt;</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsCaldeTorFeedStatsViewModel>>> CaldeTorGetFeedStatsAsyncWithHttpInfo(List<int?> ids, string group = null)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
                throw new ApiException(400, "Missing required parameter 'ids' when calling CaldeTorApi->CaldeTorGetFeedStats");

            // Unlike the other feed routes, all inputs go in the query. The path
            // "/caldetor/feed/stats" is fixed, so a list of any length changes only the query
            // string.
            var path = "/caldetor/feed/stats";

            // No path placeholders are filled here.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The stats list is requested in any of the six formats.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // queryParams maps each key to one string, so the whole ids list becomes a single
            // "ids" entry in whatever text form ParameterToString gives a list. An empty list
            // still passes the null check and is sent.
            if (ids != null) queryParams.Add("ids", Configuration.ApiClient.ParameterToString(ids)); // query parameter
            // group is optional; a null value leaves only the "ids" entry.
            if (group != null) queryParams.Add("group", Configuration.ApiClient.ParameterToString(group)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the stats fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorGetFeedStats", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes a list of feed stats models.
            return new ApiResponse<List<TalvoTorWebModelsCaldeTorFeedStatsViewModel>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsCaldeTorFeedStatsViewModel>>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorFinancialRelationshipModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorFinancialRelationshipModel> CaldeTorGetFinancialRelationshipAsync(string wmid)
        {
            // Returns the financial relationship model for the given wmid.
            ApiResponse<TalvoTorWebModelsCaldeTorFinancialRelationshipModel> localVarResponse = await CaldeTorGetFinancialRelationshipAsyncWithHttpInfo(wmid);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorFinancialRelationshipModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorFinancialRelationshipModel>> CaldeTorGetFinancialRelationshipAsyncWithHttpInfo(string wmid)
        {
            // verify the required parameter 'wmid' is set
            if (wmid == null)
                throw new ApiException(400, "Missing required parameter 'wmid' when calling CaldeTorApi->CaldeTorGetFinancialRelationship");

            // wmid is a required path segment here, while GetFeed takes it as an optional query
            // value. For example, wmid "w" gives "/caldetor/financialRelationship/w".
            var path = "/caldetor/financialRelationship/{wmid}";

            // One path value, no query and no body.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The model is requested in any of the six formats.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // wmid is non-null here after the check at the top, and fills the {wmid} segment as
            // text.
            if (wmid != null) pathParams.Add("wmid", Configuration.ApiClient.ParameterToString(wmid)); // path parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorGetFinancialRelationship", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the financial relationship model.
            return new ApiResponse<TalvoTorWebModelsCaldeTorFinancialRelationshipModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorFinancialRelationshipModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="search"> (optional)</param>
        /// <returns>List&lt;TalvoTorWebModelsCaldeTorFriendViewModel&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsCaldeTorFriendViewModel>> CaldeTorGetFriendsAsync(string search = null)
        {
            // Passes search through, null included, and returns the friend list.
            ApiResponse<List<TalvoTorWebModelsCaldeTorFriendViewModel>> localVarResponse = await CaldeTorGetFriendsAsyncWithHttpInfo(search);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="search"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TalvoTorWebModelsCaldeTorFriendViewModel&gt;</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsCaldeTorFriendViewModel>>> CaldeTorGetFriendsAsyncWithHttpInfo(string search = null)
        {

            // search is optional. A null value sends a bare "/caldetor/friends" with no query.
            var path = "/caldetor/friends";

            // Only the optional query can vary for this request.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The friend list is requested in any of the six formats.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // A non-null search, even an empty string, adds a "search" entry.
            if (search != null) queryParams.Add("search", Configuration.ApiClient.ParameterToString(search)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the friends fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorGetFriends", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes a list of friend view models.
            return new ApiResponse<List<TalvoTorWebModelsCaldeTorFriendViewModel>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsCaldeTorFriendViewModel>>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorGroupViewModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorGroupViewModel> CaldeTorGetGroupAsync(string id)
        {
            // Returns the group model for a string id.
            ApiResponse<TalvoTorWebModelsCaldeTorGroupViewModel> localVarResponse = await CaldeTorGetGroupAsyncWithHttpInfo(id);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorGroupViewModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorGroupViewModel>> CaldeTorGetGroupAsyncWithHttpInfo(string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CaldeTorApi->CaldeTorGetGroup");

            // The singular "group" route. For example, id "g" gives "/caldetor/group/g". The
            // plural "groups/{id}" route is the PUT in MarkGroupAsRead.
            var path = "/caldetor/group/{id}";

            // One path value, no query and no body.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The group model is requested in any of the six formats.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // id is a string that was checked for null above. It fills {id} as text, so a value
            // containing a slash would change the segment structure unless CallApiAsync escapes
            // it.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the group fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorGetGroup", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the group view model.
            return new ApiResponse<TalvoTorWebModelsCaldeTorGroupViewModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorGroupViewModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorGroupInviteInfoModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorGroupInviteInfoModel> CaldeTorGetGroupInviteInfoAsync(string id)
        {
            // Returns the invite info model for the group.
            ApiResponse<TalvoTorWebModelsCaldeTorGroupInviteInfoModel> localVarResponse = await CaldeTorGetGroupInviteInfoAsyncWithHttpInfo(id);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorGroupInviteInfoModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorGroupInviteInfoModel>> CaldeTorGetGroupInviteInfoAsyncWithHttpInfo(string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CaldeTorApi->CaldeTorGetGroupInviteInfo");

            // The literal "inviteinfo" follows the id. For example, id "g" gives
            // "/caldetor/group/g/inviteinfo".
            var path = "/caldetor/group/{id}/inviteinfo";

            // One path value, no query and no body.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The invite info model is requested in any of the six formats.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // Fills {id}. The literal "inviteinfo" after it needs no entry.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the invite info fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorGetGroupInviteInfo", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the invite info model.
            return new ApiResponse<TalvoTorWebModelsCaldeTorGroupInviteInfoModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorGroupInviteInfoModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="search"> (optional)</param>
        /// <returns>TalvoTorWebModelsCaldeTorGroupsModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorGroupsModel> CaldeTorGetGroupsAsync(string search = null)
        {
            // Passes search through and returns the groups model, a single object rather than a
            // bare list.
            ApiResponse<TalvoTorWebModelsCaldeTorGroupsModel> localVarResponse = await CaldeTorGetGroupsAsyncWithHttpInfo(search);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="search"> (optional)</param>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorGroupsModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorGroupsModel>> CaldeTorGetGroupsAsyncWithHttpInfo(string search = null)
        {

            // GET on "/caldetor/groups". The same path with PUT, in MarkGroupsAsRead, marks every
            // group as read, so the HTTP method alone tells the two apart.
            var path = "/caldetor/groups";

            // No path placeholders. Only the optional search goes in the query.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The groups model is requested in any of the six formats.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // A non-null search adds the single "search" entry.
            if (search != null) queryParams.Add("search", Configuration.ApiClient.ParameterToString(search)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the groups fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorGetGroups", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the groups model.
            return new ApiResponse<TalvoTorWebModelsCaldeTorGroupsModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorGroupsModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TalvoTorWebModelsCaldeTorGroupNotificationModel&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsCaldeTorGroupNotificationModel>> CaldeTorGetGroupsNotificationsAsync(List<string> ids)
        {
            // Returns one notification entry list for the given group ids.
            ApiResponse<List<TalvoTorWebModelsCaldeTorGroupNotificationModel>> localVarResponse = await CaldeTorGetGroupsNotificationsAsyncWithHttpInfo(ids);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TalvoTorWebModelsCaldeTorGroupNotificationModel&gt;</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsCaldeTorGroupNotificationModel>>> CaldeTorGetGroupsNotificationsAsyncWithHttpInfo(List<string> ids)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
                throw new ApiException(400, "Missing required parameter 'ids' when calling CaldeTorApi->CaldeTorGetGroupsNotifications");

            // A fixed path. For example, the ids "a" and "b" both travel in the query of
            // "/caldetor/groups/notifications", not as segments.
            var path = "/caldetor/groups/notifications";

            // No path placeholders. The ids list is the only input.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The notification list is requested in any of the six formats.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // The string list becomes one "ids" query entry, in the same way as the int list in
            // GetFeedStats. An empty list is still sent.
            if (ids != null) queryParams.Add("ids", Configuration.ApiClient.ParameterToString(ids)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the notifications fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorGetGroupsNotifications", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes a list of group notification models.
            return new ApiResponse<List<TalvoTorWebModelsCaldeTorGroupNotificationModel>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsCaldeTorGroupNotificationModel>>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorNotificationStatsModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorNotificationStatsModel> CaldeTorGetNotificationStatsAsync()
        {
            // Returns counters only. The notifications themselves come from
            // CaldeTorGetNotifications.
            ApiResponse<TalvoTorWebModelsCaldeTorNotificationStatsModel> localVarResponse = await CaldeTorGetNotificationStatsAsyncWithHttpInfo();
            // Returns the stats model from Data.
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorNotificationStatsModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorNotificationStatsModel>> CaldeTorGetNotificationStatsAsyncWithHttpInfo()
        {

            // A fixed path with no inputs. Every call sends the same URL, differing only in
            // headers.
            var path = "/caldetor/notifications/stats";

            // All of these stay empty apart from the format entry and the headers.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The stats model is requested in any of the six formats.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the stats fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorGetNotificationStats", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the notification stats model.
            return new ApiResponse<TalvoTorWebModelsCaldeTorNotificationStatsModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorNotificationStatsModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="search"> (optional)</param>
        /// <returns>List&lt;TalvoTorWebModelsCaldeTorNotificationViewModel&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsCaldeTorNotificationViewModel>> CaldeTorGetNotificationsAsync(int edgeId, int count, string search = null)
        {
            // Returns the list of notifications after the given edge.
            ApiResponse<List<TalvoTorWebModelsCaldeTorNotificationViewModel>> localVarResponse = await CaldeTorGetNotificationsAsyncWithHttpInfo(edgeId, count, search);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <param name="search"> (optional)</param>
        /// <returns>ApiResponse of List&lt;TalvoTorWebModelsCaldeTorNotificationViewModel&gt;</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsCaldeTorNotificationViewModel>>> CaldeTorGetNotificationsAsyncWithHttpInfo(int edgeId, int count, string search = null)
        {

            // edgeId and count are path segments, and search goes in the query. For example,
            // edgeId 0 and count 20 give "/caldetor/notifications/0/20".
            var path = "/caldetor/notifications/{edgeId}/{count}";

            // Two path values plus an optional query value.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The notification list is requested in any of the six formats.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // edgeId fills the first brace and count the second. Swapped ints would still form a
            // valid URL, so the order of the arguments matters.
            if (edgeId != null) pathParams.Add("edgeId", Configuration.ApiClient.ParameterToString(edgeId)); // path parameter
            if (count != null) pathParams.Add("count", Configuration.ApiClient.ParameterToString(count)); // path parameter
            // A null search adds nothing. Any other value becomes the "search" entry.
            if (search != null) queryParams.Add("search", Configuration.ApiClient.ParameterToString(search)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the notifications fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorGetNotifications", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes a list of notification view models.
            return new ApiResponse<List<TalvoTorWebModelsCaldeTorNotificationViewModel>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsCaldeTorNotificationViewModel>>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>List&lt;TalvoTorWebModelsCaldeTorUserReactionInfoViewModel&gt;</returns>
        public async System.Threading.Tasks.Task<List<TalvoTorWebModelsCaldeTorUserReactionInfoViewModel>> CaldeTorGetReactionsInfoAsync()
        {
            // Returns the reaction info list from Data.
            ApiResponse<List<TalvoTorWebModelsCaldeTorUserReactionInfoViewModel>> localVarResponse = await CaldeTorGetReactionsInfoAsyncWithHttpInfo();
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of List&lt;TalvoTorWebModelsCaldeTorUserReactionInfoViewModel&gt;</returns>
        public async System.Threading.Tasks.Task<ApiResponse<List<TalvoTorWebModelsCaldeTorUserReactionInfoViewModel>>> CaldeTorGetReactionsInfoAsyncWithHttpInfo()
        {

            // A fixed path with no inputs. For every user the URL is the same; only Authorization
            // differs.
            var path = "/caldetor/reactions/info";

            // Nothing is added to the path, query or body.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The reaction info list is requested in any of the six formats.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup. The reply can depend on which credential is sent, since
            // the request carries no other input.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorGetReactionsInfo", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes a list of user reaction info models.
            return new ApiResponse<List<TalvoTorWebModelsCaldeTorUserReactionInfoViewModel>>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsCaldeTorUserReactionInfoViewModel>>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorUrlDataModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorUrlDataModel> CaldeTorGetUrlDataAsync(string url)
        {
            // Returns the URL data model for the given address.
            ApiResponse<TalvoTorWebModelsCaldeTorUrlDataModel> localVarResponse = await CaldeTorGetUrlDataAsyncWithHttpInfo(url);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorUrlDataModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorUrlDataModel>> CaldeTorGetUrlDataAsyncWithHttpInfo(string url)
        {
            // verify the required parameter 'url' is set
            if (url == null)
                throw new ApiException(400, "Missing required parameter 'url' when calling CaldeTorApi->CaldeTorGetUrlData");

            // A fixed path. The address to look up travels as the "url" query entry, so its own
            // slashes and colons are not treated as path segments of this route.
            var path = "/caldetor/urldata";

            // Only the query carries input here.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body for this GET.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The URL data model is requested in any of the six formats.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // url passed the null check above, so the entry is always added. Escaping of its
            // characters is left to CallApiAsync.
            if (url != null) queryParams.Add("url", Configuration.ApiClient.ParameterToString(url)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the URL data fetch.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorGetUrlData", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the URL data model.
            return new ApiResponse<TalvoTorWebModelsCaldeTorUrlDataModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorUrlDataModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task CaldeTorGroupOfferAgreeAsync(int offerId)
        {
            // Awaits the agree request and drops the ApiResponse, so only completion or an
            // exception reaches the caller.
            await CaldeTorGroupOfferAgreeAsyncWithHttpInfo(offerId);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> CaldeTorGroupOfferAgreeAsyncWithHttpInfo(int offerId)
        {

            // POST with no body. Agree and disagree differ only in the last segment. For example,
            // offerId 9 gives "/caldetor/groups/offers/9/agree".
            var path = "/caldetor/groups/offers/{offerId}/agree";

            // One path value, no query and no body.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body, so no content type is offered.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
            };
            // No reply model is read, so the accept list is empty.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // Fills {offerId}. The only difference from the disagree call is the literal last
            // segment of the template.
            if (offerId != null) pathParams.Add("offerId", Configuration.ApiClient.ParameterToString(offerId)); // path parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the agree request; it is the only result available to callers of the
            // WithHttpInfo method.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorGroupOfferAgree", localVarResponse);
                if (exception != null) throw exception;
            }

            // No data is read. The ApiResponse carries only the status code and the flattened
            // headers.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString())
                , null);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task CaldeTorGroupOfferDisagreeAsync(int offerId)
        {
            // Awaits the disagree request and drops the ApiResponse.
            await CaldeTorGroupOfferDisagreeAsyncWithHttpInfo(offerId);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> CaldeTorGroupOfferDisagreeAsyncWithHttpInfo(int offerId)
        {

            // The same shape as agree, with a different last segment. For example, offerId 9 gives
            // "/caldetor/groups/offers/9/disagree".
            var path = "/caldetor/groups/offers/{offerId}/disagree";

            // One path value, no query and no body.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body, so no content type.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
            };
            // No reply model, so no accept types.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // Fills {offerId}.
            if (offerId != null) pathParams.Add("offerId", Configuration.ApiClient.ParameterToString(offerId)); // path parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the disagree request.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name, distinct from the agree call.
                Exception exception = ExceptionFactory("CaldeTorGroupOfferDisagree", localVarResponse);
                if (exception != null) throw exception;
            }

            // Returns status and headers only, with null data.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString())
                , null);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task CaldeTorMarkDiscussionReadAsync(int eventId, List<int?> ids)
        {
            // Awaits the mark-read request and drops the ApiResponse.
            await CaldeTorMarkDiscussionReadAsyncWithHttpInfo(eventId, ids);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> CaldeTorMarkDiscussionReadAsyncWithHttpInfo(int eventId, List<int?> ids)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
                throw new ApiException(400, "Missing required parameter 'ids' when calling CaldeTorApi->CaldeTorMarkDiscussionRead");

            // Same path as creating a comment, but PUT, with ids in the query and no body. For
            // example, eventId 12 gives "/caldetor/discussion/12?ids=..." followed by the joined
            // ids.
            var path = "/caldetor/discussion/{eventId}";

            // A path value and a query value. postBody stays null even though this is a PUT.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body, so no content type.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
            };
            // No reply model, so no accept types.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // Fills {eventId}, the same placeholder the comment creation uses on this path.
            if (eventId != null) pathParams.Add("eventId", Configuration.ApiClient.ParameterToString(eventId)); // path parameter
            // The int list becomes a single "ids" query entry. An empty list passes the null check
            // and is still sent.
            if (ids != null) queryParams.Add("ids", Configuration.ApiClient.ParameterToString(ids)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the PUT.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorMarkDiscussionRead", localVarResponse);
                if (exception != null) throw exception;
            }

            // Returns status and headers only, with null data.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString())
                , null);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task CaldeTorMarkFeedReadAsync(List<int?> ids)
        {
            // Awaits the feed mark-read request and drops the ApiResponse.
            await CaldeTorMarkFeedReadAsyncWithHttpInfo(ids);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> CaldeTorMarkFeedReadAsyncWithHttpInfo(List<int?> ids)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
                throw new ApiException(400, "Missing required parameter 'ids' when calling CaldeTorApi->CaldeTorMarkFeedRead");

            // PUT on the bare "/caldetor/feed". The GET feed routes all add segments after "feed",
            // so this shorter path is distinct from them.
            var path = "/caldetor/feed";

            // Only the query carries input, and postBody stays null.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body, so no content type.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
            };
            // No reply model, so no accept types.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // The ids list becomes one "ids" query entry, the same way as in MarkDiscussionRead.
            if (ids != null) queryParams.Add("ids", Configuration.ApiClient.ParameterToString(ids)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the PUT.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorMarkFeedRead", localVarResponse);
                if (exception != null) throw exception;
            }

            // Returns status and headers only.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString())
                , null);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task CaldeTorMarkGroupAsReadAsync(string id)
        {
            // Marks one group read. CaldeTorMarkGroupsAsRead marks all of them.
            await CaldeTorMarkGroupAsReadAsyncWithHttpInfo(id);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> CaldeTorMarkGroupAsReadAsyncWithHttpInfo(string id)
        {
            // verify the required parameter 'id' is set
            if (id == null)
                throw new ApiException(400, "Missing required parameter 'id' when calling CaldeTorApi->CaldeTorMarkGroupAsRead");

            // Plural "groups" plus the id. For example, id "g" gives "/caldetor/groups/g". The
            // singular "group/{id}" is the read-only GET.
            var path = "/caldetor/groups/{id}";

            // One path value, no query and no body, sent with PUT.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body, so no content type.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
            };
            // No reply model, so no accept types.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // Fills {id} as text after the null check above.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the PUT.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name, distinct from the all-groups call.
                Exception exception = ExceptionFactory("CaldeTorMarkGroupAsRead", localVarResponse);
                if (exception != null) throw exception;
            }

            // Returns status and headers only.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString())
                , null);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task CaldeTorMarkGroupsAsReadAsync()
        {
            // Awaits the all-groups mark-read request and drops the ApiResponse.
            await CaldeTorMarkGroupsAsReadAsyncWithHttpInfo();
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> CaldeTorMarkGroupsAsReadAsyncWithHttpInfo()
        {

            // The same path as GetGroups, but sent with PUT below. Changing the method here would
            // turn this call into a read.
            var path = "/caldetor/groups";

            // No inputs at all, so every dictionary stays empty apart from the format entry and
            // the headers.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body, so no content type.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
            };
            // No reply model, so no accept types.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup. The credential decides whose groups are marked, since
            // the request carries nothing else.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the PUT.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorMarkGroupsAsRead", localVarResponse);
                if (exception != null) throw exception;
            }

            // Returns status and headers only.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString())
                , null);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task CaldeTorRemoveDiscussionReactionAsync(int id, int reaction, string groupId)
        {
            // Awaits the removal and drops the ApiResponse.
            await CaldeTorRemoveDiscussionReactionAsyncWithHttpInfo(id, reaction, groupId);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> CaldeTorRemoveDiscussionReactionAsyncWithHttpInfo(int id, int reaction, string groupId)
        {
            // verify the required parameter 'groupId' is set
            if (groupId == null)
                throw new ApiException(400, "Missing required parameter 'groupId' when calling CaldeTorApi->CaldeTorRemoveDiscussionReaction");

            // The same template as the add and the reaction-users GET, sent with DELETE below. For
            // example, id 8, reaction 1 and groupId "h" give
            // "/caldetor/discussion/8/reactions/1?groupId=h".
            var path = "/caldetor/discussion/{id}/reactions/{reaction}";

            // Two path values and one query value, and no body.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body, so no content type.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
            };
            // No reply model, so no accept types.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // Uses the same keys as the add, so for the same arguments both calls address the same
            // resource.
            if (id != null) pathParams.Add("id", Configuration.ApiClient.ParameterToString(id)); // path parameter
            if (reaction != null) pathParams.Add("reaction", Configuration.ApiClient.ParameterToString(reaction)); // path parameter
            // Always added, because a null groupId was rejected at the top.
            if (groupId != null) queryParams.Add("groupId", Configuration.ApiClient.ParameterToString(groupId)); // query parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the DELETE.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorRemoveDiscussionReaction", localVarResponse);
                if (exception != null) throw exception;
            }

            // Returns status and headers only, with null data.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString())
                , null);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>TalvoTorWebModelsCaldeTorEventViewModel</returns>
        public async System.Threading.Tasks.Task<TalvoTorWebModelsCaldeTorEventViewModel> CaldeTorRemoveEventReactionAsync(int eventId, int reaction)
        {
            // Returns the event model after the reaction is removed, just as the add returns it
            // after adding.
            ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel> localVarResponse = await CaldeTorRemoveEventReactionAsyncWithHttpInfo(eventId, reaction);
            return localVarResponse.Data;

        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        /// <returns>ApiResponse of TalvoTorWebModelsCaldeTorEventViewModel</returns>
        public async System.Threading.Tasks.Task<ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel>> CaldeTorRemoveEventReactionAsyncWithHttpInfo(int eventId, int reaction)
        {

            // The same template as the event reaction add and the reaction-users GET, here with
            // DELETE. For example, eventId 12 and reaction 3 give
            // "/caldetor/event/12/reactions/3".
            var path = "/caldetor/event/{eventId}/reactions/{reaction}";

            // Two path values, no query and no body.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
            };
            // No body, so no content type.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // Unlike the discussion removal, this DELETE reads a model back, so the six reply
            // formats are offered.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // Fills {eventId} and {reaction} by key name.
            if (eventId != null) pathParams.Add("eventId", Configuration.ApiClient.ParameterToString(eventId)); // path parameter
            if (reaction != null) pathParams.Add("reaction", Configuration.ApiClient.ParameterToString(reaction)); // path parameter
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.DELETE, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the DELETE.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorRemoveEventReaction", localVarResponse);
                if (exception != null) throw exception;
            }

            // Deserializes the updated event model from the DELETE reply.
            return new ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                Configuration.ApiClient.Deserialize<TalvoTorWebModelsCaldeTorEventViewModel>(localVarResponse));

        }
        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task CaldeTorSetAvatarAsync(TalvoTorWebModelsCaldeTorSetAvatarModel model)
        {
            // Awaits the avatar upload and drops the ApiResponse.
            await CaldeTorSetAvatarAsyncWithHttpInfo(model);
        }

        /// <exception cref="IO.Swagger.Client.ApiException">Thrown when fails to make API call</exception>
        public async System.Threading.Tasks.Task<ApiResponse<Object>> CaldeTorSetAvatarAsyncWithHttpInfo(TalvoTorWebModelsCaldeTorSetAvatarModel model)
        {
            // verify the required parameter 'model' is set
            if (model == null)
                throw new ApiException(400, "Missing required parameter 'model' when calling CaldeTorApi->CaldeTorSetAvatar");

            // A fixed path. For example, every call posts to "/caldetor/avatar", and the avatar
            // data travels only in the serialized body.
            var path = "/caldetor/avatar";

            // No path or query values. The body built below carries all of the input.
            var pathParams = new Dictionary<String, String>();
            var queryParams = new Dictionary<String, String>();
            var headerParams = new Dictionary<String, String>(Configuration.DefaultHeader);
            var formParams = new Dictionary<String, String>();
            var fileParams = new Dictionary<String, FileParameter>();
            Object postBody = null;

            // to determine the Content-Type header
            var localVarHttpContentTypes = new String[] {
                "application/json",
                "text/json",
                "application/xml",
                "text/xml",
                "application/x-www-form-urlencoded",
                "application/x-lz4-msgpack",
                "application/x-lz4-msgpack2"
            };
            // The same seven body types as the other model-carrying POSTs. The chosen one labels
            // the serialized avatar model.
            var localVarHttpContentType = Configuration.ApiClient.SelectHeaderContentType(localVarHttpContentTypes);

            // to determine the Accept header
            var localVarHttpHeaderAccepts = new String[] {
            };
            // No reply model is read, so no accept types are offered.
            var localVarHttpHeaderAccept = Configuration.ApiClient.SelectHeaderAccept(localVarHttpHeaderAccepts);
            if (localVarHttpHeaderAccept != null)
                headerParams.Add("Accept", localVarHttpHeaderAccept);

            // set "format" to json by default
            // e.g. /pet/{petId}.{format} becomes /pet/{petId}.json
            pathParams.Add("format", "json");
            // model passed the null check above. A byte[] would be sent raw, and the avatar model
            // object is serialized first.
            if (model != null && model.GetType() != typeof(byte[]))
            {
                // ApiClient.Serialize turns the avatar model into the request body.
                postBody = Configuration.ApiClient.Serialize(model); // http body (model) parameter
            }
            else
            {
                // Raw byte arrays go out unchanged.
                postBody = model; // byte array
            }
            // authentication setting, if any
            String apiKeyValue;
            // The usual credential lookup.
            apiKeyValue = Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(apiKeyValue))
                headerParams["Authorization"] = "Token " + apiKeyValue;
            if (!String.IsNullOrEmpty(Configuration.AccessToken))
                headerParams["Authorization"] = "Bearer " + Configuration.AccessToken;

            // make the HTTP request
            IRestResponse localVarResponse = (IRestResponse)await Configuration.ApiClient.CallApiAsync(path,
                Method.POST, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, localVarHttpContentType);

            // Status of the avatar upload.
            int localVarStatusCode = (int)localVarResponse.StatusCode;

            if (ExceptionFactory != null)
            {
                // The operation name for the factory.
                Exception exception = ExceptionFactory("CaldeTorSetAvatar", localVarResponse);
                if (exception != null) throw exception;
            }

            // Returns status and headers only, with null data.
            return new ApiResponse<Object>(localVarStatusCode,
                localVarResponse.Headers.ToDictionary(x => x.Key, x => x.Value.ToString())
                , null);
        }

    }
}
