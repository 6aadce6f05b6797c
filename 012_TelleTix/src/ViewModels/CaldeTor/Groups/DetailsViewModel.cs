/*
 * Shows a group's details as a list of fields built from the Group that the caller sets before
 * loading. LoadData only appends fields from that object, in display order: name with icon,
 * optional description, privacy, creation date and web URL.
 */
using App.Core.Extensions;
using App.Utils.Extensions;
using IO.Swagger.Model;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Resx;
using TelleTix.Core;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Views;

namespace TelleTix.ViewModels.CaldeTor.Groups
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class DetailsViewModel : DetailsViewModelBase
    {
        public TalvoTorWebModelsCaldeTorGroupViewModel Group { get; set; }

        public DetailsViewModel()
        {
            Title = SR.CaldeTor_Group_Details_Title;
        }

        private static string GetUrl(TalvoTorWebModelsCaldeTorGroupViewModel group)
        {
            return TelleTix.Core.Messages.EwmData.GetEventsGroupUrl(group.Uid);
        }

        /// <summary>
        /// Nothing is awaited or fetched, and the request mode is not used.
        /// </summary>
        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            Fields.Add(new Controls.Models.DetailsFields.ImageField(
                Group.GetIcon(),
                SR.CaldeTor_Group_Details_Name,
                Group.Name,
                true,
                false)
            {
                ImageNavigateCommand = new Xamarin.Forms.Command(async () =>
                {
                    // Tapping the icon opens a full-size view of the group's large icon, titled
                    // with the group name.
                    await Navigation.PushAsync<ViewModels.ImageViewModel>((vm, p) =>
                    {
                        vm.Source = Group.GetBigIconUrl();
                        vm.Title = Group.Name;
                    }).ConfigureAwait(false);
                }),
            });

            // DescShort is preferred and DescFull is the fallback; the row is skipped when the
            // result is empty.
            AddFieldIfNotEmpty(SR.CaldeTor_Group_Details_Description, Group.DescShort ?? Group.DescFull);

            Fields.Add(new Controls.Models.DetailsFields.DetailsField(SR.CaldeTor_Group_Details_Privacy, Group.Visibility.GetGroupPrivacyDesc()));
            Fields.Add(new Controls.Models.DetailsFields.DetailsField(SR.CaldeTor_Group_Details_Created, Group.Created.FormatLocal()));

            // The URL built from the group Uid is used as both the shown text and the link.
            var url = GetUrl(Group);
            Fields.Add(new Controls.Models.DetailsFields.UriDetailsField(SR.CaldeTor_Group_Details_Url, url, url));
        }
    }
}
