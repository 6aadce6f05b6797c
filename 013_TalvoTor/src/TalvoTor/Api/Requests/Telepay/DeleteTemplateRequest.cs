/*
 * Stores a long template id, and ExecuteImpl forwards it to the Telepay delete call; the returned
 * Task carries no result value.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;

namespace TalvoTor.Api.Requests.Telepay
{
    public class DeleteTemplateRequest : ApiRequestContext<ITelepayApi>
    {
        public DeleteTemplateRequest(long id)
        {
            Id = id;
        }

        public override Task ExecuteImpl(ITelepayApi api)
        {
            return api.TelepayDeleteTemplateAsync(Id);
        }

        public long Id { get; set; }
    }
}
