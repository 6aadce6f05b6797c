/*
 * Reads the state of a QR token identified by a Guid, which the constructor stores and Execute
 * passes unchanged to the user-devices API.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.UserDevices
{
    public class GetQrTokenStateRequest : ApiRequestContext<TalvoTorWebModelsUserDevicesQrTokenStateModel, IUserDevicesApi>
    {
        public GetQrTokenStateRequest(Guid id)
        {
            Id = id;
        }

        public override Task<TalvoTorWebModelsUserDevicesQrTokenStateModel> Execute(IUserDevicesApi api)
        {
            return api.UserDevicesGetQrTokenStateAsync(Id);
        }

        public Guid Id { get; set; }
    }
}
