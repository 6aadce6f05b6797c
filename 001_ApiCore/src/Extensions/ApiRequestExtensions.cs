/*
 * Decides whether a request may be retried: DisableRetry wins, otherwise the request must
 * implement IRetriableRequest.
 */
namespace Api.Core.Extensions
{
    public static class ApiRequestExtensions
    {
        public static bool IsRequestRetriable(this ApiRequestContextBase req)
        {
            if (req.DisableRetry) return false;
            return req is IRetriableRequest;
        }
    }
}
