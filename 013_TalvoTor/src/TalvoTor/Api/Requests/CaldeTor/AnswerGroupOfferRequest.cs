/*
 * Answers a CaldeTor group offer by either agreeing to it or declining it.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class AnswerGroupOfferRequest : ApiRequestContext<ICaldeTorApi>
    {
        public AnswerGroupOfferRequest(int offerId, bool accept)
        {
            OfferId = offerId;
            Accept = accept;
        }

        public int OfferId { get; set; }
        public bool Accept { get; set; }

        /// <summary>
        /// Accept picks the endpoint. True calls the agree method, false calls the disagree method,
        /// and both get the same OfferId.
        /// </summary>
        public override Task ExecuteImpl(ICaldeTorApi api) =>
            Accept ? api.CaldeTorGroupOfferAgreeAsync(OfferId) : api.CaldeTorGroupOfferDisagreeAsync(OfferId);
    }
}
