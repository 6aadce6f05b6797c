/*
 * Groups four check-in calls on IWmCheckInApi: accepting or rejecting a location request by id,
 * sending a location model, and creating a location request for a wmid. The first three return the
 * API's create result untouched and carry IRetriableRequest. The create call does not carry it,
 * and it returns only the new id.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api.Core.Checkin;

namespace TalvoTor.Api.Requests.WmCheckIn
{
    public class AcceptLocationRequestRequest: ApiRequestContext<TalvoTorWebModelsCreateResult, IWmCheckInApi>, IRetriableRequest
    {
        public AcceptLocationRequestRequest(long id, TalvoTorWebModelsWmCheckInAcceptRequestModel model)
        {
            Id = id;
            Model = model;
        }

        public override Task<TalvoTorWebModelsCreateResult> Execute(IWmCheckInApi api)
        {
            // The long Id is narrowed with an int cast, so only ids within int range reach the API
            // unchanged; the reject call below does the same.
            return api.WmCheckInAcceptAsync((int) Id, Model);
        }

        public long Id { get; set; }

        public TalvoTorWebModelsWmCheckInAcceptRequestModel Model { get; set; }
    }


    public class RejectLocationRequestRequest : ApiRequestContext<TalvoTorWebModelsCreateResult, IWmCheckInApi>, IRetriableRequest
    {
        public RejectLocationRequestRequest(long id)
        {
            Id = id;
        }

        public override Task<TalvoTorWebModelsCreateResult> Execute(IWmCheckInApi api)
        {
            return api.WmCheckInRejectAsync((int)Id);
        }

        public long Id { get; set; }
    }
    
    public class SendLocationRequest : ApiRequestContext<TalvoTorWebModelsCreateResult, IWmCheckInApi>, IRetriableRequest
    {
        public SendLocationRequest(TalvoTorWebModelsWmCheckInSendLocationModel model)
        {
            Model = model;
        }

        public override Task<TalvoTorWebModelsCreateResult> Execute(IWmCheckInApi api)
        {
            return api.WmCheckInSendLocationAsync(Model);
        }

        public TalvoTorWebModelsWmCheckInSendLocationModel Model { get; set; }
    }

    public class SendLocationRequestRequest : ApiRequestContext<long, IWmCheckInApi>
    {
        public SendLocationRequestRequest(string wmid, LocationRequestType type)
        {
            Wmid = wmid;
            Type = type;
        }

        public override async Task<long> Execute(IWmCheckInApi api)
        {
            // The Type enum is sent as its int value. ConfigureAwait(false) lets the continuation
            // that reads response.Id run off the caller's context.
            var response = await api.WmCheckInCreateAsync(new TalvoTorWebModelsWmCheckInLocationRequestModel(Wmid, (int) Type)).ConfigureAwait(false);
            return response.Id;
        }

        /// <summary>
        /// Wmid is packed with Type into a new location request model on each Execute.
        /// </summary>
        public string Wmid { get; set; }

        public LocationRequestType Type { get; set; }
    }
}
