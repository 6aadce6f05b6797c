/*
 * Removes a reaction of a given type from a discussion within a group; unlike the other no-result
 * CaldeTor requests here, it also implements IRetriableRequest.
 */
using Api.Core;
using IO.Swagger.Api;
using System.Threading.Tasks;
using TalvoTor.Api.Core.CaldeTor;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class RemoveDiscussionReactionsRequest : ApiRequestContext<ICaldeTorApi>, IRetriableRequest
    {
        public int DiscussId { get; set; }
        public UserReactionType Reaction { get; }
        public string GroupId { get; set; }

        public RemoveDiscussionReactionsRequest(int discussId, UserReactionType reaction, string group)
        {
            DiscussId = discussId;
            Reaction = reaction;
            GroupId = group;
        }

        public override Task ExecuteImpl(ICaldeTorApi api)
        {
            // Reaction goes out as its integer value and is read-only after construction, while
            // DiscussId and GroupId can still be reassigned.
            return api.CaldeTorRemoveDiscussionReactionAsync(DiscussId, (int)Reaction, GroupId);
        }
    }
}
