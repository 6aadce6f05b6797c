using System.Threading.Tasks;
using Api.Core;
using App.Core.Model;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.PseudoPurses;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Location;
using TelleTix.Core.Model;
using TelleTix.Extensions;
using TelleTix.Models.WmMerchant;
using TelleTix.Pages;

namespace TelleTix.ViewModels.WmMerchant
{
    /// <summary>
    /// Confirms paying a merchant's order: the order's lines as the merchant sent them, the purse
    /// and the amount with its fee; the payment's details open once it is done.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Confirm : ConfirmableFormViewModel
    {
        private readonly QuaritroUserModel _user;
        private readonly OneRowTextDisplayField _fromPurse;
        private readonly OneRowTextDisplayField _toPurse;
        private readonly OneRowTextDisplayField _amount;
        private TalvoTorWebModelsWmTransactionWmMerchantPaymentDetailsModel _trans;
        private bool _filled;

        public TalvoTorWebModelsWmMerchantPaymentDetailsModel PaymentDetails { get; set; }

        public Confirm(AppModel appModel, QuaritroUserModel user) : base(user.Confirmation, appModel)
        {
            _user = user;
            Title = SR.WmMerchant_Index_Title;

            AddField(new SectionHeaderField { Label = SR.Transaction_Confirm_Details });
            _fromPurse = new OneRowTextDisplayField { Label = SR.Transaction_Create_FromPurse };
            AddField(_fromPurse);
            _toPurse = new OneRowTextDisplayField { Label = SR.Transaction_Create_ToPurse };
            AddField(_toPurse);
            _amount = new OneRowTextDisplayField { Label = SR.Transaction_Create_Amount, TextColor = GuiHelper.Colors.NegativeAmountColor };
            AddField(_amount);

            AddField(Confirmation);
            MainActionVisible = false;
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            Vc.StartVendorCheck(OperationId);
            var model = new ConfirmModel { OperationId = OperationId };
            await model.Init(_user).ConfigureAwait(true);
            _trans = model.TransDetails;

            // The merchant's own lines (order, item...) come above the transfer's.
            if (!_filled && PaymentDetails?.Items != null)
            {
                _filled = true;
                foreach (var item in PaymentDetails.Items)
                    if (item.Type != "amount" && item.Type != "fee")
                        AddField(item.GetField(), 0);
            }

            var currency = _trans.FromPurse.GetCurrency();
            _fromPurse.Value = _trans.FromPurse;
            _toPurse.Value = _trans.ToPurse;
            _amount.Value = $"{_trans.Amount:F2} {currency}";
            _amount.Hint = string.Format(_trans.Comission > 0 ? "+{0} {1:F2} {2}" : "{0} 0", SR.Transaction_Create_Comission, _trans.Comission, currency);

            var sms = _trans.SmsComission - _trans.Comission;
            if (sms > 0)
                Confirmation.SmsComission = $"{sms:F2} {currency}";

            await StartConfirmation().ConfigureAwait(false);
        }

        public override async Task CompleteOperation()
        {
            var res = await _user.WmMerchant.Complete(OperationId).ConfigureAwait(true);
            CheckInUtil.QueueEventAndStartUpload(CheckInEventType.Transaction, res.Id);
            await Navigation.PushAsync<Transactions.Details.Index>((vm, p) =>
            {
                vm.Id = res.Id;
                vm.PseudoPurse = new PseudoPurseId(_trans.SystemId, _trans.FromPurse);
            }, false).ConfigureAwait(true);
            Dialogs.Toast(SR.Transaction_Create_Success, 2000);
        }
    }
}
