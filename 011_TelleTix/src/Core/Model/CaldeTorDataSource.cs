/*
 * Gives one user's calls to the remote service either cached reads or write methods. Reads go
 * through cache objects built on the user cache, each with its own validity period. The per-key
 * items come from a DataSourceBag under a key string built from the argument. Write methods first
 * await the request through the user model, then record one or more UpdateTimes entries. Where
 * group state may have changed, they also invalidate Groups so the next read reloads from the
 * service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core;
using App.Core.Model;
using IO.Swagger.Model;
using TelleTix.Core.Caching;
using TalvoTor.Api.Core.CaldeTor;
using TalvoTor.Api.Requests.CaldeTor;

namespace TelleTix.Core.Model
{
	public class CaldeTorDataSource
	{
		/// <summary>
		/// Every write method sends its request through this user model. The cached sources get the
		/// same user in the constructor.
		/// </summary>
		private readonly QuaritroUserModel _user;
		/// <summary>
		/// Hands out item data sources by key string. The argument is part of the key, so
		/// Group("42") uses "Group_42" and Group("43") uses "Group_43", each with its own cache
		/// entry.
		/// </summary>
		private readonly DataSourceBag _dsBag;

		/// <summary>
		/// Refilled by the loader set up in the constructor, with a 15-second validity. Write
		/// methods that touch groups call InvalidateCache on it.
		/// </summary>
		public CacheableListDataSource<TalvoTorWebModelsCaldeTorGroupViewModel> Groups { get; }
		public CacheableListDataSource<TalvoTorWebModelsCaldeTorUserReactionInfoViewModel> Reactions { get; }
		public CacheableItemDataSource<TalvoTorWebModelsCaldeTorGroupViewModel> Group(string id) => _dsBag.GetItemDs($"Group_{id}", (userModel, mode) => userModel.Execute(new GetGroupRequest(id)));
		/// <summary>
		/// The whole URL string goes into the key. Unlike the other items, this one passes an hour
		/// validity and false explicitly.
		/// </summary>
		public CacheableItemDataSource<TalvoTorWebModelsCaldeTorUrlDataModel> UrlData(string url) => _dsBag.GetItemDs($"UrlData_{url}", (userModel, mode) => userModel.Execute(new GetUrlDataRequest(url)), LoadableData.HourValidity, false);
		public CacheableItemDataSource<TalvoTorWebModelsCaldeTorFinancialRelationshipModel> FinancialRelationship(string wmid) => _dsBag.GetItemDs($"FinancialRelationship_{wmid}", (userModel, mode) => userModel.Execute(new GetFinancialRelationshipRequest(wmid)));
		public CacheableItemDataSource<TalvoTorWebModelsCaldeTorEventViewModel> Event(int id) => _dsBag.GetItemDs($"Event_{id}", (userModel, mode) => userModel.Execute(new GetEventRequest(id)));
		public CacheableItemDataSource<TalvoTorWebModelsCaldeTorNotificationStatsModel> NotificationStats { get; }

		public CaldeTorDataSource(QuaritroUserModel user, IAsyncCache userCache, IAsyncCache commonCache)
		{
			_user = user;
			_dsBag = new DataSourceBag(userCache, user);
			// The loader unwraps Items from the response. A null response gives a null list
			// instead of throwing.
			Groups = new CacheableListDataSource<TalvoTorWebModelsCaldeTorGroupViewModel>(userCache, user, async (userModel, mode) =>
			{
				var groups = await userModel.Execute(new GetGroupsRequest()).ConfigureAwait(false);
				return groups?.Items;
			}, TimeSpan.FromSeconds(15));
			Reactions = new CacheableListDataSource<TalvoTorWebModelsCaldeTorUserReactionInfoViewModel>(userCache, user, async (userModel, mode) =>
			{
				var reactions = await userModel.Execute(new GetReactionsInfoRequest()).ConfigureAwait(false);
				return reactions;
			}, LoadableData.HourValidity, true);
			NotificationStats = new CacheableItemDataSource<TalvoTorWebModelsCaldeTorNotificationStatsModel>(userCache, user, async (userModel, mode) =>
			{
				var stats = await userModel.Execute(new GetNotificationStatsRequest()).ConfigureAwait(false);
				return stats;
			}, TimeSpan.FromSeconds(15));
		}

		/// <summary>
		/// Matches the enum's integer value against Reaction in whatever Reactions.Items holds. If
		/// no entry matches, or the match has a null Name, it falls back to the enum member's own
		/// name.
		/// </summary>
		public string GetReactionName(UserReactionType urt)
		{
			var reaction = Reactions.Items.FirstOrDefault(x => x.Reaction == (int)urt);
			return reaction?.Name ?? urt.ToString();
		}

		/// <summary>
		/// The request is awaited first. If it throws, the update time is not set and Groups is not
		/// invalidated.
		/// </summary>
		public async Task AnswerGroupOffer(int offerId, bool accept)
		{
			await _user.Execute(new AnswerGroupOfferRequest(offerId, accept)).ConfigureAwait(false);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.WmembersGroups);
			Groups.InvalidateCache();
		}

		/// <summary>
		/// Only the CaldeTor timestamp is set. Groups stays cached.
		/// </summary>
		public async Task<TalvoTorWebModelsCaldeTorDiscussDataViewModel> CreateDiscussionComment(int eventId, TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel model)
		{
			var comment = await _user.Execute(new CreateDiscussionCommentRequest(eventId, model)).ConfigureAwait(false);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.CaldeTor);
			return comment;
		}

		/// <summary>
		/// An event can change group state, so both timestamps are set and Groups is invalidated.
		/// </summary>
		public async Task<TalvoTorWebModelsCaldeTorEventViewModel> CreateEvent(TalvoTorWebModelsCaldeTorCreateEventModel model)
		{
			var createdEvent = await _user.Execute(new CreateEventRequest(model)).ConfigureAwait(false);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.WmembersGroups);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.CaldeTor);
			Groups.InvalidateCache();
			return createdEvent;
		}

		/// <summary>
		/// No timestamp or invalidation follows this request.
		/// </summary>
		public async Task SetAvatar(TalvoTorWebModelsCaldeTorSetAvatarModel model)
		{
			await _user.Execute(new SetAvatarRequest(model)).ConfigureAwait(false);
		}

		/// <summary>
		/// A null or empty group picks the two-argument request. Wmid is assigned even when null.
		/// Reading the feed also sets the group timestamp and invalidates Groups.
		/// </summary>
		public async Task<List<TalvoTorWebModelsCaldeTorFeedItemModel>> GetFeed(int eventId, int count, string group = null, string wmid = null)
		{
			var request = string.IsNullOrEmpty(group) ? new GetFeedRequest(eventId, count) : new GetFeedRequest(eventId, count, group);
			request.Wmid = wmid;
			var feed = await _user.Execute(request).ConfigureAwait(false);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.WmembersGroups);
			Groups.InvalidateCache();
			return feed;
		}

		/// <summary>
		/// Returns the request's task without awaiting it, so no timestamp is set.
		/// </summary>
		public Task<TalvoTorWebModelsCaldeTorGroupInviteInfoModel> GetGroupInviteInfo(string group)
		{
			var request = new GetGroupInviteInfoRequest(group);
			return _user.Execute(request);
		}

		/// <summary>
		/// After the fetch, only the notifications timestamp is set.
		/// </summary>
		public async Task<List<TalvoTorWebModelsCaldeTorNotificationViewModel>> GetNotifications(int eventId, int count)
		{
			var notifications = await _user.Execute(new GetNotificationsRequest(eventId, count)).ConfigureAwait(false);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.CaldeTorNotifications);
			return notifications;
		}

		/// <summary>
		/// Both read markers change only the group timestamp and invalidate Groups.
		/// </summary>
		public async Task MarkAllGroupsAsRead()
		{
			await _user.Execute(new MarkAllGroupsAsReadRequest()).ConfigureAwait(false);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.WmembersGroups);
			Groups.InvalidateCache();
		}

		public async Task MarkGroupAsRead(string group)
		{
			await _user.Execute(new MarkGroupAsReadRequest(group)).ConfigureAwait(false);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.WmembersGroups);
			Groups.InvalidateCache();
		}

		/// <summary>
		/// Marking discussions or feed items read affects group state and CaldeTor state, so both
		/// timestamps are set before the invalidation.
		/// </summary>
		public async Task MarkDiscussionRead(int eventId, int[] discussIds)
		{
			await _user.Execute(new MarkDiscussionReadRequest(eventId, discussIds)).ConfigureAwait(false);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.WmembersGroups);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.CaldeTor);
			Groups.InvalidateCache();
		}

		public async Task MarkFeedRead(int[] eventIds)
		{
			await _user.Execute(new MarkFeedReadRequest(eventIds)).ConfigureAwait(false);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.WmembersGroups);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.CaldeTor);
			Groups.InvalidateCache();
		}

		/// <summary>
		/// The reaction add and remove methods set only the CaldeTor timestamp and leave Groups
		/// cached.
		/// </summary>
		public async Task AddEventReaction(int eventId, UserReactionType reaction)
		{
			await _user.Execute(new AddEventReactionRequest(eventId, reaction)).ConfigureAwait(false);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.CaldeTor);
		}

		public async Task AddDiscussReaction(int discussId, UserReactionType reaction, string group)
		{
			await _user.Execute(new AddDiscussionReactionsRequest(discussId, reaction, group)).ConfigureAwait(false);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.CaldeTor);
		}

		public async Task RemoveEventReaction(int eventId, UserReactionType reaction)
		{
			await _user.Execute(new RemoveEventReactionRequest(eventId, reaction)).ConfigureAwait(false);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.CaldeTor);
		}

		public async Task RemoveDiscussReaction(int discussId, UserReactionType reaction, string group)
		{
			await _user.Execute(new RemoveDiscussionReactionsRequest(discussId, reaction, group)).ConfigureAwait(false);
			UpdateTimes.SetTime(UpdateTimes.UpdateTimesIds.CaldeTor);
		}
	}
}
