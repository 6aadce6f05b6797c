/*
 * Asks the confirmation API to resend the SMS with the stored id. It uses the result-less
 * ApiRequestContext base, so it overrides ExecuteImpl and returns a plain Task.
 */
using Api.Core;
using IO.Swagger.Api;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.Confirmation
{
    public class ResendSmsRequest : ApiRequestContext<IConfirmationApi>
    {
        public string SmsId { get; set; }

        public ResendSmsRequest(string smsId)
        {
            SmsId = smsId;
        }

        public override Task ExecuteImpl(IConfirmationApi api)
        {
            return api.ConfirmationResendSmsAsync(SmsId);
        }
    }
}
