using System.Collections.Generic;
using System.Threading.Tasks;
using Api.Core;
using Resx;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.CaldeTor;
using TelleTix.ViewModels.Messages;
using TelleTix.Views;

namespace TelleTix.ViewModels.Share
{
    /// <summary>
    /// Where to send what a quaritro://share link carries: to a contact's chat, to the notebook
    /// (the user's own chat, sent at once), as a post to the feed or to a group.
    /// </summary>
    [RegisterViewAttribite(typeof(TelleTixActionsPage))]
    public class Index : ActionsBase
    {
        private readonly QuaritroUserModel _user;

        public string Text { get; set; }

        public Index(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.Share_Options;
        }

        protected override Task LoadData(ApiRequestMode mode)
        {
            SourceItems.Update(new List<DetailsListItemBase>
            {
                new ActionListItem<Messages.Index>(SR.Share_Options_SendToContact, (vm, p) => vm.Text = Text)
                {
                    ImagePath = ImageHelper.Actions.Correspondents
                },
                new ActionListItem<ChatIndexType>(SR.Share_Options_SendToNotebook, (vm, p) =>
                    vm.DataSource = new ChatInitDataSource(_user.UserName) { SendOnOpenText = Text })
                {
                    ImagePath = ImageHelper.Actions.NoteBook
                },
                new ActionListItem<CreateEvent>(SR.Share_Options_PostToFeed, (vm, p) => vm.Text = Text)
                {
                    ImagePath = ImageHelper.Actions.CaldeTor_Feed
                },
                new ActionListItem<GroupSelectorViewModel>(SR.Share_Options_PostToGroup, (vm, p) =>
                    vm.Navigate = async g => await Navigation.PushAsync<CreateEvent>((vm2, p2) =>
                    {
                        vm2.Text = Text;
                        vm2.GroupId = g.Item.Uid;
                        vm2.GroupName = g.Item.Name;
                    }).ConfigureAwait(false))
                {
                    ImagePath = ImageHelper.Actions.CaldeTor_Groups
                },
            });

            return Task.CompletedTask;
        }
    }
}
