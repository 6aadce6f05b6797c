/*
 * Shows one purse's details as a list of fields and actions. The constructor builds the fields and
 * action items once, and LoadData fills them from the Purse property, so Purse must be set before
 * loading. LoadData copies Purse into _purse, which the notes editor, the edit page and the QR
 * popup read afterwards. For purses that can have a top-up address, the address is fetched during
 * loading or on demand, kept in _address, and appended as extra fields at most once per view
 * model. Archiving is offered from a toolbar item only when the purse allows deletion.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using App.Core.Validation;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Core;
using TelleTix.Core.AppScheme;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Popup;
using TelleTix.Extensions;
using static TelleTix.ImageHelper;
using TelleTix.Pages;
using TelleTix.ViewModels.OutgoingInvoices;
using TelleTix.ViewModels.WmToPurse;
using TelleTix.Views;
using Xamarin.Forms;
using Command = Xamarin.Forms.Command;

namespace TelleTix.ViewModels.Purses.Details
{
    [RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class DetailsViewModel : DetailsViewModelBase
    {
        /// <summary>
        /// User model whose Purses.WmPurses member carries every server call made here: rename,
        /// delete, and reading or creating the top-up address.
        /// </summary>
        private readonly QuaritroUserModel _user;

        private readonly ImageField _image;
        private readonly DetailsField _amount;
        private readonly DetailsField _name;
        private readonly DetailsField _currency;
        private readonly DetailsField _created;

        private readonly Command _deleteCommand;

        /// <summary>
        /// Read by the delete command's can-execute predicate, so the archive action is disabled
        /// while a delete request is running.
        /// </summary>
        private bool _isDeleting;

        /// <summary>
        /// Set the first time top-up address fields are appended, so repeated loads or later QR
        /// requests do not add them again.
        /// </summary>
        private bool _topupAddressFieldsAdded;

        /// <summary>
        /// Copy of Purse taken in LoadData; handlers that read it assume LoadData has already run.
        /// </summary>
        private TalvoTorWebModelsPursesPurse _purse;

        public TalvoTorWebModelsPursesPurse Purse { get; set; }

        private ToolbarItem _deleteToolbarItem;

        private readonly FabMenuItem _showTopupAddressQrCodeItem;

        private readonly ToolbarItem _showTopupAddressQrCodeToolbarItem;

        /// <summary>
        /// Top-up address from the last load that returned one; when it is set,
        /// LoadCryptoTopupAddress reuses it instead of calling the server.
        /// </summary>
        private TalvoTorWebModelsPurseTopupAddressPurseTopupAddress _address;

        public DetailsViewModel(QuaritroUserModel user)
        {
            UseCached = true;
            _user = user;
            Title = SR.Purse_Details_Title;

            // First row shows the purse icon with PurseName as its value, both set in LoadData.
            _image = new ImageField("", SR.Purse_Details_Number, "", true, true)
                {WrapImage = true};

            _amount = new DetailsField(
                SR.Purse_Details_Amount, "",
                true, false);

            // Shows the purse Notes, and tapping it opens an editor for them.
            _name = new DetailsField(
                SR.Purse_Details_Name, "",
                true, false)
            {
                NavigateCommand = new ApiCallCommand(async () =>
                {
                    var dialogs = Resolver.Resolve<ITelleTixPopupDialogs>();

                    var validator = new StringValidator(SR.Validation_IncorrectValue, 1, 0,
                        true);

                    var name = await dialogs.BottomOneInputPage(SR.Purse_Edit_Save,
                        SR.Purse_Edit_Notes,
                        _purse.PurseName,
                        _purse.Notes, 0, validator);

                    // Saves only when the dialog returns non-empty text that differs from the
                    // current notes, so cancelling or leaving the text unchanged makes no server
                    // call.
                    if (!string.IsNullOrEmpty(name) && name != _purse.Notes)
                    {
                        await _user.Purses.WmPurses.Change(_purse.Id, name).ConfigureAwait(true);

                        Dialogs.Toast(SR.Purse_Edit_Saved, 2000);

                        // Local state changes only after the server call returns, so a failed
                        // Change leaves the old notes on screen.
                        _purse.Notes = name;

                        // The stored notes keep their line breaks, while the displayed value has
                        // newlines turned into spaces.
                        _name.Value = name.ReplaceNewLineWithSpace();
                    }
                }),
                LabelFormats = DetailsField.LabelFormatIcons.Copy
            };

            _currency = new DetailsField(
                SR.Purse_Details_Currency, "",
                true, false);

            _created = new DetailsField(
                SR.Purse_Details_Created, "",
                true, false);

            // The list order sets the display order: icon, amount, currency, notes, created date,
            // with any top-up address rows appended after these.
            var fields = new List<DetailsField>
            {
                _image,
                _amount,
                _currency,
                _name,
                _created,
            };

            Fields.AddRange(fields, false);

            AddFabMenuItem(SR.Purse_Details_Topup_IssueInvoice, Actions.SendInvoice,
                new Command(async () =>
                    await Navigation.PushAsync<OutgoingInvoices.Create>((t, p) =>
                    {
                        t.DataSource =
                            new CreateInvoiceDataSource
                            {
                                Purse = Purse.PurseName
                            };
                    }).ConfigureAwait(false)));

            AddFabMenuItem(SR.Purse_Details_Send_ToPurse, Actions.SendWm,
                new Command(async () =>
                    await Navigation.PushAsync<WmToPurse.Index>((t, p) =>
                    {
                        t.DataSource = new WmToPurseDataSource(Purse.PurseName);
                    }).ConfigureAwait(false)));

            AddFabMenuItem(SR.Purse_Details_Edit, Actions.Edit,
                new Command(async () =>
                    await Navigation.PushAsync<Edit>((v, page) =>
                    {
                        v.Id = _purse.Id;
                        v.PurseName = _purse.PurseName;
                    }).ConfigureAwait(false)));

            // Shows a QR code for the pay-to link built from the purse name, unlike the top-up QR
            // items below.
            AddFabMenuItem(SR.Purse_Details_ShowQrForWmTrans, Actions.QrCode,
                new Command(async () =>
                {
                    var popupDialogs = Resolver.Resolve<ITelleTixPopupDialogs>();

                    await popupDialogs
                        .BottomActionQrCode(AppSchemeHelper.GetPayToLink(_purse.PurseName), SR.Purse_Details_QrCodeComment,
                            SR.QrCode_Title)
                        .ConfigureAwait(false);
                }));

            // One command instance is shared by the FAB item and the toolbar item, so both run the
            // same top-up address flow.
            var cmd = new ApiCallCommand(LoadCryptoTopupAddress);


            _showTopupAddressQrCodeItem = new FabMenuItem(SR.Purse_Details_ShowTopupAddressAndQrCode,
                Actions.QrCode, cmd);

            _showTopupAddressQrCodeToolbarItem = new ToolbarItem
            {
                Text = SR.Purse_Details_ShowTopupAddressAndQrCode,
                Command = cmd,
                IconImageSource = Actions.QrCode
            };


            // The can-execute predicate reads _isDeleting, which DeleteImpl toggles and
            // re-evaluates through ChangeCanExecute.
            _deleteCommand = new ApiCallCommand(this, DeleteImpl,
                s => !_isDeleting);
        }

        /// <summary>
        /// Gets the top-up address, creating it on the server if needed, then shows its QR popup,
        /// with a loading dialog the user can cancel.
        /// </summary>
        private async Task LoadCryptoTopupAddress()
        {
            var tcs = new TaskCompletionSource<bool>();

            var loading = Dialogs.Loading(SR.LoadingView_DefaultMessage, onCancel: () => tcs.SetResult(false));

            try
            {
                // A cached address is wrapped in a completed task so the waiting code below
                // handles both cases the same way.
                var loadTask = _address == null
                    ? _user.Purses.WmPurses.GetOrCreateTopupAddress(Purse.PurseName, Api.Core.ApiRequestMode.Refresh)
                    : Task.FromResult(_address);

                // Waits up to 500 ms before showing the loading dialog, so fast or cached results
                // never flash it.
                await Task.WhenAny(Task.Delay(500), loadTask).ConfigureAwait(true);

                if (!loadTask.IsCompleted)
                {
                    loading.Show();
                }

                // Completes either when the load finishes or when the user cancels the loading
                // dialog, whose onCancel completes tcs.
                await Task.WhenAny(loadTask, tcs.Task).ConfigureAwait(true);

                // After a cancel the load is not awaited further and its result is ignored; the
                // finally block still hides the dialog.
                if (tcs.Task.IsCompleted)
                {
                    return;
                }

                // Hidden before the QR popup opens so the two dialogs do not overlap; the finally
                // block covers cancel and exception paths.
                loading.Hide();

                // An empty Address is not cached and shows nothing, so the next tap asks the
                // server again.
                if (!string.IsNullOrEmpty(loadTask.Result.Address))
                {
                    _address = loadTask.Result;

                    AddTopupAddressField(loadTask.Result);

                    await Resolver.Resolve<ITelleTixPopupDialogs>()
                        .TopupAddressQrCode(Purse.PurseName, loadTask.Result)
                        .ConfigureAwait(true);
                }
            }
            finally
            {
                loading.Hide();
            }
        }

        /// <summary>
        /// Asks for confirmation, archives the purse on the server, then leaves the page.
        /// </summary>
        private async Task DeleteImpl()
        {
            try
            {
                var message = string.Format(SR.Purse_Details_DoYouReallyWantToArchiveTemplate, Purse.PurseName);

                if (!await Dialogs.Confirm(message).ConfigureAwait(true))
                {
                    return;
                }

                _isDeleting = true;
                _deleteCommand.ChangeCanExecute();

                await _user.Purses.WmPurses.Delete(Purse.Id).ConfigureAwait(true);

                Dialogs.Toast(SR.Purse_Details_ArchiveSuccess, 2000);

                // When the page below is a DetailsHistoryViewModel it is removed first, so the pop
                // goes past it as well.
                if (Navigation.Previous is DetailsHistoryViewModel)
                {
                    await Navigation.RemoveAsync(Navigation.Previous, false).ConfigureAwait(true);
                }

                await Navigation.PopAsync(false).ConfigureAwait(true);
            }
            finally
            {
                _isDeleting = false;
                _deleteCommand.ChangeCanExecute();
            }
        }

        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            var model = Purse;

            // The null check creates and adds the archive toolbar item only once, even though
            // LoadData can run again.
            if (model.CanDelete && _deleteToolbarItem == null)
            {
                _deleteToolbarItem = new ToolbarItem
                {
                    Text = SR.Purse_Details_Archive,
                    IconImageSource = "assets/all/toolbar/toolbar_delete.png",
                    Command = _deleteCommand
                };

                ToolbarItems.Add(_deleteToolbarItem);
            }

            _purse = model;

            _showTopupAddressQrCodeItem.Detail = string.Format(SR.Purse_Details_ShowCryptoTopupAddressAndQrCode,
                _purse.GetShortCryptoCurrencyName());

            _showTopupAddressQrCodeToolbarItem.Text = string.Format(SR.Purse_Details_ShowCryptoTopupAddressAndQrCode,
                _purse.GetShortCryptoCurrencyName());

            _image.ImagePath = model.GetIcon();
            _image.Value = model.PurseName;

            _amount.Value = model.Amount.Format();
            _name.Value = model.Notes.ReplaceNewLineWithSpace();
            _currency.Value = model.Currency;
            _created.Value = model.DateBegin.FormatLocal();

            // The address is read with the given request mode and without creating one;
            // LoadCryptoTopupAddress is the path that creates it.
            if (model.CanHaveTopupAddress)
            {
                var address = await _user.Purses.WmPurses.GetTopupAddress(Purse.PurseName, mode)
                    .ConfigureAwait(true);

                // Either a list of per-blockchain addresses or a single address counts as present;
                // an empty result leaves _address unchanged.
                if (address.Addresses?.Count > 0 || !string.IsNullOrEmpty(address.Address))
                {
                    _address = address;

                    AddTopupAddressField(address);
                }

                // The top-up QR action is offered even when no address exists yet, since its
                // command can create one.
                AddFabMenuItem(_showTopupAddressQrCodeItem);
            }
        }

        /// <summary>
        /// Appends top-up address rows to the field list, using a list of addresses when there is
        /// one and otherwise a single address.
        /// </summary>
        private void AddTopupAddressField(TalvoTorWebModelsPurseTopupAddressPurseTopupAddress address)
        {
            // Because of this guard, addresses loaded later do not replace rows that were added
            // before.
            if (_topupAddressFieldsAdded)
            {
                return;
            }

            _topupAddressFieldsAdded = true;

            if (address.Addresses?.Count > 0)
            {
                // Each blockchain gets its own row, titled with its name, and tapping a row shows
                // the QR popup for that entry.
                foreach (var item in address.Addresses)
                {
                    var title = string.Format(SR.Purse_Details_TopupAddressFormat, item.BlockchainName);

                    Fields.Add(new DetailsField(title, item.Address,
                        true, true)
                    {
                        NavigateCommand =
                            new Command(async () => await Resolver.Resolve<ITelleTixPopupDialogs>()
                                .TopupAddressQrCode(address, item)
                                .ConfigureAwait(false))
                    });
                }
            }
            else
            {
                // With no address list, a single non-empty Address becomes one URI row that
                // carries its QR text; an empty one adds nothing.
                if (!string.IsNullOrEmpty(address.Address))
                {
                    Fields.Add(new UriDetailsField(
                        TalvoTorWebModelsPursesPurseExtensions.GetTopupAddressLabel(_purse.PurseName), address.Address,
                        address.QrCodeText,
                        true, true));
                }
            }
        }
    }
}
