namespace Api.Core
{
    /// <summary>
    /// Marks a request that may be sent again when it fails on the network (see
    /// ApiRequestExtensions.IsRequestRetriable).
    /// </summary>
    public interface IRetriableRequest
    {
    }
}
