/*
 * Creates a correspondent group from a name. The constructor wraps the name in a create-group
 * model up front, and ExecuteImpl sends that model to CorrespondentGroupCreateAsync, returning a
 * plain Task with no result.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CorrespondentGroup
{
    public class AddCorrespondentGroupRequest : ApiRequestContext<ICorrespondentGroupApi>
    {
        public TalvoTorWebModelsCorrespondentGroupCreateGroupModel Model { get; set; }

        public AddCorrespondentGroupRequest(string name)
        {
            Model = new TalvoTorWebModelsCorrespondentGroupCreateGroupModel(name);
        }

        public override Task ExecuteImpl(ICorrespondentGroupApi api)
        {
            return api.CorrespondentGroupCreateAsync(Model);
        }
    }
}
