/*
 * Builds a correspondent's profile page and fills its floating action menu. The menu offers audio
 * and video calls, invoice, message and transfer screens, and the permissions page. Each action
 * reads Wmid only when it runs, so Wmid can be set after the constructor. The video call entry is
 * added only when the device platform reports a camera.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using IO.Swagger.Model;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Model;
using TelleTix.Pages;
using TelleTix.ViewModels.CommonCorrespondents;
using TelleTix.ViewModels.Messages;
using TelleTix.ViewModels.OutgoingInvoices;
using TelleTix.ViewModels.WmToPurse;
using TelleTix.Views;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;
using App.Core.DevicePlatform;

namespace TelleTix.ViewModels.Correspondents.Details
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class Profile : DetailsViewModelBase
    {
        private string wmid;
        /// <summary>
        /// Passed as the nickname to both call actions.
        /// </summary>
        private string _videoCallNick;
        public string Wmid
        {
            get => wmid;
            set => SetProperty(ref wmid, value);
        }

        private readonly QuaritroUserModel _user;

        private readonly FabMenuItem _editToolbarItem;
        private readonly FabMenuItem _deleteToolbarItem;

        /// <summary>
        /// The user model backs deletion and calls. The device platform is used only for the camera
        /// check.
        /// </summary>
        public Profile(QuaritroUserModel user, IDevicePlatform quaritro)
        {
            _user = user;

            Title = Resx.SR.Correspondent_Details_Profile_Title;
            Icon = "assets/all/tabs/tabs_id_card.png";

            // Opens Edit with the current Wmid. It is created here but not added to the menu in
            // this constructor.
            _editToolbarItem = new FabMenuItem(Resx.SR.Correspondent_Details_Edit, ImageHelper.Actions.Edit, new Command(async () =>
                        await Navigation.PushAsync<Edit>((v, page) =>
                        {
                            v.Wmid = Wmid;
                        }).ConfigureAwait(false)));

            _deleteToolbarItem = new FabMenuItem(Resx.SR.Correspondent_Details_Remove, ImageHelper.Actions.DeleteCorr,
                new ApiCallCommand(async () =>
            {
                // Deletion happens only after the user confirms a prompt formatted with the Wmid.
                // If the user declines, nothing changes.
                if (await UserDialogsHelper.Confirm(string.Format(Resx.SR.Correspondent_List_DeleteConfirmationTemplate, Wmid)).ConfigureAwait(true))
                {
                    await _user.Correspondents.Delete(Wmid).ConfigureAwait(true);
                    // The delete entry is removed only after Delete completes, so a failed delete
                    // leaves it in place.
                    RemoveFabMenuItem(_deleteToolbarItem);
                }
            }));

            AddFabMenuItem(Resx.SR.Correspondent_Details_AudioCall, ImageHelper.Actions.AudioCall, new ApiCallCommand(async () =>
            {
                // The third argument is true for the audio call and false for the video call
                // below. Otherwise the two calls are the same.
                await WmVideoRoomViewModel.OpenRoom(_user, Wmid, true, _videoCallNick).ConfigureAwait(false);
            }));
            if (quaritro.IsCameraAvailable())
            {
                AddFabMenuItem(Resx.SR.Correspondent_Details_VideoCall, ImageHelper.Actions.VideoCall, new ApiCallCommand(async () =>
                {
                    await WmVideoRoomViewModel.OpenRoom(_user, Wmid, false, _videoCallNick).ConfigureAwait(false);
                }));
            }
            AddFabMenuItem(Resx.SR.Correspondent_Details_Send_Invoice, ImageHelper.Actions.SendInvoice,
                new Command(async () =>
                {
                    await Navigation.PushAsync<Create>((t, p) =>
                    {
                        // Each screen receives the Wmid through its own data source type, set in
                        // the navigation initializer before the page appears.
                        t.DataSource = new CreateInvoiceDataSource(Wmid);
                    }).ConfigureAwait(false);
                }));

            AddFabMenuItem(Resx.SR.Correspondent_Details_Send_Message, ImageHelper.Actions.SendMessage,
                new Command(async () =>
                {
                    await Navigation.PushAsync<ChatIndexType>((t, p) =>
                    {
                        t.DataSource = new ChatInitDataSource(Wmid);
                    }).ConfigureAwait(false);
                }));
            AddFabMenuItem(Resx.SR.Correspondent_Details_Send_DorvaTo, ImageHelper.Actions.SendWm,
                new Command(async () =>
                {
                    await Navigation.PushAsync<ViewModels.WmToPurse.Index>(
                        (t, p) =>
                        {
                            t.DataSource = new WmToPurseDataSource { CorrWmid = Wmid };
                        }).ConfigureAwait(false);
                }));
            AddFabMenuItem(Resx.SR.Correspondent_Details_Permissions_Title, ImageHelper.Actions.Permissions,
                new Command(async () =>
                {
                    // This sets the Wmid that Permissions.LoadData depends on.
                    await Navigation.PushAsync<Permissions>((t, p) => { t.Wmid = Wmid; }).ConfigureAwait(false);
                }));
        }

        /// <summary>
        /// Returns the hidden-by-user label for null, empty or the literal "n/a". Any other string
        /// is returned unchanged. For example, "n/a" becomes the label and "Ann" stays "Ann".
        /// </summary>
        private static string GetDummyIfHidden(string str)
        {
            return string.IsNullOrEmpty(str) || str == "n/a" ? Resx.SR.Correspondent_Details_Profile_HiddenByUser : str;
        }
    }
}
