using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Exceptions;
using App.Utils;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.PseudoPurses;
using TalvoTor.Api.Core.Telepay;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;

namespace TelleTix.ViewModels.Telepay
{
    /// <summary>
    /// First page of a service payment: the provider's first form, prefilled from the data
    /// source (template, bill, earlier payment, scanned code), and the purse to pay from. Later
    /// pages go on in NextForm, the last step in Confirm.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Pay : ConfirmableFormInitViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly ImageOneRowTextDisplayField _contractor;
        private PickerField _purse;
        private Dictionary<string, FormInputField<string>> _parameters;
        private List<PursePickerItem> _purses;
        private Contractor _contractorModel;
        private bool _autoSubmitted;

        public PayDataSource PayDataSource { get; set; }

        /// <summary>
        /// Read-only rows shown in place of the provider's fields (a scanned code).
        /// </summary>
        public List<FormFieldPart> PseudoFields { get; set; }

        /// <summary>
        /// Sends the form as soon as it is filled.
        /// </summary>
        public bool AutoSubmit { get; set; }

        public bool HideFields { get; set; }

        public Pay(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.Telepay_Pay_Title;
            SubmitButtonText = SR.Telepay_Pay_Send;

            _contractor = new ImageOneRowTextDisplayField { Label = SR.Telepay_Confirm_Contractor };
            AddField(_contractor);
            DisableForm();
        }

        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            var ds = PayDataSource ?? throw new ViewModelInitException(SR.Telepay_Confirm_ContractorNotFound);

            // A repeat of an earlier payment brings its provider and values.
            if (ds.PaymentId > 0 && ds.ContractorId == 0)
                ds.InitFromPayment(await _user.Telepay.GetPayment(ds.PaymentId).ConfigureAwait(true));

            var contractorTask = _user.Telepay.Contractors.GetContractor(ds.ContractorId, mode);
            await Task.WhenAll(contractorTask, _user.Purses.WmPurses.Load(mode), _user.Purses.PseudoPurses.Load(mode)).ConfigureAwait(true);
            _contractorModel = contractorTask.Result ?? throw new ViewModelInitException(SR.Telepay_Confirm_ContractorNotFound);

            _contractor.Value = _contractorModel.Name;
            _contractor.Details = _contractorModel.ServiceName;
            _contractor.Source = _contractorModel.GetIcon();

            // Purses of the provider's currency, and pseudo purses of the systems it accepts.
            _purses = _user.Purses.WmPurses.Where(x => x.Currency == _contractorModel.Currency).Select(x => new PursePickerItem(x))
                .Union(_user.Purses.PseudoPurses
                    .Where(x => _contractorModel.PseudoPurseCurrencies?.Any(c => c.SystemId == x.SystemId) == true)
                    .Select(x => new PursePickerItem(x)))
                .ToList();

            if (_parameters == null)
                BuildFields(ds);

            EnableForm();

            if (AutoSubmit && !_autoSubmitted)
            {
                _autoSubmitted = true;
                await MainAction().ConfigureAwait(true);
            }
        }

        private void BuildFields(PayDataSource ds)
        {
            var page = _contractorModel.GetPage(0);
            var controls = page?.GetControls() ?? new List<PaymentControl>();

            if (page?.HasAmountField() ?? true)
            {
                _purse = new PickerField
                {
                    Label = SR.Telepay_Pay_FromPurse,
                    Title = SR.Telepay_Pay_FromPurse_SelectorTitle,
                };
                _purse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
                _purse.UpdateValues(_purses.Cast<PickerItem>().ToList());
                var preset = _purses.FirstOrDefault(x => x.PurseName == ds.Purse) ?? _purses.OrderByDescending(x => x.Amount).FirstOrDefault();
                if (preset != null)
                    _purse.Value = preset.Value;
                AddField(_purse);
            }

            if (PseudoFields != null)
                foreach (var f in PseudoFields)
                    AddField(f);

            _parameters = new Dictionary<string, FormInputField<string>>();
            foreach (var control in controls)
            {
                var field = _contractorModel.GetParameterField(control, false, ds);
                field.Visible = !HideFields && field.Visible;
                AddField(field);
                if (!control.IsReadonly())
                    _parameters[control.Name] = field;
            }
        }

        protected override async Task SubmitAction()
        {
            var purse = _purse == null ? null : new PseudoPurseId(_purse.Value);
            var model = new TalvoTorWebModelsTelepayStartPaymentModel
            {
                Purse = purse?.Name,
                SystemId = purse?.SystemId ?? 0,
                Parameters = _parameters.Select(p => new TalvoTorWebModelsTelepayPaymentParameterModel
                {
                    Name = p.Key,
                    Value = p.Key == TalvoTorWebModelsTelepayFrontendContractorModelExtensions.AmountControlName
                        ? StringParser.ParseDecimal(p.Value.Value, 0m).ToString(CultureInfo.InvariantCulture)
                        : p.Value.Value
                }).ToList()
            };

            var start = await _user.Telepay.StartPayment(_contractorModel.Id, model).ConfigureAwait(true);
            var payment = await _user.Telepay.CheckIfNeeded(start.ContextId, start.Payment).ConfigureAwait(true);
            if (payment == null)
            {
                EnableForm();
                return;
            }

            if (payment.NextFormRequired || payment.SelectCurrencyRequired)
            {
                await Navigation.PushAsync<NextForm>(vm =>
                {
                    vm.SelectCurrencyRequired = payment.SelectCurrencyRequired;
                    vm.Payment = payment;
                    vm.ContextId = start.ContextId;
                    vm.Index = 1;
                    vm.Purses = _purses;
                    vm.IsCustomerBill = PayDataSource.IsCustomerBill;
                    vm.Contractor = _contractorModel;
                    vm.AddSuccessCallback(GetSuccessCallback);
                }).ConfigureAwait(true);
            }
            else
            {
                if (!await _user.ConfirmTelepayAgreements(payment.Agreements).ConfigureAwait(true))
                {
                    EnableForm();
                    return;
                }

                var m = new TalvoTorWebModelsTelepayInitiateFrontendPaymentModel(start.ContextId) { SecurityData = GetSecurityData() };
                var init = await _user.Telepay.PaymentInitiate(m).ConfigureAwait(true);

                await Navigation.PushAsync<Confirm>(vm =>
                {
                    vm.Contractor = _contractorModel;
                    vm.IsCustomerBill = PayDataSource.IsCustomerBill;
                    vm.Payment = payment;
                    vm.ConfirmationMethods = init.ConfirmationMethods;
                    vm.OperationId = init.OperationId;
                    vm.PushRegIdSent = !string.IsNullOrEmpty(m.SecurityData?.PushRegId);
                    vm.AddSuccessCallback(() => Navigation.RemoveAsync(this, false));
                    vm.AddSuccessCallback(GetSuccessCallback);
                }).ConfigureAwait(true);
            }

            EnableForm();
        }
    }
}
