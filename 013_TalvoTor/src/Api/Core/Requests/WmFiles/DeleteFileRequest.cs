/*
 * Deletes one file by its string id through IWmFilesApi. It returns no value and, unlike the read
 * requests, is not marked retriable.
 */
using System.Threading.Tasks;
using IO.Swagger.Api;

namespace Api.Core.Requests.WmFiles
{
    public class DeleteFileRequest : ApiRequestContext<IWmFilesApi>
    {
        public string Id { get; set; }

        public DeleteFileRequest(string id)
        {
            Id = id;
        }

        public override Task ExecuteImpl(IWmFilesApi api)
        {
            return api.WmFilesDeleteFileAsync(Id);
        }
    }
}
