/*
 * Sends a parameterless registration call through IndxRegisterAsync and returns no value.
 */
using IO.Swagger.Api;
using Api.Core;

namespace TalvoTor.Api.Requests.Indx
{
    public class RegisterRequest : ApiRequestContext<IIndxApi>
    {
        public override System.Threading.Tasks.Task ExecuteImpl(IIndxApi api)
        {
            return api.IndxRegisterAsync();
        }
    }
}
