/*
 * Exception for a failed API call that keeps the given error code; WmStatusCode, Handled and
 * IsCompletingOperation stay zero or false until set.
 */
using System;

namespace Api.Core.Exceptions
{
    public class ApiCallException: Exception
    {
        public ApiCallException(int errorCode, string message): base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; set; }
        public int WmStatusCode { get; set; }

        public bool Handled { get; set; }
        public bool IsCompletingOperation { get; set; }
    }
}
