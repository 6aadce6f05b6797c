/*
 * Looks up a Telepay contractor by phone string: the constructor stores it in a private property,
 * and Execute passes it straight to the API and returns the contractor model.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.Telepay
{
    public class GetPhoneContractorRequest : ApiRequestContext<TalvoTorWebModelsTelepayPhoneContractorModel, ITelepayApi>, IRetriableRequest
    {
        public GetPhoneContractorRequest(string phone)
        {
            Phone = phone;
        }

        public override Task<TalvoTorWebModelsTelepayPhoneContractorModel> Execute(ITelepayApi api)
        {
            return api.TelepayGetPhoneContractorAsync(Phone);
        }

        private string Phone { get; set; }
    }
}
