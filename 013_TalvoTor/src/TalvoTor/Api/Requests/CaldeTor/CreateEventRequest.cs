/*
 * Creates a CaldeTor event from a create model and returns the resulting event view model. It is
 * not marked retriable.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class CreateEventRequest
        : ApiRequestContext<TalvoTorWebModelsCaldeTorEventViewModel, ICaldeTorApi>
    {
        public TalvoTorWebModelsCaldeTorCreateEventModel Model { get; set; }

        public CreateEventRequest(TalvoTorWebModelsCaldeTorCreateEventModel model)
        {
            Model = model;
        }

        /// <summary>
        /// Model is forwarded as is, with no checks or changes here.
        /// </summary>
        public override Task<TalvoTorWebModelsCaldeTorEventViewModel> Execute(ICaldeTorApi api) =>
            api.CaldeTorCreateEventAsync(Model);
    }
}
