/*
 * Adds three hand-built CaldeTor calls that send an integer id list as indexed query keys: one
 * reads feed stats, one marks a discussion read, one marks feed items read. Each rejects a null
 * list, copies the default headers, picks Accept, fills path and query parameters, sets
 * Authorization, sends through the configured ApiClient, then lets the optional ExceptionFactory
 * turn the response into an exception. Only the feed stats call deserializes a body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Client;
using IO.Swagger.Model;
using RestSharp.Portable;
using FileParameter = RestSharp.Portable.FileParameter;

namespace Api.Portable.Extensions
{
    public static class CaldeTorApiExtensions
    {
        /// <summary>
        /// Sends GET /caldetor/feed/stats and returns just the deserialized list, dropping the
        /// status code and headers that the wrapping ApiResponse holds.
        /// </summary>
        public static async Task<List<TalvoTorWebModelsCaldeTorFeedStatsViewModel>>
            CaldeTorGetFeedStatsAsync(this ICaldeTorApi api,
                List<int> ids,
                string group)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
            {
                // Only null is rejected; an empty list is accepted and simply adds no ids query
                // keys. The 400 code is set locally, before any request is sent.
                throw new ApiException(400,
                    "Missing required parameter 'ids' when calling CaldeTorApi->CaldeTorGetFeedStats");
            }

            var path = "/caldetor/feed/stats";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new Dictionary<string, string>();
            // Starts from a copy of DefaultHeader, so the Accept and Authorization entries set
            // below do not alter the shared configuration.
            var headerParams = new Dictionary<string, string>(api.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;
            var contentTypes = new string[]
            {};
            var contentType = api.Configuration.ApiClient.SelectHeaderContentType(contentTypes);
            var accepts = new string[]
                {"application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"};
            var accept = api.Configuration.ApiClient.SelectHeaderAccept(accepts);
            // Add is used, not the indexer, so DefaultHeader must not already hold an Accept key,
            // or Dictionary.Add throws ArgumentException.
            if (accept != null)
                headerParams.Add("Accept", accept);

            // The path template holds no {format} placeholder; the entry is passed to CallApiAsync
            // with the other path parameters.
            pathParams.Add("format", "json");
            for (int i = 0; i < ids.Count; i++)
            {
                // Each id gets its own indexed key: ids [5, 9] give ids[0]=5 and ids[1]=9. Keys
                // come from the index, so duplicate ids still get distinct keys and no Add
                // collides.
                queryParams.Add($"ids[{i}]", ids[i].ToString());
            }

            // A null group leaves the parameter out; an empty string is still added.
            if (group != null) queryParams.Add("group", api.Configuration.ApiClient.ParameterToString(group));

            // Token auth is set first and Bearer after it, so when both a Token key and an
            // AccessToken exist, the Bearer value overwrites Authorization.
            String token = api.Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(token))
            {
                headerParams["Authorization"] = "Token " + token;
            }

            if (!String.IsNullOrEmpty(api.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + api.Configuration.AccessToken;
            }

            // make the HTTP request
            var response = (IRestResponse) await api.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;
            if (api.ExceptionFactory != null)
            {
                // With no ExceptionFactory set, any status passes and the body is deserialized
                // regardless; the factory gets the operation name and may return null to accept
                // the response.
                Exception exception = api.ExceptionFactory("CaldeTorGetFeedStats", response);
                if (exception != null) throw exception;
            }

            return new ApiResponse<List<TalvoTorWebModelsCaldeTorFeedStatsViewModel>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                api.Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsCaldeTorFeedStatsViewModel>>(response)).Data;
        }

        /// <summary>
        /// Sends PUT /caldetor/discussion/{eventId} with the ids in the query; the returned Task
        /// carries no value, so failures surface only as exceptions.
        /// </summary>
        public static async Task CaldeTorMarkDiscussionReadAsync(this ICaldeTorApi api,
            int eventId,
            List<int> ids)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
            {
                throw new ApiException(400,
                    "Missing required parameter 'ids' when calling CaldeTorApi->CaldeTorMarkDiscussionRead");
            }

            // {eventId} is replaced from pathParams; 42 gives /caldetor/discussion/42.
            var path = "/caldetor/discussion/{eventId}";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new Dictionary<string, string>();
            var headerParams = new Dictionary<string, string>(api.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;
            var contentTypes = new string[]
            {};
            var contentType = api.Configuration.ApiClient.SelectHeaderContentType(contentTypes);
            // No accept types are listed, so the Accept value depends solely on how
            // SelectHeaderAccept treats an empty array; it is added only if non-null.
            var accepts = new string[]
            {};
            var accept = api.Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            pathParams.Add("format", "json");
            pathParams.Add("eventId", api.Configuration.ApiClient.ParameterToString(eventId));
            for (int i = 0; i < ids.Count; i++)
            {
                queryParams.Add($"ids[{i}]", ids[i].ToString());
            }

            String token = api.Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(token))
            {
                headerParams["Authorization"] = "Token " + token;
            }

            if (!String.IsNullOrEmpty(api.Configuration.AccessToken))
            {
                headerParams["Authorization"] = "Bearer " + api.Configuration.AccessToken;
            }

            // make the HTTP request
            var response = (IRestResponse) await api.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;
            if (api.ExceptionFactory != null)
            {
                Exception exception = api.ExceptionFactory("CaldeTorMarkDiscussionRead", response);
                // Without an ExceptionFactory, error statuses return normally here, because
                // nothing else inspects the status code.
                if (exception != null) throw exception;
            }
        }

        /// <summary>
        /// Sends PUT /caldetor/feed with the ids in the query and returns an ApiResponse holding
        /// the status code and headers, with null as its data.
        /// </summary>
        public static async Task<ApiResponse<object>> CaldeTorMarkFeedReadAsync(this ICaldeTorApi api,
            List<int> ids)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
            {
                throw new ApiException(400,
                    "Missing required parameter 'ids' when calling CaldeTorApi->CaldeTorMarkFeedRead");
            }

            var path = "/caldetor/feed";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new Dictionary<string, string>();
            var headerParams = new Dictionary<string, string>(api.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;
            var contentTypes = new string[]
            {};
            var contentType = api.Configuration.ApiClient.SelectHeaderContentType(contentTypes);
            var accepts = new string[]
            {};
            var accept = api.Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            pathParams.Add("format", "json");
            for (int i = 0; i < ids.Count; i++)
            {
                // An empty list sends the PUT with no ids keys at all, since only null was
                // rejected above.
                queryParams.Add($"ids[{i}]", ids[i].ToString());
            }

            String token = api.Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(token))
            {
                headerParams["Authorization"] = "Token " + token;
            }

            if (!String.IsNullOrEmpty(api.Configuration.AccessToken))
            {
                // Bearer again wins over Token when both are configured.
                headerParams["Authorization"] = "Bearer " + api.Configuration.AccessToken;
            }

            // make the HTTP request
            var response = (IRestResponse) await api.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;
            if (api.ExceptionFactory != null)
            {
                Exception exception = api.ExceptionFactory("CaldeTorMarkFeedRead", response);
                if (exception != null) throw exception;
            }

            // Data is always null because the response body is never deserialized; callers get
            // only the status code and headers.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }
    }
}
