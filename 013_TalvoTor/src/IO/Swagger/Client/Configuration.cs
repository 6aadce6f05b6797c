using System;
using System.Collections.Generic;
using System.Linq;

namespace IO.Swagger.Client
{
    /// <summary>
    /// What the API classes send with every call: the client, default headers, the API keys
    /// (with their prefixes), the OAuth access token, the timeout and the user agent.
    /// </summary>
    public class Configuration
    {
        private static Configuration _default;

        public Configuration(ApiClient apiClient = null,
            Dictionary<String, String> defaultHeader = null,
            Dictionary<String, String> apiKey = null,
            Dictionary<String, String> apiKeyPrefix = null,
            string accessToken = null,
            // The next four are part of the generated signature; this client sends no basic auth,
            // keeps no temporary files and writes dates in ISO 8601.
            string username = null,
            string password = null,
            string tempFolderPath = null,
            string dateTimeFormat = null,
            int timeout = 100000,
            string userAgent = null)
        {
            ApiClient = apiClient ?? new ApiClient();
            DefaultHeader = defaultHeader ?? new Dictionary<String, String>();
            ApiKey = apiKey ?? new Dictionary<String, String>();
            ApiKeyPrefix = apiKeyPrefix ?? new Dictionary<String, String>();
            AccessToken = accessToken;
            Timeout = TimeSpan.FromMilliseconds(timeout);
            UserAgent = userAgent;
        }

        /// <summary>
        /// The configuration of API classes made without one.
        /// </summary>
        public static Configuration Default
        {
            get => _default ?? (_default = new Configuration());
            set => _default = value;
        }

        /// <summary>
        /// Any status of 400 or more becomes an ApiException carrying the status and the body.
        /// </summary>
        public static readonly ExceptionFactory DefaultExceptionFactory = (methodName, response) =>
        {
            int status = (int)response.StatusCode;
            if (status >= 400)
                return new ApiException(status, String.Format("Error calling {0}: {1}", methodName, response.Content));
            return null;
        };

        public ApiClient ApiClient { get; set; }

        public Dictionary<String, String> DefaultHeader { get; set; }

        public Dictionary<String, String> ApiKey { get; set; }

        public Dictionary<String, String> ApiKeyPrefix { get; set; }

        public String AccessToken { get; set; }

        public String UserAgent { get; set; }

        /// <summary>
        /// How long a call may take; null waits without end.
        /// </summary>
        public TimeSpan? Timeout
        {
            get => ApiClient.RestClient.Timeout;
            set => ApiClient.RestClient.Timeout = value;
        }

        /// <summary>
        /// The API key of that name with its prefix ("prefix key"), the key alone when it has no
        /// prefix, null when there is no key.
        /// </summary>
        public string GetApiKeyWithPrefix(string apiKeyIdentifier)
        {
            if (!ApiKey.TryGetValue(apiKeyIdentifier, out var apiKeyValue))
                return null;
            if (ApiKeyPrefix.TryGetValue(apiKeyIdentifier, out var apiKeyPrefix) && !String.IsNullOrEmpty(apiKeyPrefix))
                return apiKeyPrefix + " " + apiKeyValue;
            return apiKeyValue;
        }
    }
}
