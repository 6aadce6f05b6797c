/*
 * Adds one bulk call that marks files read by sending PUT /wmfiles/files/read with string ids as
 * indexed query keys and no body. It builds headers and parameters in the same order as the other
 * hand-built calls, sends through the configured ApiClient, lets the optional ExceptionFactory
 * raise an error, and returns only status code and headers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using IO.Swagger.Api;
using IO.Swagger.Client;
using RestSharp.Portable;
using FileParameter = RestSharp.Portable.FileParameter;

namespace Api.Portable.Extensions
{
    public static class WmFilesApiExtensions
    {
        public static async Task<ApiResponse<object>> WmFilesBulkMarkReadAsync(this IWmFilesApi api,
            List<string> ids)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
            {
                // Only a null list is refused; an empty one still sends the PUT with no ids keys.
                throw new ApiException(400,
                    "Missing required parameter 'ids' when calling WmFilesApi->WmFilesMarkRead");
            }

            var path = "/wmfiles/files/read";
            var pathParams = new Dictionary<string, string>();
            var queryParams = new Dictionary<string, string>();
            var headerParams = new Dictionary<string, string>(api.Configuration.DefaultHeader);
            var formParams = new Dictionary<string, string>();
            var fileParams = new Dictionary<string, FileParameter>();
            object postBody = null;
            var contentTypes = new string[]
            {};
            var contentType = api.Configuration.ApiClient.SelectHeaderContentType(contentTypes);
            // Although a full accept list is offered, the response body is never deserialized.
            var accepts = new string[]
                {"application/json", "text/json", "application/xml", "text/xml", "application/x-lz4-msgpack", "application/x-lz4-msgpack2"};
            var accept = api.Configuration.ApiClient.SelectHeaderAccept(accepts);
            if (accept != null)
                headerParams.Add("Accept", accept);

            pathParams.Add("format", "json");
            for (int i = 0; i < ids.Count; i++)
            {
                // Ids are added as given, without conversion: a and b give ids[0]=a and ids[1]=b,
                // and a null element is stored as a null value.
                queryParams.Add($"ids[{i}]", ids[i]);
            }

            String token = api.Configuration.GetApiKeyWithPrefix("Token");
            if (!String.IsNullOrEmpty(token))
            {
                headerParams["Authorization"] = "Token " + token;
            }

            if (!String.IsNullOrEmpty(api.Configuration.AccessToken))
            {
                // Bearer is written after Token, so AccessToken takes precedence when both exist.
                headerParams["Authorization"] = "Bearer " + api.Configuration.AccessToken;
            }

            // make the HTTP request
            var response = (IRestResponse) await api.Configuration.ApiClient.CallApiAsync(path,
                Method.PUT, queryParams, postBody, headerParams, formParams, fileParams,
                pathParams, contentType);

            int statusCode = (int) response.StatusCode;
            if (api.ExceptionFactory != null)
            {
                Exception exception = api.ExceptionFactory("WmFilesMarkRead", response);
                if (exception != null) throw exception;
            }

            // Data is null; callers read only the status code and the header values flattened with
            // ToString.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }
    }
}
