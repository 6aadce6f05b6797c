/*
 * Fetches the users who have seen a discussion, or those who have seen an event when DiscussionId
 * is -1, and replaces Items with them. The identifiers must be set before Load is called.
 */
using System.Threading.Tasks;
using Api.Core;
using App.Core;
using App.Core.Exceptions;
using DynamicData;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TalvoTor.Api.Requests;
using TalvoTor.Api.Requests.CaldeTor;

namespace TelleTix.Models.CaldeTor
{
    public class DiscussionViewersModel : Model
    {
        public SourceList<TalvoTorWebModelsCaldeTorUserDateSeenViewModel> Items { get; } = new SourceList<TalvoTorWebModelsCaldeTorUserDateSeenViewModel>();

        private readonly QuaritroUserModel _user;

        public int EventId { get; set; }

        public int DiscussionId { get; set; }

        public string GroupId { get; set; }

        public DiscussionViewersModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            TalvoTorWebModelsCaldeTorViewersViewModel response = null;

            // Any other combination, such as DiscussionId 0 or a positive id with an empty
            // GroupId, leaves response null and throws below.
            if (DiscussionId > 0 && !string.IsNullOrEmpty(GroupId))
            {
                // ConfigureAwait(true) resumes on the captured context, so Items is updated there.
                response = await _user.Execute(new GetDiscussionViewersRequest(DiscussionId, GroupId)).ConfigureAwait(true);
            }
            else if (DiscussionId == -1)
            {
                // GroupId is passed to the event request as an optional property and may be null
                // or empty here.
                response = await _user
                    .Execute(new GetEventViewersRequest(EventId) {GroupId = GroupId})
                    .ConfigureAwait(true);
            }

            if (response == null)
                throw new ViewModelInitException();

            Items.Update(response.Items);
        }
    }
}
