/*
 * Reacts to files shared into the app from outside. When the event already names a recipient, it
 * opens that chat with the files attached. Otherwise it shows a bottom action sheet whose items
 * each push a different screen and hand it either the event or its files. The items capture the
 * event object itself, so a change an item makes to it, such as setting Wmid, is seen by the
 * screen it opens. A set-as-avatar item is added only when exactly one image is shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using App.Utils;
using Resx;
using TelleTix.Core.IncomingEvents;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Popup;
using TelleTix.Core.WmFiles;
using TelleTix.Extensions;
using TelleTix.ViewModels;
using TelleTix.ViewModels.Messages;
using TelleTix.ViewModels.CaldeTor;
using TelleTix.ViewModels.WmFiles;
using Xamarin.Forms;
using App.Core;
using App.Core.IncomingEvents;
using App.Core.FilePicker;


namespace TelleTix.IncomingEvents.Handlers
{
    public class FileShareEventHandler : IncomingEventHandler<FileShareIncomingEvent>
    {
        readonly QuaritroUserModel _user;
        readonly ViewModelNavigation _navigation;

        public FileShareEventHandler(QuaritroUserModel user, ViewModelNavigation navigation)
        {
            _user = user;
            _navigation = navigation;
        }

        public override async Task Handle(FileShareIncomingEvent e)
        {
            if (!string.IsNullOrEmpty(e.Wmid))
            {
                // Each shared file becomes a FileData whose provider returns the file the event
                // already carries, as a completed task. A null Files list leaves Files null
                // through the ?. operator.
                var ds = new ChatInitDataSource(e.Wmid, null)
                {
                    Files = e.Files?.Select(x => new FileData(null, x.Name, () => Task.FromResult(x.File)) {IsImage = x.IsImage()}).ToArray(),
                };
                await _navigation.PushAsync<ChatIndexType>((v, _) =>
                {
                    v.DataSource = ds;
                }, false);
            }
            else
            {
                ITelleTixPopupDialogs popup = Resolver.Resolve<ITelleTixPopupDialogs>();
                var actions = new List<DetailsListItemBase>
                {
                    new ActionListItem(SR.Share_Options_SendToContact, (ImageSource)ImageHelper.Actions.Correspondents, async () =>
                    {
                        // The contact option passes the whole event to ShareFile, which then works
                        // with its files and any recipient set on it.
                        await _navigation.PushAsync<ShareFile>((vm, _) =>
                        {
                            vm.Event = e;
                        }, false).ConfigureAwait(false);
                    }),
                    new ActionListItem(SR.Share_Options_SendToNotebook, ImageHelper.Actions.NoteBook, async () =>
                    {
                        // The notebook option reuses the ShareFile screen with the recipient set
                        // to the signed-in user's own name. It does this by overwriting Wmid on
                        // the shared event object, which ShareFile then receives.
                        e.Wmid = _user.UserName;
                        await _navigation.PushAsync<ShareFile>((vm, _) =>
                        {
                            vm.Event = e;
                        }, false).ConfigureAwait(false);
                    }),
                    new ActionListItem(SR.Share_Options_PostToFeed, ImageHelper.Actions.CaldeTor_Feed, async () =>
                    {
                        await _navigation.PushAsync<TelleTix.ViewModels.CaldeTor.CreateEvent>((vm, _) =>
                        {
                            vm.Files.AddRange(e.Files);
                        }, false).ConfigureAwait(false);
                    }),
                    new ActionListItem(SR.Share_Options_PostToGroup, (ImageSource)ImageHelper.Actions.CaldeTor_Groups, async () =>
                    {
                        await _navigation.PushAsync<GroupSelectorViewModel>((vm, _) =>
                        {
                            // Posting to a group takes two steps. The selector screen only gets a
                            // Navigate callback, and CreateEvent is pushed with the files and the
                            // chosen group's Uid and Name only when a group is picked.
                            vm.Navigate = async g =>
                            {
                                await _navigation.PushAsync<TelleTix.ViewModels.CaldeTor.CreateEvent>((vm2, page) =>
                                {
                                    vm2.Files.AddRange(e.Files);
                                    vm2.GroupId = g.Item.Uid;
                                    vm2.GroupName = g.Item.Name;
                                }, false).ConfigureAwait(false);
                            };
                        }, false).ConfigureAwait(false);
                    }),
                    new ActionListItem(SR.Share_Options_UploadToFiles, (ImageSource)ImageHelper.Actions.WmFiles, async () =>
                    {
                        await _navigation.PushAsync<SelectFolderViewModel>((vm, _) =>
                        {
                            // OnOk runs once a folder is picked. Files are uploaded one at a time
                            // in list order, each awaited before the next, and OnFinish, if set,
                            // is called once after the whole loop.
                            vm.OnOk = async folder =>
                            {
                                var uploader = Resolver.Resolve<IFileUploader>();
                                foreach (var f in e.Files)
                                {
                                    await uploader.UploadToFolder(folder, f.Name, f.File, f.Size).ConfigureAwait(true);
                                }
                                if (e.OnFinish != null)
                                {
                                    await e.OnFinish().ConfigureAwait(false);
                                }
                            };
                        }, false).ConfigureAwait(false);
                    }),
                };

                // Files?.Length is null when Files is null, so the comparison is false and no
                // avatar item is added. Two images, or a single non-image file, also skip it.
                if (e.Files?.Length == 1 && e.Files[0].IsImage())
                {
                    actions.Add(new ActionListItem(SR.Share_Options_SetAsAvatar, ImageHelper.Actions.ChangeAvatar, async () =>
                    {
                        var file = e.Files[0];
                        await _user.SetAvatar(file.File, file.Name).ConfigureAwait(false);
                    }));
                }

                await popup.BottomActionSheet(actions, SR.Share_Options).ConfigureAwait(false);
            }
        }
    }
}
