/*
 * Turns one FeedEvent into a feed row with a title, an optional subtitle, a date, a status image,
 * an icon and a shortened one-line preview of the message. When the event carries a notification
 * and a user is given, the notification type adds behavior. An unanswered group offer gets accept
 * and reject buttons, and a row tap opens the invitation page. Reaction and mention notices put
 * the first reaction's icon in front of the preview and clear the subtitle. The overlay image
 * shows the notification's reaction state and is refreshed after an offer is answered.
 */
using App.Utils.Extensions;
using IO.Swagger.Model;
using System;
using System.Threading.Tasks;
using TelleTix.Core;
using TelleTix.Core.Model;
using Xamarin.Forms;
using Resx;
using TelleTix.ViewModels;
using TalvoTor.Api.Core.CaldeTor;

namespace TelleTix.ViewModels.CaldeTor
{
    public class SingleEventFeedListItem : FeedListItem
    {
        public SingleEventFeedListItem(FeedEvent p, QuaritroUserModel user)
            : base(p, user)
        {

            // A formatted title takes precedence. Text is set only when TitleFs is null.
            if (p.TitleFs != null)
            {
                FormattedTextFunc = () => p.TitleFs;
            }
            else
            {
                Text = p.Title;
            }

            // SubText stays null when the subtitle is null or empty.
            if(!string.IsNullOrEmpty(p.SubTitle))
            {
                SubText = p.SubTitle;
            }

            BindDateText();

            StatusImage = p.StatusImage;
            ImagePath = p.Icon;

            // The message is cut to TextPreviewLength and its newlines become spaces, keeping the
            // row on one line. A null message leaves details null.
            var details = p.Message?.GetSubstring(TextPreviewLength)
                ?.ReplaceAllNewLinesWithSpace();

            if (p.Notification != null && user != null)
            {
                var noti = p.Notification;
                UserReactionType? reacn;
                // Notification types not listed below keep the default row and only get the
                // overlay image.
                switch ((AggregatedType)noti.Type)
                {
                    // Once Reacted is true, no buttons or commands are added.
                    case AggregatedType.GroupOffer when !noti.Reacted:
                        {
                            Accept = new ApiCallCommand(async () =>
                            {
                                await user.CaldeTor.AnswerGroupOffer(noti.Id, true).ConfigureAwait(true);
                                // Runs only after the call returns without throwing. The row then
                                // hides its buttons and shows the reaction overlay without
                                // reloading the feed.
                                noti.Reacted = true;
                                noti.Reaction = IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.ReactionEnum._1;//accept
                                HasButtons = false;
                                OverlayImage = noti.GetReactionImage();
                            });
                            Reject = new ApiCallCommand(async () =>
                            {
                                await user.CaldeTor.AnswerGroupOffer(noti.Id, false).ConfigureAwait(true);
                                noti.Reacted = true;
                                noti.Reaction = IO.Swagger.Model.TalvoTorWebModelsCaldeTorNotificationViewModel.ReactionEnum._2;//reject
                                HasButtons = false;
                                OverlayImage = noti.GetReactionImage();
                            });
                            HasButtons = true;
                            // The row opens the invitation, which can be accepted there too.
                            if (noti.Group != null)
                            {
                                NavigateCommand = new ApiCallCommand(async () =>
                                {
                                    var invite = await user.CaldeTor.GetGroupInviteInfo(noti.Group.Uid).ConfigureAwait(true);
                                    await Navigation.PushAsync<Groups.InviteViewModel>((v, page) => v.Invite = invite).ConfigureAwait(false);
                                });
                            }
                        }
                        break;

                    case AggregatedType.ReactionOnEvent:
                    case AggregatedType.ReactionOnDiscussion:
                    case AggregatedType.ReactionOnGroupEvent:
                    case AggregatedType.ReactionOnGroupDiscussion:
                    case AggregatedType.MentionOnEvent:
                    case AggregatedType.MentionOnDiscussion:
                    case AggregatedType.MentionOnGroupEvent:
                    case AggregatedType.MentionOnGroupDiscussion:
                        // For reaction and mention notices the first reaction icon is
                        // prefixed to the details as markup, and the subtitle is cleared.
                        reacn =(UserReactionType?) noti.Entity?.Reactions?.FirstReaction?.Reaction;
                        SubText = null;
                        if (reacn != null)
                        {
                            details = $"<ewm icon-url=\"{ImageExtensions.GetReactionIconUri((int)reacn.Value)}\"/> " + details;
                        }
                        break;
                }

                // Runs for every notification type, so the overlay reflects the reaction state at
                // construction time.
                OverlayImage = noti.GetReactionImage();
            }//end if notification

            // Assigned last so that any reaction icon prefix is included.
            Details = details;

        }


        private string subText;
        public string SubText
        {
            get => subText;
            // SetProperty raises a change notification, so setting SubText to null also updates a
            // bound view.
            set => SetProperty(ref subText, value);
        }

    }
}
