/*
 * Adds one bulk call that marks messages read by sending PUT /messages with the integer ids as
 * indexed query keys and no body. It follows the same order as the other hand-built calls: null
 * check, copied default headers, Accept selection, path and query parameters, Authorization,
 * CallApiAsync, then the optional ExceptionFactory, and it returns status and headers with null
 * data.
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
    public static class MessagesApiExtensions
    {
        public static async Task<ApiResponse<object>> MessagesBulkMarkAsReadAsync(
            this IMessagesApi api,
            List<int> ids)
        {
            // verify the required parameter 'ids' is set
            if (ids == null)
            {
                // The error text, like the ExceptionFactory call below, names the operation
                // MessagesPut rather than this method's name.
                throw new ApiException(400, "Missing required parameter 'ids' when calling MessagesApi->MessagesPut");
            }

            var path = "/messages";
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
                // ids [7, 8] become ids[0]=7 and ids[1]=8; an empty list sends no ids keys.
                queryParams.Add($"ids[{i}]", ids[i].ToString());
            }

            // GetApiKeyWithPrefix is called twice, once to test and once to build the header; the
            // Bearer value set afterwards replaces this Token value when AccessToken is present.
            if (!String.IsNullOrEmpty(api.Configuration.GetApiKeyWithPrefix("Token")))
            {
                headerParams["Authorization"] = "Token " + api.Configuration.GetApiKeyWithPrefix("Token");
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
                Exception exception = api.ExceptionFactory("MessagesPut", response);
                if (exception != null) throw exception;
            }

            // The body is not read, so Data is always null.
            return new ApiResponse<object>(statusCode,
                response.Headers.ToDictionary(x => x.Key, x => x.Value.ToString()),
                null);
        }
    }
}
