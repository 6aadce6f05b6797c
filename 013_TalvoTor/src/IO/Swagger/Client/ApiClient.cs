using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Api.Core;
using RestSharp.Portable;
using RestSharp.Portable.HttpClient;

namespace IO.Swagger.Client
{
    /// <summary>
    /// Sends the calls of the API classes through a RestClient. Bodies go out and come back
    /// through the Serializer, whose MIME type names the wire format.
    /// </summary>
    public class ApiClient
    {
        public ApiClient(String basePath = null)
        {
            RestClient = basePath == null ? new RestClient() : new RestClient(basePath);
            // Error statuses come back as responses, so the API classes' ExceptionFactory sees them.
            RestClient.IgnoreResponseStatusCode = true;
        }

        public RestClient RestClient { get; set; }

        public Configuration Configuration { get; set; }

        public IApiSerializer Serializer { get; set; }

        /// <summary>
        /// Fills path, query, header and form parameters, files and the body into one request and
        /// sends it. The answer is the IRestResponse.
        /// </summary>
        public async Task<Object> CallApiAsync(String path, Method method, Dictionary<String, String> queryParams, Object postBody,
            Dictionary<String, String> headerParams, Dictionary<String, String> formParams,
            Dictionary<String, RestSharp.Portable.FileParameter> fileParams, Dictionary<String, String> pathParams,
            String contentType)
        {
            var request = new RestRequest(path, method);
            foreach (var p in pathParams)
                request.AddUrlSegment(p.Key, p.Value);
            foreach (var p in queryParams)
                request.AddQueryParameter(p.Key, p.Value);
            foreach (var p in headerParams)
                request.AddHeader(p.Key, p.Value);
            if (Configuration?.UserAgent != null && !headerParams.ContainsKey("User-Agent"))
                request.AddHeader("User-Agent", Configuration.UserAgent);
            foreach (var p in formParams)
                request.AddParameter(p.Key, p.Value);
            foreach (var p in fileParams)
            {
                p.Value.Name = p.Value.Name ?? p.Key;
                request.AddFile(p.Value);
            }

            if (postBody is byte[] bytes)
                request.AddBody(bytes, contentType);
            else if (postBody is string text)
                request.AddBody(Encoding.UTF8.GetBytes(text), contentType);
            else if (postBody != null)
                request.AddBody(Serialize(postBody), contentType);

            return await RestClient.Execute(request).ConfigureAwait(false);
        }

        /// <summary>
        /// The body of a call in the wire format.
        /// </summary>
        public byte[] Serialize<T>(T obj)
        {
            return Serializer.Serialize(obj);
        }

        /// <summary>
        /// Reads the body of a response as T; an empty body gives default(T).
        /// </summary>
        public T Deserialize<T>(IRestResponse response)
        {
            if (typeof(T) == typeof(byte[]))
                return (T)(object)response.RawBytes;
            if (response.RawBytes == null || response.RawBytes.Length == 0)
                return default(T);
            return Serializer.Deserialize<T>(response);
        }

        /// <summary>
        /// The Content-Type of a body: the serializer's type when the call accepts it, else the
        /// first one listed; null when the call sends no body.
        /// </summary>
        public String SelectHeaderContentType(String[] contentTypes)
        {
            if (contentTypes.Length == 0)
                return null;
            if (Serializer != null && contentTypes.Contains(Serializer.MimeType))
                return Serializer.MimeType;
            return contentTypes[0];
        }

        /// <summary>
        /// The Accept header: the serializer's type when the call answers in it, else all listed;
        /// null when the call answers nothing.
        /// </summary>
        public String SelectHeaderAccept(String[] accepts)
        {
            if (accepts.Length == 0)
                return null;
            if (Serializer != null && accepts.Contains(Serializer.MimeType))
                return Serializer.MimeType;
            return String.Join(",", accepts);
        }

        /// <summary>
        /// A parameter as it goes into a path, query or form: dates in ISO 8601, lists joined by
        /// commas, numbers in the invariant culture.
        /// </summary>
        public string ParameterToString(object obj)
        {
            if (obj is DateTime date)
                return date.ToString("o", CultureInfo.InvariantCulture);
            if (obj is DateTimeOffset offset)
                return offset.ToString("o", CultureInfo.InvariantCulture);
            if (obj is bool b)
                return b ? "true" : "false";
            if (obj is IList list)
                return String.Join(",", list.Cast<object>().Select(ParameterToString));
            return Convert.ToString(obj, CultureInfo.InvariantCulture);
        }

        public string EscapeString(string str)
        {
            return Uri.EscapeDataString(str);
        }
    }
}
