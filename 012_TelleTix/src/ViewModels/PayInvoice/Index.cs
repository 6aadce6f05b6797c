using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using Api.Portable.Core;
using App.Core.Exceptions;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.PseudoPurses;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;

namespace TelleTix.ViewModels.PayInvoice
{
    /// <summary>
    /// Pays an incoming invoice: shows who asks for how much, lets the user pick a purse of the
    /// invoice's currency that can cover amount and fee, then goes on to confirmation.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : ConfirmableFormInitViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly OneRowTextDisplayField _issuer;
        private readonly OneRowTextDisplayField _toPurse;
        private readonly OneRowTextDisplayField _amount;
        private readonly TextDisplayField _description;
        private readonly PickerField _fromPurse;

        private TalvoTorWebModelsInvoice _invoice;
        private List<PursePickerItem> _purses;

        public long Id { get; set; }
        public int SystemId { get; set; }

        public Index(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.Invoice_Pay_Title;

            _issuer = new OneRowTextDisplayField { Label = SR.Invoice_Pay_Issuer };
            AddField(_issuer);
            _toPurse = new OneRowTextDisplayField { Label = SR.Invoice_Pay_ToPurse };
            AddField(_toPurse);
            _amount = new OneRowTextDisplayField { Label = SR.Invoice_Pay_Amount, TextColor = GuiHelper.Colors.NegativeAmountColor };
            AddField(_amount);
            _description = new TextDisplayField { Label = SR.Invoice_Pay_Description };
            AddField(_description);

            _fromPurse = new PickerField
            {
                Label = SR.Invoice_Pay_FromPurse,
                Title = SR.Invoice_Pay_FromPurse_SelectorTitle
            };
            _fromPurse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
            _fromPurse.Changed += (s, e) => UpdateTotal();
            AddField(_fromPurse);

            SubmitButtonText = SR.IncomingInvoice_List_Pay;
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var invoiceTask = _user.IncomingInvoices.Get(Id, SystemId);
            await Task.WhenAll(invoiceTask, _user.Purses.WmPurses.Load(mode), _user.Purses.PseudoPurses.Load(mode),
                _user.WmComissions.Load(mode)).ConfigureAwait(true);

            _invoice = invoiceTask.Result ?? throw new ViewModelInitException(SR.ViewModelInitException_DefaultMessage);
            if ((InvoiceStates)_invoice.State != InvoiceStates.New)
                throw new ViewModelInitException(SR.Invoice_Pay_InvoiceAlreadyPaidOrCancelled);

            var currency = _invoice.IssuerPurse.GetCurrency();

            // An invoice of a pseudo-purse system is paid from that system's purses, any other
            // from the ordinary purses of its currency.
            _purses = (SystemId != 0
                    ? _user.Purses.PseudoPurses.Where(x => x.SystemId == SystemId && x.Currency == currency).Select(x => new PursePickerItem(x))
                    : _user.Purses.WmPurses.Where(x => x.Currency == currency).Select(x => new PursePickerItem(x)))
                .ToList();
            if (_purses.Count == 0)
                throw new ViewModelInitException(SR.Invoice_Pay_YouHaveNoAppropriatePurses);

            var enough = _purses.Where(x => x.Amount >= _invoice.Amount).ToList();
            if (enough.Count == 0)
                throw new ViewModelInitException(SR.Invoice_Pay_NotEnoughBalanceToPay);

            _issuer.Value = _invoice.GetCorrText();
            _toPurse.Value = _invoice.IssuerPurse;
            _amount.Value = $"{_invoice.Amount.Format()} {currency}";
            _description.Value = _invoice.Description;

            _fromPurse.Values = new ObservableCollection<PickerItem>(enough.OrderByDescending(x => x.Amount));
            if (string.IsNullOrEmpty(_fromPurse.Value) || enough.All(x => x.Value != _fromPurse.Value))
                _fromPurse.Value = enough.OrderByDescending(x => x.Amount).First().Value;

            UpdateTotal();
            EnableForm();
        }

        private void UpdateTotal()
        {
            var from = _purses?.FirstOrDefault(x => x.Value == _fromPurse.Value);
            if (from == null || _invoice == null)
            {
                _amount.Hint = null;
                return;
            }

            var fee = _user.GetComission(_invoice.Amount, from);
            _amount.Hint = fee > 0
                ? $"{SR.Invoice_Pay_Total}: {(_invoice.Amount + fee).Format()} {from.Currency} {SR.Invoice_Pay_IncComission} {fee.Format()}"
                : null;
        }

        protected override async Task SubmitAction()
        {
            var from = new PseudoPurseId(_fromPurse.Value);
            var model = new TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel
            {
                InvoiceId = Id,
                FromPurse = from.Name,
                SecurityData = GetSecurityData()
            };

            var res = await _user.PayInvoice.Initiate(model, from.SystemId).ConfigureAwait(true);

            await Navigation.PushAsync<Confirm>((vm, page) =>
            {
                vm.ConfirmationMethods = res.ConfirmationMethods;
                vm.OperationId = res.OperationId;
                vm.PushRegIdSent = !string.IsNullOrEmpty(model.SecurityData?.PushRegId);
                vm.AddSuccessCallback(() => Navigation.RemoveAsync(this, false));
                vm.AddSuccessCallback(SuccessCallbacks);
            }, false).ConfigureAwait(true);
            EnableForm();
        }
    }
}
