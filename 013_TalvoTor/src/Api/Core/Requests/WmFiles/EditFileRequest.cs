/*
 * Edits a file by its id and returns the updated folder item model from WmFilesEditFileAsync. It
 * sends the edit-folder model type, the same one EditFolderRequest uses, and it is not marked
 * retriable.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace Api.Core.Requests.WmFiles
{
    public class EditFileRequest : ApiRequestContext<TalvoTorWebModelsWmFilesFolderItemModel, IWmFilesApi>
    {
        public string Id { get; set; }

        public TalvoTorWebModelsWmFilesEditFolderModel Model { get; set; }

        public EditFileRequest(string id, TalvoTorWebModelsWmFilesEditFolderModel model)
        {
            Model = model;
            Id = id;
        }

        public override Task<TalvoTorWebModelsWmFilesFolderItemModel> Execute(IWmFilesApi api)
        {
            return api.WmFilesEditFileAsync(Id, Model);
        }
    }
}
