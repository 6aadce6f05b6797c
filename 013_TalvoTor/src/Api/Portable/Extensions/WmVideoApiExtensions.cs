/*
 * Adds a GET call that fetches details of several video rooms at once, passing Guid ids as indexed
 * query keys on /wmVideo/room. Headers and parameters are built in the same order as the other
 * hand-built calls, the request goes through the configured ApiClient, the optional
 * ExceptionFactory may throw, and the body is deserialized into room detail models, of which only
 * the list is returned.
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
    public static class WmVideoApiExtensions
    {
        public static async Task<List<TalvoTorWebModelsWmVideoRoomDetailsModel>>
            WmVideoGetRoomStates(this IWmVideoApi api,
                List<Guid> ids)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
            {
                // An empty list is allowed and sends no ids keys.
                throw new ApiException(400,
                    "Missing required parameter 'ids' when calling WmVideoApi->WmVideoGetRoomStates");
            }

            var path = "/wmVideo/room";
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
                {"application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"};
            var accept = api.Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            pathParams.Add("format", "json");
            for (int i = 0; i < ids.Count; i++)
            {
                // Guid.ToString uses the hyphenated 32-digit form, so each value is a 36-character
                // string; two ids give keys ids[0] and ids[1].
                queryParams.Add($"ids[{i}]", ids[i].ToString());
            }

            String token = api.Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(token))
            {
                headerParams["Authorization"] = "Token " + token;
            }

            if (!String.IsNullOrEmpty(api.Configuration.AccessToken))
            {
                // AccessToken overrides any Token value, since this assignment runs second.
                headerParams["Authorization"] = "Bearer " + api.Configuration.AccessToken;
            }

            // make the HTTP request
            var response = (IRestResponse) await api.Configuration.ApiClient.CallApiAsync(path,
                Method.GET, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;
            if (api.ExceptionFactory != null)
            {
                Exception exception = api.ExceptionFactory("WmVideoGetRoomStates", response);
                // If no ExceptionFactory is configured, an error response still reaches
                // Deserialize below.
                if (exception != null) throw exception;
            }

            // Status and headers go into the ApiResponse, but only Data, the deserialized list, is
            // returned to the caller.
            return new ApiResponse<List<TalvoTorWebModelsWmVideoRoomDetailsModel>>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                api.Configuration.ApiClient.Deserialize<List<TalvoTorWebModelsWmVideoRoomDetailsModel>>(response)).Data;
        }
    }
}
