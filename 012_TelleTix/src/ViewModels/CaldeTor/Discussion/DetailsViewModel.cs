/*
 * Shows the details of one discussion feed event as a list of fields. LoadData reads the Item set
 * by the caller and appends the fields in display order, then finishes at once because nothing is
 * fetched. Item must be assigned before loading, since every field reads from it. Tapping the
 * creator opens that user, and tapping the group opens its feed.
 */
using App.Core.Extensions;
using App.Utils.Extensions;
using DynamicData;
using IO.Swagger.Model;
using System.Net.Http;
using System.Threading.Tasks;
using Resx;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core;
using TelleTix.Core.Messages;
using TelleTix.Models.CaldeTor;
using TelleTix.Pages;
using TelleTix.Views;
using Xamarin.Forms;

namespace TelleTix.ViewModels.CaldeTor.Discussion
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class DetailsViewModel : DetailsViewModelBase
    {
        public FeedEvent Item { get; set; }

        public DetailsViewModel()
        {
            Title = SR.CaldeTor_Discussion_Details_Title;
        }

        private static string GetUrl(FeedEvent e)
        {
            return TelleTix.Core.Messages.EwmData.GetEventsDiscussionUrl(e.GetEventId());
        }

        /// <summary>
        /// The request mode is not used; every value comes from Item.
        /// </summary>
        protected override Task LoadData(Api.Core.ApiRequestMode mode)
        {
            // Creator row: the icon comes from the author's Wmid, and the text is TitleFs when it
            // is not null, otherwise Title.
            Fields.Add(new Controls.Models.DetailsFields.ImageField(
                Item.AuthorWmid.GetCorrIcon(),
                SR.CaldeTor_Discussion_Details_Creator,
                Item.TitleFs ?? Item.Title,
                true,
                false)
            {
                NavigateCommand = TelleTix.NavigationHelper.CreateNavigateWmidCommand(Item.AuthorWmid)
            });

            // The group row and its link to the group feed appear only for events tied to a group.
            if (Item.Group != null)
            {
                Fields.Add(new Controls.Models.DetailsFields.ImageField(
                    Item.Group.GetIcon(),
                    SR.CaldeTor_Discussion_Details_Group,
                    Item.Group.Name,
                    false,
                    false)
                {
                    NavigateCommand = new Command(async () =>
                    {
                        await Navigation.PushAsync<FeedViewModel>((v, page) =>
                        {
                            v.Group = Item.Group;
                        });
                    })
                });
            }
            AddFieldIfNotEmpty(SR.CaldeTor_Discussion_Details_Created, Item.Date.FormatLocal());

            Fields.Add(new Controls.Models.DetailsFields.DetailsField(SR.CaldeTor_Discussion_Details_CommentCount, Item.DiscussionsCount.ToString()));

            // The same URL is both the displayed text and the link target.
            var url = GetUrl(Item);
            Fields.Add(new Controls.Models.DetailsFields.UriDetailsField(SR.CaldeTor_Group_Details_Url, url, url));
            return Task.CompletedTask;
        }
    }
}
