/*
 * Shows the details of one escrow deal and lets the user accept or cancel it. LoadData fetches the
 * deal by ItemId, then rebuilds the Fields list, the accept main action and the cancel toolbar
 * item. Each action asks for confirmation, sends its request (ConfirmDealRequest or
 * CancelDealRequest) and reloads through DoRefresh. Both commands share the _isRejecting flag, so
 * starting either one disables both until it finishes.
 */
using App.Core.Exceptions;
using Api.Core;
using Api.Core.Requests.WmEscrow;
using TelleTix.Controls.Models.DetailsFields;
using TelleTix.Pages;
using TelleTix.Views;
using System.Threading.Tasks;
using App.Utils.Extensions;
using App.Utils;
using TelleTix.Core;
using TelleTix.Core.Model;
using Resx;
using Xamarin.Forms;
using static TelleTix.ImageExtensions;
using static TelleTix.Extensions.GetCorrTextExtensions;
using TelleTix.Core.Mvvm;
using static TelleTix.CommonImageHelper;
using static TelleTix.NavigationHelper;

namespace TelleTix.ViewModels.WmEscrow
{
	[RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class Deal : DetailsViewModelBase
    {
        private readonly QuaritroUserModel _user;

        /// <summary>
        /// Holds the deal from the most recent LoadData call; each load replaces it.
        /// </summary>
        private IO.Swagger.Model.TalvoTorWebModelsEscrowDeal _item;

        private readonly Xamarin.Forms.Command _rejectCommand;
        private readonly Xamarin.Forms.Command _payCommand;

        /// <summary>
        /// Despite its name, this flag is set by both the cancel and the accept flow. It is the
        /// only thing the can-execute checks of both commands read.
        /// </summary>
        private bool _isRejecting;

        public int ItemId { get; set; }

        public IO.Swagger.Model.TalvoTorWebModelsEscrowCurrency Currency { get; set; }

        public Deal(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.WmEscrow_Deal_Title;

            // Confirming sets the flag and notifies both commands before sending
            // CancelDealRequest. DoRefresh then reloads the deal so the status and available
            // actions match the server. The finally block restores both commands even when the
            // user declines or the request throws.
            _rejectCommand = new ApiCallCommand(this, async () =>
            {
                try
                {
                    if (await Dialogs.Confirm(SR.WmEscrow_Deals_DoYouReallyWantToCancel).ConfigureAwait(true))
                    {
                        _isRejecting = true;
                        _rejectCommand.ChangeCanExecute();
                        _payCommand.ChangeCanExecute();

                        await user.Execute(new CancelDealRequest(ItemId)).ConfigureAwait(true);

                        await DoRefresh().ConfigureAwait(true);
                    }
                }
                finally
                {
                    _isRejecting = false;
                    _rejectCommand.ChangeCanExecute();
                    _payCommand.ChangeCanExecute();
                }
            }, s => !_isRejecting);

            // Follows the same pattern as the cancel command but sends ConfirmDealRequest. Sharing
            // the flag means an accept in progress also blocks cancelling, and the reverse.
            _payCommand = new ApiCallCommand(this, async () =>
            {
                try
                {
                    if (await Dialogs.Confirm(SR.WmEscrow_Deals_DoYouReallyWantToAccept).ConfigureAwait(true))
                    {
                        _isRejecting = true;
                        _rejectCommand.ChangeCanExecute();
                        _payCommand.ChangeCanExecute();

                        await user.Execute(new ConfirmDealRequest(ItemId)).ConfigureAwait(true);

                        await DoRefresh().ConfigureAwait(true);
                    }
                }
                finally
                {
                    _isRejecting = false;
                    _rejectCommand.ChangeCanExecute();
                    _payCommand.ChangeCanExecute();
                }
            }, s => !_isRejecting);
        }

        /// <summary>
        /// A name is appended after a space only when Currency has a non-empty Name. Otherwise only
        /// amount.Format() is returned.
        /// </summary>
        private string FormatAmount(decimal amount)
        {
            return string.IsNullOrEmpty(Currency?.Name) ? amount.Format() : amount.Format() + " " + Currency?.Name;
        }

        /// <summary>
        /// ToolbarItems is cleared before the null check. A null result throws
        /// ViewModelInitException after the toolbar is emptied, while the old Fields stay. The
        /// order of Fields.Add calls sets the on-screen row order.
        /// </summary>
        protected override async Task LoadData(ApiRequestMode mode)
        {
            var result = await _user.Execute(new GetDealRequest(ItemId)).ConfigureAwait(true);

            ToolbarItems.Clear();

            _item = result ?? throw new ViewModelInitException(SR.ViewModelInitException_DefaultMessage);

            Fields.Clear();

            Fields.Add(new ImageField(_item.GetStatusIcon(), SR.WmEscrow_Deal_Status, _item.StatusString));
            Fields.Add(new DetailsField(SR.WmEscrow_Deal_Description, _item.Description));
            Fields.Add(new DetailsField(SR.WmEscrow_Deal_Amount, FormatAmount(_item.Amount)));
            // DepositToSeller picks which of the two payment-method labels appears.
            var payType = _item.DepositToSeller ? SR.WmEscrow_Deal_DepositPayment : SR.WmEscrow_Deal_OuterPayment;

            // The valid-due date is CreationDate plus Duration days. For example, Duration 7 gives
            // a date one week after creation.
            Fields.Add(new DetailsField(SR.WmEscrow_Deal_ValidDue, (_item.CreationDate.AddDays(_item.Duration)).FormatLocal()));
            Fields.Add(new DetailsField(SR.WmEscrow_Deal_PaymentMethod, payType));

            // A buyer sees the counterparty in the seller row, with a command that opens its WMID.
            // A seller sees "You" there, without a navigate command.
            var corrImageFiled = _item.IsBuyer ? new ImageField(_item.CorrWmid.GetCorrIcon(), SR.WmEscrow_Deal_Seller, _item.GetCorrText()) { NavigateCommand = CreateNavigateWmidCommand(_item.CorrWmid) } : new ImageField(_user.UserName.GetCorrIcon(), SR.WmEscrow_Deal_Seller, SR.WmEscrow_Deal_You, false);
            Fields.Add(corrImageFiled);
            Fields.Add(new DetailsField(SR.WmEscrow_Deal_DepositSeller, FormatAmount(_item.DepositSeller)));
            AddFieldIfNotEmpty(SR.WmEscrow_Deal_SellerState, _item.SellerState);

            // The buyer row mirrors the seller row, placing the user on the side IsBuyer
            // indicates.
            corrImageFiled = _item.IsBuyer ? new ImageField(_user.UserName.GetCorrIcon(), SR.WmEscrow_Deal_Buyer, SR.WmEscrow_Deal_You, false) : new ImageField(_item.CorrWmid.GetCorrIcon(), SR.WmEscrow_Deal_Buyer, _item.GetCorrText()) { NavigateCommand = CreateNavigateWmidCommand(_item.CorrWmid) };
            Fields.Add(corrImageFiled);
            Fields.Add(new DetailsField(SR.WmEscrow_Deal_DepositBuyer, FormatAmount(_item.DepositBuyer)));
            AddFieldIfNotEmpty(SR.WmEscrow_Deal_BuyerState, _item.BuyerState);

            Fields.Add(new DetailsField(SR.WmEscrow_Deal_CreationDate, _item.CreationDate.FormatLocal()));
            Fields.Add(new DetailsField(SR.WmEscrow_Deal_Duration, _item.DurationString));
            Fields.Add(new DetailsField(SR.WmEscrow_Deal_Id, _item.Id.ToString()));
            Fields.Add(new UriDetailsField(SR.WmEscrow_Deal_OpenSite, _item.EscrowUrl, _item.EscrowUrl, false, false));

            // The accept action and the cancel item depend on separate server flags. Either one,
            // both or neither may be shown.
            if (_item.CanAccept)
            {
                AddMainAction(SR.WmEscrow_Deals_Accept, Fab.Ok, _payCommand);
            }
            if (_item.CanCancel)
            {
                ToolbarItems.Add(new ToolbarItem()
                {
                    Text = SR.WmEscrow_Deals_Cancel,
                    IconImageSource = (ImageSource)"assets/all/toolbar/toolbar_cancel.png",
                    Command = _rejectCommand
                });
            }
        }
    }
}
