/*
 * Queries the status of a sent SMS by its string id. The id from the constructor is forwarded to
 * ConfirmationGetSmsStatusAsync, and the request is marked IRetriableRequest, unlike
 * ResendSmsRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Confirmation
{
    public class GetSmsStatusRequest : ApiRequestContext<TalvoTorWebModelsConfirmationSmsStatusModel, IConfirmationApi>, IRetriableRequest
    {
        public string SmsId { get; set; }

        public GetSmsStatusRequest(string smsId)
        {
            SmsId = smsId;
        }

        public override Task<TalvoTorWebModelsConfirmationSmsStatusModel> Execute(IConfirmationApi api)
        {
            return api.ConfirmationGetSmsStatusAsync(SmsId);
        }
    }
}
