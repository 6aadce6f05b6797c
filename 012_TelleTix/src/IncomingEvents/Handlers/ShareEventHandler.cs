/*
 * Reacts to content shared into the app. When the event carries a target identifier, it opens that
 * chat with the shared text filled in; without one, it lets the user choose from a bottom action
 * sheet where the text should go. Every path pushes a view model through the injected navigation,
 * and the shared text reaches each view model through closures over the event.
 */
using System;
using System.Threading.Tasks;
using App.Core.IncomingEvents;
using App.Core.Model;
using TelleTix.Core.Ioc;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Popup;
using TelleTix.ViewModels;
using TelleTix.ViewModels.Messages;
using TelleTix.ViewModels.Share;
using TelleTix.ViewModels.CaldeTor;
using Page = Xamarin.Forms.Page;

namespace TelleTix.IncomingEvents.Handlers
{
    public class ShareEventHandler : IncomingEventHandler<ShareIncomingEvent>
    {
        private readonly AppModel _model;

        private readonly ViewModelNavigation _navigation;

        public ShareEventHandler(AppModel model, ViewModelNavigation navigation)
        {
            _model = model;
            _navigation = navigation;
        }

        /// <summary>
        /// The target id decides the path, and null and empty both count as having no target.
        /// </summary>
        public override async Task Handle(ShareIncomingEvent e)
        {
            if (!string.IsNullOrEmpty(e.Wmid))
            {
                // This sets Text, whereas the notebook option below sets SendOnOpenText instead.
                ChatInitDataSource ds = new ChatInitDataSource(e.Wmid)
                {
                    Text = e.Text
                };
                await _navigation.PushAsync<ChatIndexType>((vm, p) => { vm.DataSource = ds; });
            }
            else
            {
                // The dialog service is fetched from the resolver on each call instead of being
                // supplied through the constructor.
                ITelleTixPopupDialogs dialogs = Resolver.Resolve<ITelleTixPopupDialogs>();

                // Each item holds a label, an icon and a callback; nothing is pushed until the
                // user picks an item.
                var items = new System.Collections.Generic.List<DetailsListItemBase>
                {
                    new ActionListItem(Resx.SR.Share_Options_SendToContact, ImageHelper.Actions.Correspondents, async () =>
                        await _navigation.PushAsync<TelleTix.ViewModels.Messages.Index>((vm, p) => { vm.Text = e.Text; }).ConfigureAwait(false)),
                    new ActionListItem(Resx.SR.Share_Options_SendToNotebook, ImageHelper.Actions.NoteBook, async () =>
                        await _navigation.PushAsync<ChatIndexType>((vm, p) =>
                        {
                            // The notebook is a chat whose id is the current user's user name,
                            // which is read when the option is picked, not when the sheet is
                            // built.
                            vm.DataSource = new ChatInitDataSource(_model.CurrentUser.UserName)
                            {
                                SendOnOpenText = e.Text
                            };
                        }).ConfigureAwait(false)),
                    new ActionListItem(Resx.SR.Share_Options_PostToFeed, ImageHelper.Actions.CaldeTor_Feed, async () =>
                        await _navigation.PushAsync<CreateEvent>((vm, p) => { vm.Text = e.Text; }).ConfigureAwait(false)),
                    new ActionListItem(Resx.SR.Share_Options_PostToGroup, ImageHelper.Actions.CaldeTor_Groups, async () =>
                        await _navigation.PushAsync<GroupSelectorViewModel>( (vm, p) =>
                        {
                            // Posting to a group takes two steps. The selector receives this
                            // callback, and only when a group g is chosen does it push the event
                            // editor with g's id and name along with the text.
                            vm.Navigate = async g =>
                            {
                                await _navigation.PushAsync<CreateEvent>((vm2, p2) =>
                                {
                                    vm2.Text = e.Text;
                                    vm2.GroupId = g.Item.Uid;
                                    vm2.GroupName = g.Item.Name;
                                }).ConfigureAwait(false);
                            };
                        }).ConfigureAwait(false)),
                };
                // ConfigureAwait(false), used here and in each callback, lets the code after the
                // await resume off the caller's context.
                await dialogs.BottomActionSheet(items, Resx.SR.Share_Options).ConfigureAwait(false);
            }
        }
    }
}
