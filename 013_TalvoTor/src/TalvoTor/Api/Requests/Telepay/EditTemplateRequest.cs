/*
 * Holds a long template id and an edit model, and ExecuteImpl forwards both unchanged to the
 * Telepay edit call. Unlike the create request, the id here is a long rather than an int.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Telepay
{
    public class EditTemplateRequest : ApiRequestContext<ITelepayApi>
    {
        public EditTemplateRequest(long id, TalvoTorWebModelsTelepayEditTemplateModel model)
        {
            Model = model;
            Id = id;
        }

        public override Task ExecuteImpl(ITelepayApi api)
        {
            return api.TelepayEditTemplateAsync(Id, Model);
        }

        public TalvoTorWebModelsTelepayEditTemplateModel Model { get; set; }

        public long Id { get; set; }
    }
}
