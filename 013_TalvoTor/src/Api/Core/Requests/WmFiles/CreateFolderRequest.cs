/*
 * Creates a folder with the caller's name under the given parent folder id and returns the new
 * folder item model.
 */
using IO.Swagger.Model;
using System.Threading.Tasks;
using IO.Swagger.Api;

namespace Api.Core.Requests.WmFiles
{
    public class CreateFolderRequest : ApiRequestContext<TalvoTorWebModelsWmFilesFolderItemModel, IWmFilesApi>
    {
        public string ParentId { get; set; }

        public TalvoTorWebModelsWmFilesCreateFolderModel Model { get; set; }

        public CreateFolderRequest(string id, string name)
        {
            // The name is wrapped in the create model at construction time, so any later change
            // has to go through Model.
            Model = new TalvoTorWebModelsWmFilesCreateFolderModel(name);
            ParentId = id;
        }

        public override Task<TalvoTorWebModelsWmFilesFolderItemModel> Execute(IWmFilesApi api)
        {
            return api.WmFilesCreateFolderAsync(ParentId, Model);
        }
    }
}
