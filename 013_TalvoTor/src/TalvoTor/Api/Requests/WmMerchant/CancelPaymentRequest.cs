/*
 * Cancels a WmMerchant payment identified by Sid, with an optional scanned URL. It returns no
 * result.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;

namespace TalvoTor.Api.Requests.WmMerchant
{
    public class CancelPaymentRequest : ApiRequestContext<IWmMerchantApi>
    {
        public string Sid { get; set; }
        /// <summary>
        /// Not set by the constructor, so it is sent as null unless assigned first.
        /// </summary>
        public string ScannedUrl { get; set; }

        public CancelPaymentRequest(string sid) { Sid = sid; }

        public override Task ExecuteImpl(IWmMerchantApi api) =>
            api.WmMerchantCancelAsync(Sid, ScannedUrl);
    }
}
