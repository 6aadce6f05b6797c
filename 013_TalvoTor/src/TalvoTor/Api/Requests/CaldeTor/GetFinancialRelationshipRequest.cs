/*
 * Asks the CaldeTor API for the financial relationship model of one wmid string, which is passed
 * unchanged as the only argument.
 */
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using System.Threading.Tasks;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class GetFinancialRelationshipRequest : ApiRequestContext<TalvoTorWebModelsCaldeTorFinancialRelationshipModel, ICaldeTorApi>, IRetriableRequest
    {
        public string Wmid { get; set; }

        /// <summary>
        /// No validation happens here, so a null or empty wmid is forwarded as is.
        /// </summary>
        public GetFinancialRelationshipRequest(string wmid)
        {
            Wmid = wmid;
        }

        public override Task<TalvoTorWebModelsCaldeTorFinancialRelationshipModel> Execute(ICaldeTorApi api)
        {
            return api.CaldeTorGetFinancialRelationshipAsync(Wmid);
        }
    }
}
