/*
 * Fetches WmMerchant payment details either by Sid or by Gid, forwarding ScannedUrl. All inputs
 * are set through properties, since there is no constructor.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.WmMerchant
{
    public class GetMerchantPaymentDetailsRequest
        : ApiRequestContext<TalvoTorWebModelsWmMerchantPaymentDetailsModel, IWmMerchantApi>
    {
        public string Sid { get; set; }
        public string Gid { get; set; }
        public string ScannedUrl { get; set; }

        /// <summary>
        /// An empty or null Sid selects the Gid endpoint. Otherwise Sid wins even when Gid is also
        /// set. Both calls pass null as the second argument.
        /// </summary>
        public override Task<TalvoTorWebModelsWmMerchantPaymentDetailsModel>
            Execute(IWmMerchantApi api) =>
            string.IsNullOrEmpty(Sid)
                ? api.WmMerchantGet_0Async(Gid, null, ScannedUrl)
                : api.WmMerchantGetAsync(Sid, null, ScannedUrl);
    }
}
