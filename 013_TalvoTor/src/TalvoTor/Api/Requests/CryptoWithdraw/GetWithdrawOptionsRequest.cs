/*
 * Asks for crypto withdrawal options for a purse. The constructor stores the purse and an options
 * model, and Execute forwards both, purse first, to CryptoWithdrawGetWithdrawOptionsAsync.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CryptoWithdraw
{
    public class GetWithdrawOptionsRequest : ApiRequestContext<TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel, ICryptoWithdrawApi>, IRetriableRequest
    {
        public TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel Model { get; set; }

        public string Purse { get; set; }

        public GetWithdrawOptionsRequest(string purse, TalvoTorWebModelsCryptoWithdrawGetWithdrawOptionsModel model)
        {
            Purse = purse;
            Model = model;
        }

        /// <summary>
        /// Model is sent as given, and nothing here fills in defaults or checks for null.
        /// </summary>
        public override Task<TalvoTorWebModelsCryptoWithdrawWithdrawOptionsModel> Execute(ICryptoWithdrawApi api)
        {
            return api.CryptoWithdrawGetWithdrawOptionsAsync(Purse, Model);
        }
    }
}
