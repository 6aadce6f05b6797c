/*
 * Wraps the CaldeTor call that adds a user reaction to a discussion item within a group. It is
 * marked IRetriableRequest and returns no result.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using TalvoTor.Api.Core.CaldeTor;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class AddDiscussionReactionsRequest : ApiRequestContext<ICaldeTorApi>, IRetriableRequest
    {
        public int DiscussId { get; set; }
        public UserReactionType Reaction { get; }
        public string GroupId { get; set; }

        public AddDiscussionReactionsRequest(int discussId, UserReactionType reaction, string group)
        {
            DiscussId = discussId;
            Reaction = reaction;
            GroupId = group;
        }
        
        /// <summary>
        /// The enum reaction is sent as its integer value. The arguments go in the order DiscussId,
        /// reaction, GroupId.
        /// </summary>
        public override Task ExecuteImpl(ICaldeTorApi api) =>
            api.CaldeTorAddDiscussionReactionAsync(DiscussId, (int)Reaction, GroupId);
    }
}
