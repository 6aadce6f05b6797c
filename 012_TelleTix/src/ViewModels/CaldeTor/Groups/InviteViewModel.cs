/*
 * Shows a group invitation as a details page, with the group's icon and name, the person who sent
 * the invite, and the group's privacy setting. A floating button accepts the offer, opens that
 * group's feed and then removes this page. Invite must be assigned before LoadData runs or the
 * button is pressed, because both dereference it without a null check.
 */
using System;
using System.Threading.Tasks;
using IO.Swagger.Model;
using TelleTix.ViewModels;
using Resx;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Views;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Controls;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CaldeTor.Groups
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class InviteViewModel : DetailsViewModelBase
    {
        private readonly QuaritroUserModel _user;

        public TalvoTorWebModelsCaldeTorGroupInviteInfoModel Invite { get; set; }

        public InviteViewModel(QuaritroUserModel user)
        { 
            _user = user;
            Title = SR.CaldeTor_Group_Invite_Title;

            BottomFloatingField = new TelleTixButtonField(SR.CaldeTor_Feed_Accept_Offer,
                        new ApiCallCommand(async () =>
                        {
                            // Answers with true using the offer id inside the invite, not the
                            // group Uid that the feed receives below.
                            await _user.CaldeTor.AnswerGroupOffer(Invite.Invite.OfferId, true).ConfigureAwait(true);
                            await Navigation.PushAsync<FeedViewModel>((v, page) =>
                            {
                                v.GroupId = Invite.Uid;
                            });
                            // The page is removed only after the feed has been pushed, so the feed
                            // takes its place.
                            await Navigation.RemoveAsync(this).ConfigureAwait(false);
                        }));                        
        }
       
        /// <summary>
        /// Ignores mode and appends to Fields on every call.
        /// </summary>
        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        { 
            Fields.Add(new ImageField(Invite.GetIcon(),
                SR.CaldeTor_Group_Details_Name,
                Invite.Name, true, false)
            {
                ImageNavigateCommand = new Command(async () =>
                {
                    // Tapping the group image opens a viewer with the large icon, titled with the
                    // group name.
                    await Navigation.PushAsync<ImageViewModel>(
                        (vm, p) =>
                        {
                            vm.Source = Invite.GetBigIconUrl();
                            vm.Title = Invite.Name;
                        })
                    .ConfigureAwait(false);
                })
            }); 
            // Builds the author's title from the author's Wmid and Nickname. Tapping the row
            // navigates by that Wmid.
            var authName = Invite.Invite.Author.Wmid.GetCorrListItemTitleString(
                             Invite.Invite.Author.Nickname);
            Fields.Add(new ImageField(Invite.Invite.Author.Icon.GetIcon(),
                SR.CaldeTor_Group_Invite_InvitedBy,
                authName)
            {
                NavigateCommand = NavigationHelper.CreateNavigateWmidCommand(Invite.Invite.Author.Wmid)
            });

            Fields.Add(new DetailsField(SR.CaldeTor_Group_Details_Privacy,
                Invite.Visibility.GetGroupPrivacyDesc()));
        }
    }
}
