/*
 * Retrieves invite information for a group identified by its string id via the CaldeTor API and
 * returns the group invite info model.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class GetGroupInviteInfoRequest : ApiRequestContext<TalvoTorWebModelsCaldeTorGroupInviteInfoModel, ICaldeTorApi>, IRetriableRequest
    {
        public string GroupId { get; set; }

        public GetGroupInviteInfoRequest(string groupId)
        {
            GroupId = groupId;
        }

        public override Task<TalvoTorWebModelsCaldeTorGroupInviteInfoModel> Execute(ICaldeTorApi api)
        {
            // GroupId is forwarded without checks, so a null or empty id reaches the generated
            // client unchanged.
            return api.CaldeTorGetGroupInviteInfoAsync(GroupId);
        }
    }
}
