/*
 * Registers a push registration id by handing the given model to PushAddRegistrationIdAsync. It
 * returns no value, is not marked retriable, and passes the model through unchecked.
 */
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace Api.Core.Requests.Push
{
    public class AddRegistrationIdRequest : ApiRequestContext<IPushApi>
    {
        public TalvoTorWebModelsPushAddRegistrationIdModel Model { get; set; }

        public AddRegistrationIdRequest(TalvoTorWebModelsPushAddRegistrationIdModel model)
        {
            Model = model;
        }

        public override Task ExecuteImpl(IPushApi api)
        {
            return api.PushAddRegistrationIdAsync(Model);
        }
    }
}
