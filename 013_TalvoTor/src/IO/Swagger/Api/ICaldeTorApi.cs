/*
 * Declares the asynchronous contract for the CaldeTor operations: events, discussion comments,
 * reactions, viewers, feeds, groups, group offers, notifications, friends, URL data and avatars.
 * Every operation comes as a pair. The plain method returns only the result, or a bare Task when
 * no body comes back. Its WithHttpInfo twin returns the same type wrapped in ApiResponse, with
 * ApiResponse<object> standing in where there is no typed body. The interface sets no call order
 * and holds no state of its own, and it extends IApiAccessor, so an implementation must satisfy
 * that contract too.
 */
using IO.Swagger.Client;
using IO.Swagger.Model;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IO.Swagger.Api
{
    /// <summary>
    /// Only Task-returning members are declared, so synchronous callers must block on or await the
    /// returned tasks themselves.
    /// </summary>
    public interface ICaldeTorApi : IApiAccessor
    {
        #region Asynchronous Operations
        /// <summary>
        /// Success shows only as task completion; a caller that needs the new reaction state must
        /// fetch it, for example with CaldeTorGetDiscussionReactionUsersAsync using the same id,
        /// reaction and groupId.
        /// </summary>
        Task CaldeTorAddDiscussionReactionAsync (int id, int reaction, string groupId);

        /// <summary>
        /// Use this twin when the response wrapper is needed, since the plain method above hands
        /// back nothing but completion.
        /// </summary>
        Task<ApiResponse<object>> CaldeTorAddDiscussionReactionAsyncWithHttpInfo (int id, int reaction, string groupId);
        /// <summary>
        /// Unlike the discussion reaction, this returns the event view model, so the caller can
        /// refresh an event from the response without a second request.
        /// </summary>
        Task<TalvoTorWebModelsCaldeTorEventViewModel> CaldeTorAddEventReactionAsync (int eventId, int reaction);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel>> CaldeTorAddEventReactionAsyncWithHttpInfo (int eventId, int reaction);
        /// <summary>
        /// Returns the same view model type as the items of CaldeTorGetDiscussionAsync, so a new
        /// comment can sit beside already loaded ones without conversion.
        /// </summary>
        Task<TalvoTorWebModelsCaldeTorDiscussDataViewModel> CaldeTorCreateDiscussionCommentAsync (int eventId, TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel model);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorDiscussDataViewModel>> CaldeTorCreateDiscussionCommentAsyncWithHttpInfo (int eventId, TalvoTorWebModelsCaldeTorCreateDiscussionCommentModel model);
        Task<TalvoTorWebModelsCaldeTorEventViewModel> CaldeTorCreateEventAsync (TalvoTorWebModelsCaldeTorCreateEventModel model);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel>> CaldeTorCreateEventAsyncWithHttpInfo (TalvoTorWebModelsCaldeTorCreateEventModel model);
        /// <summary>
        /// All four int arguments are required and have no defaults, unlike the optional string
        /// filters on several other methods here.
        /// </summary>
        Task<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>> CaldeTorGetDiscussionAsync (int id, int edgeId, int count, int dir);

        Task<ApiResponse<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>>> CaldeTorGetDiscussionAsyncWithHttpInfo (int id, int edgeId, int count, int dir);
        /// <summary>
        /// Needs only the discussion id, in contrast to the windowed list calls around it.
        /// </summary>
        Task<TalvoTorWebModelsCaldeTorDiscussionInitDataModel> CaldeTorGetDiscussionInitDataAsync (int id);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorDiscussionInitDataModel>> CaldeTorGetDiscussionInitDataAsyncWithHttpInfo (int id);
        /// <summary>
        /// Yields the same item type as CaldeTorGetDiscussionAsync, but the list is anchored on
        /// commentId and sized by count.
        /// </summary>
        Task<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>> CaldeTorGetDiscussionNeighborsAsync (int id, int commentId, int count);

        Task<ApiResponse<List<TalvoTorWebModelsCaldeTorDiscussDataViewModel>>> CaldeTorGetDiscussionNeighborsAsyncWithHttpInfo (int id, int commentId, int count);
        /// <summary>
        /// Paged by page number and count with a bool for order, rather than the edgeId, count and
        /// dir trio used by CaldeTorGetDiscussionAsync.
        /// </summary>
        Task<TalvoTorWebModelsCaldeTorDiscussionPinnedListModel> CaldeTorGetDiscussionPinnedListAsync (int id, int page, int count, bool desc);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorDiscussionPinnedListModel>> CaldeTorGetDiscussionPinnedListAsyncWithHttpInfo (int id, int page, int count, bool desc);
        /// <summary>
        /// Takes id, reaction and groupId, the same three arguments as adding and removing a
        /// discussion reaction; the event version below needs only eventId and reaction.
        /// </summary>
        Task<TalvoTorWebModelsCaldeTorReactionUsersViewModel> CaldeTorGetDiscussionReactionUsersAsync (int id, int reaction, string groupId);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorReactionUsersViewModel>> CaldeTorGetDiscussionReactionUsersAsyncWithHttpInfo (int id, int reaction, string groupId);
        /// <summary>
        /// groupId is required here, while CaldeTorGetEventViewersAsync makes it optional.
        /// </summary>
        Task<TalvoTorWebModelsCaldeTorViewersViewModel> CaldeTorGetDiscussionViewersAsync (int id, string groupId);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorViewersViewModel>> CaldeTorGetDiscussionViewersAsyncWithHttpInfo (int id, string groupId);
        Task<TalvoTorWebModelsCaldeTorEventViewModel> CaldeTorGetEventAsync (int eventId);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel>> CaldeTorGetEventAsyncWithHttpInfo (int eventId);
        Task<TalvoTorWebModelsCaldeTorReactionUsersViewModel> CaldeTorGetEventReactionUsersAsync (int eventId, int reaction);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorReactionUsersViewModel>> CaldeTorGetEventReactionUsersAsyncWithHttpInfo (int eventId, int reaction);
        /// <summary>
        /// groupId defaults to null; C# uses the defaults of the type a call is made through, so
        /// calls via this interface get null whatever an implementation declares.
        /// </summary>
        Task<TalvoTorWebModelsCaldeTorViewersViewModel> CaldeTorGetEventViewersAsync (int eventId, string groupId = null);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorViewersViewModel>> CaldeTorGetEventViewersAsyncWithHttpInfo (int eventId, string groupId = null);
        /// <summary>
        /// wmid is optional and defaults to null; the by-group variant below makes its group string
        /// required instead.
        /// </summary>
        Task<List<TalvoTorWebModelsCaldeTorFeedItemModel>> CaldeTorGetFeedAsync (int id, int count, int dir, string wmid = null);

        Task<ApiResponse<List<TalvoTorWebModelsCaldeTorFeedItemModel>>> CaldeTorGetFeedAsyncWithHttpInfo (int id, int count, int dir, string wmid = null);
        Task<List<TalvoTorWebModelsCaldeTorFeedItemModel>> CaldeTorGetFeedByGroupAsync (int id, int count, int dir, string group);

        Task<ApiResponse<List<TalvoTorWebModelsCaldeTorFeedItemModel>>> CaldeTorGetFeedByGroupAsyncWithHttpInfo (int id, int count, int dir, string group);
        /// <summary>
        /// ids is List&lt;int?&gt;, so individual entries may be null; group may be left out.
        /// </summary>
        Task<List<TalvoTorWebModelsCaldeTorFeedStatsViewModel>> CaldeTorGetFeedStatsAsync (List<int?> ids, string group = null);

        Task<ApiResponse<List<TalvoTorWebModelsCaldeTorFeedStatsViewModel>>> CaldeTorGetFeedStatsAsyncWithHttpInfo (List<int?> ids, string group = null);
        Task<TalvoTorWebModelsCaldeTorFinancialRelationshipModel> CaldeTorGetFinancialRelationshipAsync (string wmid);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorFinancialRelationshipModel>> CaldeTorGetFinancialRelationshipAsyncWithHttpInfo (string wmid);
        Task<List<TalvoTorWebModelsCaldeTorFriendViewModel>> CaldeTorGetFriendsAsync (string search = null);

        Task<ApiResponse<List<TalvoTorWebModelsCaldeTorFriendViewModel>>> CaldeTorGetFriendsAsyncWithHttpInfo (string search = null);
        /// <summary>
        /// Groups are keyed by string ids, whereas events and discussion items use int ids.
        /// </summary>
        Task<TalvoTorWebModelsCaldeTorGroupViewModel> CaldeTorGetGroupAsync (string id);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorGroupViewModel>> CaldeTorGetGroupAsyncWithHttpInfo (string id);
        Task<TalvoTorWebModelsCaldeTorGroupInviteInfoModel> CaldeTorGetGroupInviteInfoAsync (string id);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorGroupInviteInfoModel>> CaldeTorGetGroupInviteInfoAsyncWithHttpInfo (string id);
        Task<TalvoTorWebModelsCaldeTorGroupsModel> CaldeTorGetGroupsAsync (string search = null);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorGroupsModel>> CaldeTorGetGroupsAsyncWithHttpInfo (string search = null);
        /// <summary>
        /// Takes a list of string group ids, so one call covers several groups.
        /// </summary>
        Task<List<TalvoTorWebModelsCaldeTorGroupNotificationModel>> CaldeTorGetGroupsNotificationsAsync (List<string> ids);

        Task<ApiResponse<List<TalvoTorWebModelsCaldeTorGroupNotificationModel>>> CaldeTorGetGroupsNotificationsAsyncWithHttpInfo (List<string> ids);
        /// <summary>
        /// Takes no arguments; the result depends on nothing the caller passes.
        /// </summary>
        Task<TalvoTorWebModelsCaldeTorNotificationStatsModel> CaldeTorGetNotificationStatsAsync ();

        Task<ApiResponse<TalvoTorWebModelsCaldeTorNotificationStatsModel>> CaldeTorGetNotificationStatsAsyncWithHttpInfo ();
        /// <summary>
        /// edgeId and count are required; search is optional and defaults to null.
        /// </summary>
        Task<List<TalvoTorWebModelsCaldeTorNotificationViewModel>> CaldeTorGetNotificationsAsync (int edgeId, int count, string search = null);

        Task<ApiResponse<List<TalvoTorWebModelsCaldeTorNotificationViewModel>>> CaldeTorGetNotificationsAsyncWithHttpInfo (int edgeId, int count, string search = null);
        Task<List<TalvoTorWebModelsCaldeTorUserReactionInfoViewModel>> CaldeTorGetReactionsInfoAsync ();

        Task<ApiResponse<List<TalvoTorWebModelsCaldeTorUserReactionInfoViewModel>>> CaldeTorGetReactionsInfoAsyncWithHttpInfo ();
        /// <summary>
        /// The url is passed as a plain string, and the interface does not constrain its format.
        /// </summary>
        Task<TalvoTorWebModelsCaldeTorUrlDataModel> CaldeTorGetUrlDataAsync (string url);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorUrlDataModel>> CaldeTorGetUrlDataAsyncWithHttpInfo (string url);
        /// <summary>
        /// Agree and disagree are separate operations on the same offerId, and both report success
        /// only by completing.
        /// </summary>
        Task CaldeTorGroupOfferAgreeAsync (int offerId);

        Task<ApiResponse<object>> CaldeTorGroupOfferAgreeAsyncWithHttpInfo (int offerId);
        Task CaldeTorGroupOfferDisagreeAsync (int offerId);

        Task<ApiResponse<object>> CaldeTorGroupOfferDisagreeAsyncWithHttpInfo (int offerId);
        /// <summary>
        /// Marks items within one event, keyed by eventId and a list of nullable int ids.
        /// </summary>
        Task CaldeTorMarkDiscussionReadAsync (int eventId, List<int?> ids);

        Task<ApiResponse<object>> CaldeTorMarkDiscussionReadAsyncWithHttpInfo (int eventId, List<int?> ids);
        /// <summary>
        /// Takes only ids, with no event or group scope, unlike CaldeTorMarkDiscussionReadAsync.
        /// </summary>
        Task CaldeTorMarkFeedReadAsync (List<int?> ids);

        Task<ApiResponse<object>> CaldeTorMarkFeedReadAsyncWithHttpInfo (List<int?> ids);
        Task CaldeTorMarkGroupAsReadAsync (string id);

        Task<ApiResponse<object>> CaldeTorMarkGroupAsReadAsyncWithHttpInfo (string id);
        /// <summary>
        /// The parameterless counterpart of CaldeTorMarkGroupAsReadAsync, which targets a single
        /// string id.
        /// </summary>
        Task CaldeTorMarkGroupsAsReadAsync ();

        Task<ApiResponse<object>> CaldeTorMarkGroupsAsReadAsyncWithHttpInfo ();
        /// <summary>
        /// Mirrors the add call's three arguments, so reversing a reaction needs the same id,
        /// reaction and groupId.
        /// </summary>
        Task CaldeTorRemoveDiscussionReactionAsync (int id, int reaction, string groupId);

        Task<ApiResponse<object>> CaldeTorRemoveDiscussionReactionAsyncWithHttpInfo (int id, int reaction, string groupId);
        /// <summary>
        /// Like adding an event reaction, returns the event view model for refreshing the caller's
        /// copy.
        /// </summary>
        Task<TalvoTorWebModelsCaldeTorEventViewModel> CaldeTorRemoveEventReactionAsync (int eventId, int reaction);

        Task<ApiResponse<TalvoTorWebModelsCaldeTorEventViewModel>> CaldeTorRemoveEventReactionAsyncWithHttpInfo (int eventId, int reaction);
        /// <summary>
        /// The avatar data travels in the model, and only task completion signals success.
        /// </summary>
        Task CaldeTorSetAvatarAsync (TalvoTorWebModelsCaldeTorSetAvatarModel model);

        Task<ApiResponse<object>> CaldeTorSetAvatarAsyncWithHttpInfo (TalvoTorWebModelsCaldeTorSetAvatarModel model);
        #endregion Asynchronous Operations
    }
  
}
