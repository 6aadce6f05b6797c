/*
 * Builds a page with three tabs (all, incoming, outgoing) for the folder identified by FolderId,
 * plus a toolbar command that uploads files and sends them to Wmid. Each tab gets an initializer
 * callback that copies the folder id, display name and type filter into its FolderViewModel. The
 * incoming and outgoing tabs also set a status and an icon. After a successful upload and send,
 * the upload command refreshes the all and outgoing tabs if they have already loaded. LoadData
 * does all of this synchronously and returns a completed task.
 */
using Api.Core.Requests.WmFiles;
using System;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Core.WmFiles;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.Messages;
using TalvoTor.Api.Core.WmFiles;
using Xamarin.Forms;

namespace TelleTix.ViewModels.WmFiles
{
    [RegisterViewAttribite(typeof(RootPageBase))]
    public class ContactsRoot : RootViewModelBase
    {
        private readonly IFileUploader _downloader;
        private readonly QuaritroUserModel _user;

        public ContactsRoot(IFileUploader downloader, QuaritroUserModel user)
        {
            _downloader = downloader;
            _user = user;
        }

        public string FolderName { get; set; }
        public string FolderId { get; set; }
        public string Wmid { get; set; }

        public FileTypeFilters TypeFilter { get; set; }

        private string GetFolderName()
        {
            // Falls back to Wmid when FolderName is null. The result is used both as the page
            // title and as the FolderName given to every tab.
            return FolderName ?? Wmid;
        }

        protected override Task LoadData(Api.Core.ApiRequestMode mode)
        {
            var name = GetFolderName();

            Title = name;
            // The initializer casts the created view model to FolderViewModel. This tab sets no
            // Status, unlike the other two.
            var all = new TabModel(this, typeof(FolderViewModel),
                (vm, page) =>
                {
                    (vm as FolderViewModel).FolderId = FolderId;
                    (vm as FolderViewModel).FolderName = name;
                    (vm as FolderViewModel).TypeFilter = TypeFilter;
                }, Resx.SR.Files_Contacts_All);

            var outgoing = new TabModel(this, typeof(FolderViewModel),
                (vm, page) =>
                {
                    (vm as FolderViewModel).FolderId = FolderId;
                    (vm as FolderViewModel).FolderName = name;
                    (vm as FolderViewModel).Status = GetFolderRequest.Statuses.Outgoing;
                    (vm as FolderViewModel).Icon = "assets/all/tabs/tabs_wmfiles_out.png";
                    (vm as FolderViewModel).TypeFilter = TypeFilter;
                }, Resx.SR.Files_Contacts_Outgoing);


            // List order sets the tab order: all, incoming, outgoing. The all and outgoing tabs
            // are kept in locals so the upload command can refresh them later.
            var tabs = new System.Collections.Generic.List<TabModel>
            {
                all,
                new TabModel(this, typeof(FolderViewModel),
                (vm, page) =>
                {
                    (vm as FolderViewModel).FolderId = FolderId;
                    (vm as FolderViewModel).FolderName = name;
                    (vm as FolderViewModel).Status = GetFolderRequest.Statuses.Incoming;
                    (vm as FolderViewModel).Icon = "assets/all/tabs/tabs_wmfiles_in.png";
                    (vm as FolderViewModel).TypeFilter = TypeFilter;
                }, Resx.SR.Files_Contacts_Incoming),
                outgoing
            };

            Tabs.AddRange(tabs, true);

            var uploadTo = new ApiCallCommand(async () =>
            {
                // The upload URL comes from a template filled with the current Unix time in
                // seconds.
                var file_url = string.Format(TelleTix.Core.Http.WmFilesSessionSource.WmFilesSendFileUrlTemplate, System.DateTimeOffset.Now.ToUnixTimeSeconds());
                var res = await _downloader.PickAndUploadFile(file_url, true).ConfigureAwait(true);

                // A null result and an empty list both fail this test, so nothing is sent and no
                // toast is shown.
                if (res?.Count > 0)
                {
                    // Sends the item ids of every uploaded file to Wmid in a single call.
                    await _user.WmFiles.SendAndCheckForAuth(res.Select(x => x.Item.Id).ToList(), Wmid).ConfigureAwait(true);
                    Dialogs.Toast(Resx.SR.Files_SendFile_FilesSent, 2000);
                    // The incoming tab is not refreshed here.
                    await UpdateTabs(all, outgoing).ConfigureAwait(false);
                }
            });
            ToolbarItems.Add(new ToolbarItem { Text = Resx.SR.Files_Index_Upload, IconImageSource = "assets/all/toolbar/toolbar_upload.png", Command = uploadTo });

            return Task.CompletedTask;
        }

        /// <summary>
        /// Refreshes only tabs whose DataLoaded is true; a tab not yet loaded contributes a
        /// completed task. Both refreshes run together under WhenAll.
        /// </summary>
        private static Task UpdateTabs(TabModel all, TabModel outgoing)
        {
            DataViewModelBase allVm = all.ViewModel as DataViewModelBase;
            DataViewModelBase outgoingVm = outgoing.ViewModel as DataViewModelBase;
            Task t1 = allVm.DataLoaded ? allVm.DoRefresh() : Task.CompletedTask;
            Task t2 = outgoingVm.DataLoaded ? outgoingVm.DoRefresh() : Task.CompletedTask;
            return System.Threading.Tasks.Task.WhenAll(new[] { t1, t2 });
        }
    }
}
