using Api.Core.Exceptions;

namespace IO.Swagger.Client
{
    /// <summary>
    /// Adds no members; error code and message pass straight to ApiCallException.
    /// </summary>
    public class ApiException : ApiCallException
    {
        /// <summary>
        /// Constructs the ApiException with specified error code and message.
        /// </summary>
        public ApiException (int errorCode, string message) : base (errorCode, message)
        {
        }

    }
}
