using RestSharp.Portable;

namespace IO.Swagger.Client
{
    /// <summary>
    /// Creates an exception instance for the response
    /// </summary>
    /// <param name="methodName"></param>
    /// <param name="response"></param>
    /// <returns></returns>
    public delegate System.Exception ExceptionFactory(string methodName, IRestResponse response);
}
