/*
 * Requests a files session id string from IWmFilesApi with a parameterless call. The request is
 * marked retriable.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;

namespace Api.Core.Requests.WmFiles
{
    public class GetSessionIdRequest : ApiRequestContext<string, IWmFilesApi>, IRetriableRequest
    {
        public override Task<string> Execute(IWmFilesApi api)
        {
            return api.WmFilesGetSessionIdAsync();
        }
    }

}
