/*
 * Lists the stored withdrawal addresses for one purse. The purse string from the constructor is
 * passed to CryptoWithdrawGetStoredWithdrawAddressesAsync, whose task yields a list of stored
 * address models. The request is marked IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CryptoWithdraw
{
    public class GetStoredWithdrawAddressesRequest : ApiRequestContext<List<TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel>, ICryptoWithdrawApi>, IRetriableRequest
    {
        public string Purse { get; set; }

        public GetStoredWithdrawAddressesRequest(string purse)
        {
            Purse = purse;
        }

        public override Task<List<TalvoTorWebModelsCryptoWithdrawStoredWithdrawAddressModel>> Execute(ICryptoWithdrawApi api)
        {
            return api.CryptoWithdrawGetStoredWithdrawAddressesAsync(Purse);
        }
    }
}
