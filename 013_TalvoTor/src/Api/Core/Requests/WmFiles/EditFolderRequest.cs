/*
 * Edits a folder by its id and returns the updated folder item model from WmFilesEditFolderAsync.
 * It shares the model type with EditFileRequest and is not marked retriable.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace Api.Core.Requests.WmFiles
{
    public class EditFolderRequest : ApiRequestContext<TalvoTorWebModelsWmFilesFolderItemModel, IWmFilesApi>
    {
        public string Id { get; set; }

        public TalvoTorWebModelsWmFilesEditFolderModel Model { get; set; }

        public EditFolderRequest(string id, TalvoTorWebModelsWmFilesEditFolderModel model)
        {
            Model = model;
            Id = id;
        }

        public override Task<TalvoTorWebModelsWmFilesFolderItemModel> Execute(IWmFilesApi api)
        {
            return api.WmFilesEditFolderAsync(Id, Model);
        }
    }
}
