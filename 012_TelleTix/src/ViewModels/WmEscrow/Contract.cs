/*
 * Shows the details of one escrow contract and lets the user cancel it. LoadData fetches the
 * contract by ItemId, then rebuilds the Fields list and the toolbar from scratch. The list row
 * sets ItemId and Currency before navigation, so both must be assigned before the first load. The
 * cancel command asks for confirmation, sends CancelContractRequest, and reloads through
 * DoRefresh. While the request runs, the shared _isRejecting flag keeps both commands disabled.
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
using static TelleTix.NavigationHelper;

namespace TelleTix.ViewModels.WmEscrow
{
	[RegisterViewAttribite(typeof(DetailsListPage<TelleTixDetailsListPageCellTemplateSelector>))]
    public class Contract : DetailsViewModelBase
    {
        /// <summary>
        /// Holds the contract from the most recent LoadData call; each load replaces it.
        /// </summary>
        private IO.Swagger.Model.TalvoTorWebModelsEscrowContract _item;

        private readonly QuaritroUserModel _user;

        private readonly Xamarin.Forms.Command _rejectCommand;
        private readonly Xamarin.Forms.Command _payCommand;

        /// <summary>
        /// True only while a confirmed cancellation request is in flight. Both commands'
        /// can-execute checks read it, so neither can start again until the finally block clears
        /// it.
        /// </summary>
        private bool _isRejecting;

        public int ItemId { get; set; }

        public IO.Swagger.Model.TalvoTorWebModelsEscrowCurrency Currency { get; set; }

        public Contract(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.WmEscrow_Contract_Title;

            // Both commands are notified after the flag is set, so the UI disables them before the
            // network call starts. DoRefresh reloads the contract, so the status and the cancel
            // toolbar item match the server's new state. The finally block clears the flag even
            // when the user declines or the request throws.
            _rejectCommand = new ApiCallCommand(this, async () =>
            {
                try
                {
                    if (await Dialogs.Confirm(SR.WmEscrow_Contracts_DoYouReallyWantToCancel).ConfigureAwait(true))
                    {
                        _isRejecting = true;
                        _rejectCommand.ChangeCanExecute();
                        _payCommand.ChangeCanExecute();

                        await user.Execute(new CancelContractRequest(ItemId)).ConfigureAwait(true);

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

            _payCommand = new Xamarin.Forms.Command(() =>
        {

        }, () => !_isRejecting);
        }

        /// <summary>
        /// Appends the currency name after a space only when Currency has a non-empty Name. With
        /// Currency null or nameless, the result is amount.Format() alone.
        /// </summary>
        private string FormatAmount(decimal amount)
        {
            return string.IsNullOrEmpty(Currency?.Name) ? amount.Format() : amount.Format() + " " + Currency?.Name;
        }

        /// <summary>
        /// ToolbarItems is cleared before the null check. A null result therefore throws
        /// ViewModelInitException with the toolbar already empty and the previous Fields left in
        /// place. The order of Fields.Add calls is the order rows appear on screen.
        /// </summary>
        protected override async Task LoadData(ApiRequestMode mode)
        {
            var result = await _user.Execute(new GetContractRequest(ItemId)).ConfigureAwait(true);

            ToolbarItems.Clear();

            _item = result ?? throw new ViewModelInitException(SR.ViewModelInitException_DefaultMessage);

            Fields.Clear();

            Fields.Add(new ImageField(_item.GetStatusIcon(), SR.WmEscrow_Contract_Status, _item.StatusString));
            Fields.Add(new DetailsField(SR.WmEscrow_Contract_Description, _item.Description));
            Fields.Add(new DetailsField(SR.WmEscrow_Contract_Amount, FormatAmount(_item.Amount)));
            // DepositToSeller picks which of the two payment-method labels is shown.
            var payType = _item.DepositToSeller ? SR.WmEscrow_Contract_DepositPayment : SR.WmEscrow_Contract_OuterPayment;

            // The valid-due date is the creation date plus Duration whole days. For example,
            // Duration 14 shows a date two weeks after creation.
            Fields.Add(new DetailsField(SR.WmEscrow_Contract_ValidDue, (_item.CreationDate.AddDays(_item.Duration)).FormatLocal()));
            Fields.Add(new DetailsField(SR.WmEscrow_Contract_PaymentMethod, payType));

            // If the user is the buyer, the seller row shows the counterparty (CorrWmid) and opens
            // that WMID when tapped. Otherwise the user is the seller, shown as "You" without a
            // navigate command.
            var corrImageFiled = _item.IsBuyer ? new ImageField(_item.CorrWmid.GetCorrIcon(), SR.WmEscrow_Contract_Seller, _item.GetCorrText()) { NavigateCommand = CreateNavigateWmidCommand(_item.CorrWmid) } : new ImageField(_user.UserName.GetCorrIcon(), SR.WmEscrow_Contract_Seller, SR.WmEscrow_Contract_You, false);
            Fields.Add(corrImageFiled);
            Fields.Add(new DetailsField(SR.WmEscrow_Contract_DepositSeller, FormatAmount(_item.DepositSeller)));
            AddFieldIfNotEmpty(SR.WmEscrow_Contract_SellerState, _item.SellerState);

            // Mirrors the seller row: the user's own entry goes on whichever side IsBuyer says
            // they are on.
            corrImageFiled = _item.IsBuyer ? new ImageField(_user.UserName.GetCorrIcon(), SR.WmEscrow_Contract_Buyer, SR.WmEscrow_Contract_You, false) : new ImageField(_item.CorrWmid.GetCorrIcon(), SR.WmEscrow_Contract_Buyer, _item.GetCorrText()) { NavigateCommand = CreateNavigateWmidCommand(_item.CorrWmid) };
            Fields.Add(corrImageFiled);
            Fields.Add(new DetailsField(SR.WmEscrow_Contract_DepositBuyer, FormatAmount(_item.DepositBuyer)));
            AddFieldIfNotEmpty(SR.WmEscrow_Contract_BuyerState, _item.BuyerState);

            Fields.Add(new DetailsField(SR.WmEscrow_Contract_CreationDate, _item.CreationDate.FormatLocal()));
            Fields.Add(new DetailsField(SR.WmEscrow_Contract_Duration, _item.DurationString));
            Fields.Add(new DetailsField(SR.WmEscrow_Contract_Id, _item.Id.ToString()));
            Fields.Add(new UriDetailsField(SR.WmEscrow_Contract_OpenSite, _item.EscrowUrl, _item.EscrowUrl, false, false));

            // The cancel item is added only when the server reports CanCancel. Because the toolbar
            // was cleared at the top, the item disappears after a refresh once cancelling is no
            // longer allowed.
            if (_item.CanCancel)
            {
                ToolbarItems.Add(new ToolbarItem()
                {
                    Text = SR.WmEscrow_Contracts_Cancel,
                    IconImageSource = (ImageSource)"assets/all/toolbar/toolbar_cancel.png",
                    Command = _rejectCommand
                });
            }
        }
    }
}
