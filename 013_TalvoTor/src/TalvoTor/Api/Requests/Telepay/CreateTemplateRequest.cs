/*
 * Holds the arguments for creating a Telepay template and replays them on ExecuteImpl. ExecuteImpl
 * forwards the int Id and the model to ITelepayApi and returns a Task with no result value.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Telepay
{
    public class CreateTemplateRequest : ApiRequestContext<ITelepayApi>
    {
        public CreateTemplateRequest(int id, TalvoTorWebModelsTelepayCreateTemplateModel model)
        {
            Model = model;
            Id = id;
        }

        public override Task ExecuteImpl(ITelepayApi api)
        {
            return api.TelepayCreateTemplateAsync(Id, Model);
        }

        public TalvoTorWebModelsTelepayCreateTemplateModel Model { get; set; }

        public int Id { get; set; }
    }
}
