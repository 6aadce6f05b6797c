/*
 * Fetches a file's content model by its id. The constructor does not set Src or Read, so they are
 * sent as 0 and false unless the caller assigns them first.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace Api.Core.Requests.WmFiles
{
    public class GetFileRequest : ApiRequestContext<TalvoTorWebModelsWmFilesFolderContentModel, IWmFilesApi>, IRetriableRequest
    {
        public GetFileRequest(string id)
        {
            Id = id;
        }

        public string Id { get; set; }

        public int Src { get; set; }

        public bool Read { get; set; }

        public override Task<TalvoTorWebModelsWmFilesFolderContentModel> Execute(IWmFilesApi api)
        {
            return api.WmFilesGetFileAsync(Id, Src, Read);
        }
    }
}
