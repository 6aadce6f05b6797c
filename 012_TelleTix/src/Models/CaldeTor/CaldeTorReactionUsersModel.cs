/*
 * Loads the users who gave one particular reaction to a discussion or an event, and keeps an
 * editable tally of reaction counts that tracks the current user's own reaction.
 * ReactionUsersModel chooses its request from which identifiers are set, fetches it together with
 * the user's reaction data, and replaces Items with the result. ReactionsModel changes counts so
 * that choosing a new reaction first withdraws the user's previous one.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using App.Core;
using App.Core.Exceptions;
using App.Core.Model;
using DynamicData;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TalvoTor.Api;
using TalvoTor.Api.Core.CaldeTor;
using TalvoTor.Api.Requests;
using TalvoTor.Api.Requests.CaldeTor;
using TelleTix.ViewModels.CaldeTor;
using System.Linq;

namespace TelleTix.Models.CaldeTor
{
    public class ReactionUsersModel : Model
    {
        public SourceList<TalvoTorWebModelsCaldeTorUserReactionViewModel> Items { get; } = new SourceList<TalvoTorWebModelsCaldeTorUserReactionViewModel>();

        private readonly QuaritroUserModel _user;

        public int EventId { get; set; }

        public int DiscussionId { get; set; }

        public UserReactionType Reaction { get; set; }

        public string GroupId { get; set; }

        public ReactionUsersModel(QuaritroUserModel user)
        {
            _user = user;
        }

        public override async Task Load(ApiRequestMode mode)
        {
            Task<TalvoTorWebModelsCaldeTorReactionUsersViewModel> vt;

            // The discussion request wins when both identifiers are set, and it needs a non-empty
            // GroupId; with neither a usable discussion nor a positive EventId, loading fails
            // straight away.
            if (DiscussionId > 0 && !string.IsNullOrEmpty(GroupId))
                vt = _user.Execute(new GetDiscussionReactionsUsersRequest(DiscussionId, Reaction, GroupId));
            else if (EventId > 0)
                vt = _user.Execute(new GetEventReactionsUsersRequest(EventId, Reaction));
            else
                throw new ViewModelInitException();

            // The users request and the reaction data load run at the same time, and a failure in
            // either makes this await throw.
            await Task.WhenAll(vt, _user.CaldeTor.Reactions.Load());

            // Reading Result cannot block here because WhenAll has already completed.
            var response = vt.Result;

            if (response == null)
                throw new ViewModelInitException();

            Items.Update(response.Items);
        }
    }

    public class ReactionsModel : List<UserReaction>
    {
        public ReactionsModel(List<UserReaction> data) : base(data ?? new List<UserReaction>())
        {
        }

        /// <summary>
        /// Example: with like at 3 (mine) and heart at 1, AddMine(heart) first drops like to 2,
        /// then heart's count goes up to 2; choosing the reaction the user already has changes
        /// nothing.
        /// </summary>
        public void AddMine(UserReactionType r)
        {
            var mine = this.FirstOrDefault(z => z.IsMine);

            if (mine != null)
            {
                if (mine.Reaction == r)
                    return;
            }

            RemoveMine();

            var rr = this.FirstOrDefault(z => z.Reaction == r);

            if (rr != null)
            {
                rr.AddCount();
            }
            else
            {
                // A reaction nobody has used yet starts with a count of 1 and is flagged as the
                // user's own.
                Add(new UserReaction(new TalvoTorWebModelsCaldeTorUserReactionStatsViewModel(1, true, (int)r)));
            }
        }

        public void RemoveMine()
        {
            var mine = this.FirstOrDefault(z => z.IsMine);

            if (mine == null)
                return;

            // The entry is removed once the user was its only giver, so no zero-count entries stay
            // in the list.
            if (mine.Count == 1)
                Remove(mine);
            else
                mine.RemoveCount();
        }
    }
}
