/*
 * Fetches the users who gave a particular reaction to a discussion item within a group. The
 * request is marked IRetriableRequest.
 */
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api.Core.CaldeTor;

namespace TalvoTor.Api.Requests.CaldeTor
{
    public class GetDiscussionReactionsUsersRequest : 
        ApiRequestContext<TalvoTorWebModelsCaldeTorReactionUsersViewModel, ICaldeTorApi>, IRetriableRequest
    {
        public int DiscussId { get; set; }
        /// <summary>
        /// Get-only, so the reaction is fixed once the constructor runs.
        /// </summary>
        public UserReactionType Reaction { get; }
        public string GroupId { get; set; }

        public GetDiscussionReactionsUsersRequest(
            int discussId, UserReactionType reaction, string group)
        {
            DiscussId = discussId;
            Reaction = reaction;
            GroupId = group;
        }
        
        /// <summary>
        /// Reaction is sent as its integer code together with DiscussId and GroupId, and the API
        /// returns the reaction-users view model.
        /// </summary>
        public override Task<TalvoTorWebModelsCaldeTorReactionUsersViewModel> Execute(ICaldeTorApi api) =>
            api.CaldeTorGetDiscussionReactionUsersAsync(DiscussId, (int)Reaction, GroupId);
    }
}
