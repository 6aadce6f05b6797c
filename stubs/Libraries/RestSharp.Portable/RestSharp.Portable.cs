// Stand-in for RestSharp.Portable (the request, response and method types): written from the
// calls of the app's API client; the HTTP work is done by System.Net.Http (see RestClient.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace RestSharp.Portable
{
    public enum Method
    {
        GET,
        POST,
        PUT,
        DELETE,
    }

    public interface IRestClient
    {
        Uri BaseUrl { get; set; }
        ICredentials Credentials { get; set; }
        IWebProxy Proxy { get; set; }
        CookieContainer CookieContainer { get; set; }
        bool IgnoreResponseStatusCode { get; set; }
        TimeSpan? Timeout { get; set; }
        Task<IRestResponse> Execute(IRestRequest request);
    }

    /// <summary>A file sent as one part of a multipart/form-data body.</summary>
    public class FileParameter
    {
        public string Name { get; set; }
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public byte[] Data { get; set; }
    }

    public interface IRestRequest
    {
        string Resource { get; set; }
        Method Method { get; set; }
        IDictionary<string, string> UrlSegments { get; }
        IList<KeyValuePair<string, string>> QueryParameters { get; }
        IList<KeyValuePair<string, string>> Headers { get; }
        IList<KeyValuePair<string, string>> FormParameters { get; }
        IList<FileParameter> Files { get; }
        byte[] Body { get; }
        string BodyContentType { get; }
    }

    public class RestRequest : IRestRequest
    {
        public RestRequest(string resource = null, Method method = Method.GET)
        {
            Resource = resource;
            Method = method;
        }

        public string Resource { get; set; }
        public Method Method { get; set; }
        public IDictionary<string, string> UrlSegments { get; } = new Dictionary<string, string>();
        public IList<KeyValuePair<string, string>> QueryParameters { get; } = new List<KeyValuePair<string, string>>();
        public IList<KeyValuePair<string, string>> Headers { get; } = new List<KeyValuePair<string, string>>();
        public IList<KeyValuePair<string, string>> FormParameters { get; } = new List<KeyValuePair<string, string>>();
        public IList<FileParameter> Files { get; } = new List<FileParameter>();
        public byte[] Body { get; private set; }
        public string BodyContentType { get; private set; }

        public RestRequest AddUrlSegment(string name, string value)
        {
            UrlSegments[name] = value;
            return this;
        }

        public RestRequest AddQueryParameter(string name, string value)
        {
            QueryParameters.Add(new KeyValuePair<string, string>(name, value));
            return this;
        }

        public RestRequest AddHeader(string name, string value)
        {
            Headers.Add(new KeyValuePair<string, string>(name, value));
            return this;
        }

        public RestRequest AddParameter(string name, string value)
        {
            FormParameters.Add(new KeyValuePair<string, string>(name, value));
            return this;
        }

        public RestRequest AddFile(FileParameter file)
        {
            Files.Add(file);
            return this;
        }

        public RestRequest AddBody(byte[] body, string contentType)
        {
            Body = body;
            BodyContentType = contentType;
            return this;
        }
    }

    /// <summary>Response headers: several values per name, names compared without case.</summary>
    public interface IHttpHeaders : IEnumerable<KeyValuePair<string, IEnumerable<string>>>
    {
        bool Contains(string name);
        IEnumerable<string> GetValues(string name);
    }

    public class HttpHeaders : IHttpHeaders
    {
        private readonly Dictionary<string, HeaderValues> _values = new Dictionary<string, HeaderValues>(StringComparer.OrdinalIgnoreCase);

        public void Add(string name, IEnumerable<string> values)
        {
            if (!_values.TryGetValue(name, out var list))
                _values[name] = list = new HeaderValues();
            list.Values.AddRange(values);
        }

        public bool Contains(string name) => _values.ContainsKey(name);

        public IEnumerable<string> GetValues(string name) =>
            _values.TryGetValue(name, out var list) ? list.Values : throw new InvalidOperationException($"No header {name}");

        public IEnumerator<KeyValuePair<string, IEnumerable<string>>> GetEnumerator() =>
            _values.Select(x => new KeyValuePair<string, IEnumerable<string>>(x.Key, x.Value)).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        /// <summary>The values of one header; as a string they read as the header line does.</summary>
        private class HeaderValues : IEnumerable<string>
        {
            public readonly List<string> Values = new List<string>();
            public IEnumerator<string> GetEnumerator() => Values.GetEnumerator();
            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
            public override string ToString() => string.Join(", ", Values);
        }
    }

    public interface IRestResponse
    {
        HttpStatusCode StatusCode { get; }
        IHttpHeaders Headers { get; }
        byte[] RawBytes { get; }
        string Content { get; }
    }

    public class RestResponse : IRestResponse
    {
        public HttpStatusCode StatusCode { get; set; }
        public IHttpHeaders Headers { get; set; } = new HttpHeaders();
        public byte[] RawBytes { get; set; }
        public string Content { get; set; }
    }
}
