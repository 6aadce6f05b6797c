/*
 * Starts a crypto withdrawal from a purse to an address. The constructor stores the purse, address
 * and withdraw model, and Execute passes them to CryptoWithdrawInitiateWithdrawAsync.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CryptoWithdraw
{
    public class InitWithdrawRequest : ApiRequestContext<TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult, ICryptoWithdrawApi>, IRetriableRequest
    {
        public string Address { get; set; }

        public string Purse { get; set; }

        public TalvoTorWebModelsCryptoWithdrawWithdrawModel Model { get; set; }

        public InitWithdrawRequest(string purse, string address, TalvoTorWebModelsCryptoWithdrawWithdrawModel model)
        {
            Purse = purse;
            Address = address;
            Model = model;
        }

        /// <summary>
        /// Purse is passed before Address here, which matches the constructor rather than the order
        /// in which the properties are declared.
        /// </summary>
        public override Task<TalvoTorWebModelsCryptoWithdrawWithdrawInitiateResult> Execute(ICryptoWithdrawApi api)
        {
            return api.CryptoWithdrawInitiateWithdrawAsync(Purse, Address, Model);
        }
    }
}
