/*
 * Holds settings shared by every request context; each new instance gets a fresh GUID string as
 * its RequestId.
 */
using System;
using Api.Core.Extensions;

namespace Api.Core
{
    public abstract class ApiRequestContextBase
    {
        protected ApiRequestContextBase()
        {
            RequestId = Guid.NewGuid().ToString();
        }

        public string RequestId { get; set; }
        public string Culture { get; set; }

        public int CustomTimeoutMs { get; set; }
        public bool DisableRetry { get; set; }

        public UserData UserData { get; set; }
    }
}
