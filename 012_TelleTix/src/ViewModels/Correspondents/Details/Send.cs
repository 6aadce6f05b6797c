/*
 * Builds the action list for a correspondent's details page. The list holds navigation items for
 * payments, messages, invoices, files and trust limits, plus history lists, and each item
 * configures its target view model with the correspondent's Wmid. LoadData first appends the fixed
 * items to SourceItems. It then loads the authorization info, the correspondent list and the user
 * record together, works out a display nick, and may insert an authorization-request item. The
 * item callbacks capture this, so they read _nick when they are invoked, not when the items are
 * built.
 */
namespace TelleTix.ViewModels.Correspondents.Details
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    using Api.Portable.Core;

    using Api.Core;
    using global::App.Core.Model;

    using DynamicData;
    using Extensions;

    using static TelleTix.ImageHelper;

    using IO.Swagger.Model;

    using Resx;

    using Views;
    using Xamarin.Forms;
    using Core;
    using Core.WmFiles;
    using Pages;

    using static ImageHelper.Actions;

    [RegisterViewAttribite(typeof(TelleTixActionsPage))]
    public class Send : ActionsBase
    {
        /// <summary>
        /// Used only by the send-file item, which picks and uploads a file before sending it to the
        /// correspondent.
        /// </summary>
        private readonly IFileUploader _downloader;
        /// <summary>
        /// Supplies the correspondent list, correspondent authorizations, user lookup and the
        /// WmFiles sending used below.
        /// </summary>
        private readonly Core.Model.QuaritroUserModel _user;
        /// <summary>
        /// Null until LoadData has finished its lookups; after that it always holds a value,
        /// falling back to Wmid.
        /// </summary>
        private string _nick;

        /// <summary>
        /// The base constructor receives the localized title; the icon path and ForceGrouping are
        /// fixed for this page.
        /// </summary>
        public Send(IFileUploader downloader, Core.Model.QuaritroUserModel user)
            : base(SR.Correspondent_Details_Send_Title)
        {
            this._downloader = downloader;
            this._user = user;
            this.Icon = "assets/all/tabs/tabs_send_dorvato.png";
            this.ForceGrouping = true;
        }

        /// <summary>
        /// The correspondent identifier read by every item callback and every load call, so it must
        /// be set before LoadData runs.
        /// </summary>
        public string Wmid { get; set; }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            List<DetailsListItemBase> data;

            {
                // The fixed items are collected here and added to SourceItems in one AddRange
                // call, before any awaited load.
                data = new List<DetailsListItemBase>();

                {
                    data.Add(
                        new ActionListItem<WmToPurse.Index>(
                            SR.Correspondent_Details_Send_DorvaTo,
                            x =>
                                {
                                    // Each generic ActionListItem takes a title and a callback
                                    // that receives the target view model instance x to fill in.
                                    x.DataSource = new WmToPurse.WmToPurseDataSource { CorrWmid = this.Wmid };
                                })
                            {
                                ImagePath = SendWm,
                                Group = SR.Correspondent_Details_Group_Actions
                            });
                    data.Add(
                        new ActionListItem<ChatIndexType>(
                            SR.Correspondent_Details_Send_Message,
                            x =>
                                {
                                    x.DataSource = new Messages.ChatInitDataSource(this.Wmid, null);
                                })
                            {
                                ImagePath = SendMessage,
                                Group = SR.Correspondent_Details_Group_Actions
                            });
                    data.Add(
                        new ActionListItem<OutgoingInvoices.Create>(
                            SR.Correspondent_Details_Send_Invoice,
                            x =>
                                {
                                    x.DataSource = new OutgoingInvoices.CreateInvoiceDataSource(this.Wmid);
                                })
                            {
                                ImagePath = SendInvoice,
                                Group = SR.Correspondent_Details_Group_Actions
                            });
                    // Unlike the other items, this one runs its own command instead of configuring
                    // a target view model.
                    data.Add(new ActionListItem
                                 {
                                     NavigateCommand = new ApiCallCommand(async () =>
                                         {
                                             // The upload URL comes from a template filled with
                                             // the current Unix time in seconds, so each upload
                                             // gets a time-based URL.
                                             var fullStreamUrl = string.Format(global::TelleTix.Core.Http.WmFilesSessionSource.WmFilesSendFileUrlTemplate, DateTimeOffset.Now.ToUnixTimeSeconds());

                                             // ConfigureAwait(true) resumes on the captured
                                             // context, so the send call and the toast that follow
                                             // run there.
                                             var files = await this._downloader.PickAndUploadFile(fullStreamUrl, true).ConfigureAwait(true);
                                             // A null or empty result means nothing was uploaded,
                                             // so both the send and the toast are skipped.
                                             if (files?.Count > 0)
                                             {
                                                 // Each uploaded entry's Item is cast to FolderItem
                                                 // to take its Id; an Item of any other type would
                                                 // throw InvalidCastException here.
                                                 await this._user.WmFiles
                                                     .SendAndCheckForAuth(
                                                         files.Select(x => ((FolderItem)x.Item).Id).ToList(),
                                                         this.Wmid)
                                                     .ConfigureAwait(true);

                                                 Dialogs.Toast(SR.Files_SendFile_FilesSent, 2000);
                                             }
                                         }),
                                     Text = SR.Correspondent_Details_Send_File,
                                     ImagePath = SendFile,
                                     Group = SR.Correspondent_Details_Group_Actions,
                                 });

                    data.Add(
                        new ActionListItem<WmDebt.CorrDebtLines>(
                            SR.Correspondent_Details_TrustLimits,
                            x =>
                                {
                                    x.Wmid = this.Wmid;
                                })
                            {
                                ImagePath = Debt,
                                Group = SR.Correspondent_Details_Group_Actions
                            });

                    data.Add(
                        new ActionListItem<Transactions.AllListViewModel>(
                            SR.Correspondent_Details_History_Transactions,
                            x =>
                                {
                                    x.Wmid = this.Wmid;
                                    // _nick is read when this callback runs, so it is the nick
                                    // computed later in LoadData, or null if the callback runs
                                    // first.
                                    x.Nick = this._nick;
                                })
                            {
                                ImagePath = Transactions,
                                Group = SR.Correspondent_Details_Group_History
                            });
                    data.Add(
                        new ActionListItem<OutgoingInvoices.ListViewModel>(
                            SR.Correspondent_Details_History_OutgoingInvoices,
                            x =>
                                {
                                    x.Filter = new OutgoingInvoices.OutgoingInvoicesFilterModel(this.Wmid, this._nick);
                                })
                            {
                                ImagePath = OutgoingInvoices,
                                Group = SR.Correspondent_Details_Group_History
                            });
                    data.Add(
                        new ActionListItem<IncomeInvoices.ListViewModel>(
                            SR.Correspondent_Details_History_IncomingInvoices,
                            x =>
                                {
                                    x.Filter = new IncomeInvoices.IncomeInvoicesFilterModel(this.Wmid, this._nick);
                                })
                            {
                                ImagePath = IncomingInvoices,
                                Group = SR.Correspondent_Details_Group_History
                            });
                    data.Add(
                        new ActionListItem<Messages.List>(
                            SR.Correspondent_Details_History_Messages,
                            x =>
                                {
                                    x.Filter = new Messages.MessagesFilterModel(this.Wmid, this._nick);
                                })
                            {
                                ImagePath = Messages,
                                Group = SR.Correspondent_Details_Group_History
                            });
                    data.Add(
                        new ActionListItem<WmFiles.ContactsRoot>(
                            SR.Correspondent_Details_History_Files,
                            x =>
                                {
                                    x.FolderId = this.Wmid;
                                    // The folder is keyed by Wmid, while its display name combines
                                    // the Wmid with the resolved nick.
                                    x.FolderName = this.Wmid.GetCorrText(this._nick);
                                    x.Wmid = this.Wmid;
                                })
                            {
                                ImagePath = ImageHelper.Actions.Files,
                                Group = SR.Correspondent_Details_Group_History
                            });
                }

                // Adding the fixed items before the network calls means they exist in SourceItems
                // even if a later load fails.
                this.SourceItems.AddRange(data);
            }

            // The authorization query follows the caller's mode, unlike the correspondent list
            // below.
            var corrauthQuery = this._user.Correspondents.GetCorrAuthorizations(this.Wmid).Get(mode);

            var getUser = this._user.GetUser(this.Wmid);

            // The correspondent list is always reloaded with Refresh, whatever mode was
            // passed in. This keeps the nick lookup below from using a stale list.
            var loadCorrs = this._user.Correspondents.Load(ApiRequestMode.Refresh);

            // All three loads run at once; if any of them throws, the exception propagates and
            // neither the nick nor the authorization item is set.
            await Task.WhenAll(corrauthQuery, loadCorrs, getUser.Load(mode)).ConfigureAwait(true);

            // A nick from the correspondent list takes priority over the one from the user record.
            var users = this._user.Correspondents.Items.FirstOrDefault(x => x.Wmid == this.Wmid);
            var user = getUser.Data;

            // Example: if the Wmid is absent from the correspondent list and getUser.Data is null,
            // the nick becomes the Wmid itself.
            this._nick = users?.Nick ?? user?.GetNick() ?? this.Wmid;

            // Add autorization action for correspondents
            var corrAuth = corrauthQuery.Result;

            // The raw permission value is cast to the UserPermissions flags enum so that single
            // flags can be tested.
            var permissions = (UserPermissions)corrAuth.Permissions;

            // The request item is shown if the correspondent is not in the list, or is in the list
            // but lacks AllowOthersToAuthorizeMe.
            if (!corrAuth.IsInCorrespondentList || !permissions.HasFlag(UserPermissions.AllowOthersToAuthorizeMe))
            {
                // Index 3 places it right after the first three fixed items (send, message,
                // invoice) and before the send-file item, in the actions group.
                this.SourceItems.Insert(
                    3,
                    new ActionListItem<AuthRequest.Index>(
                        SR.Correspondent_Details_Send_AuthorizationRequest,
                        x =>
                            {
                                x.Wmid = this.Wmid;
                            })
                        {
                            ImagePath = SendMessage,
                            Group = SR.Correspondent_Details_Group_Actions
                        });
            }
        }
    }
}
