using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Exceptions;
using App.Core.Validation;
using App.Utils;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.PseudoPurses;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;
using Xamarin.Forms;

namespace TelleTix.ViewModels.TopupFromCard
{
    /// <summary>
    /// Second top-up step: for the card found in the first step the user picks the purse and the
    /// card currency, gives the card's details and the amount; then a top-up method is chosen and
    /// Confirm shows what will be paid and received.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly PickerField _currency;
        private readonly PickerField _purse;
        private readonly InputField _holder;
        private readonly CvvField _cvv;
        private readonly CardExpiryInputField _expiry;
        private readonly HintedMaxAmountField _amount;
        private readonly DecimalValidator _amountValidator;
        private List<PursePickerItem> _purses;

        public string Number { get; set; }
        public int PseudoPurseSystemId { get; set; }
        public string ToPurseValue { get; set; }
        public List<TalvoTorWebModelsTopupFromCardCurrencyByCardModel> Currencies { get; set; }

        public Index(QuaritroUserModel user)
        {
            _user = user;
            UseCached = true;
            Title = SR.TopupFromCard_Index_Title;

            _currency = new PickerField { Label = SR.WithdrawToCard_Index_CardCurrency, Title = SR.WithdrawToCard_Index_CardCurrency_SelectorTitle };
            _currency.Changed += (s, e) => UpdateForCurrency();
            AddField(_currency);

            _purse = new PickerField { Label = SR.TopupFromCard_Confirm_ToPurse, Title = SR.Card_Credit_Purse_SelectorTitle };
            _purse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
            AddField(_purse);

            _holder = new InputField { Label = SR.Card_Attach_Cardholder, Hint = SR.Card_Attach_Cardholder_Placeholder };
            _holder.SetValidator(new RegexValidator("^.{3,100}$", SR.Validation_IncorrectValue));
            AddField(_holder);

            _expiry = new CardExpiryInputField { Label = SR.Card_Attach_Expiry, Hint = SR.Card_Attach_Expiry_Hint };
            AddField(_expiry);

            _cvv = new CvvField { Label = SR.Card_Attach_Cvv, Hint = SR.Card_Attach_Cvv_Hint };
            _cvv.SetValidator(new RegexValidator("^\\d{3}$", SR.Validation_IncorrectValue));
            AddField(_cvv);

            _amount = new HintedMaxAmountField { Label = SR.TopupFromCard_Index_Amount };
            _amountValidator = new DecimalValidator(SR.Validation_IncorrectValue, 0.01M);
            _amount.SetValidator(_amountValidator);
            AddField(_amount);

            SubmitButtonText = SR.Card_Debit_Submit;
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            if (Currencies == null || Currencies.Count == 0)
                throw new ViewModelInitException(SR.TopupFromCard_Index_NoAvailableMethods);

            await Task.WhenAll(_user.Purses.WmPurses.Load(mode), _user.Purses.PseudoPurses.Load(mode)).ConfigureAwait(true);
            _purses = _user.Purses.WmPurses.Select(x => new PursePickerItem(x))
                .Union(_user.Purses.PseudoPurses
                    .Where(x => PseudoPurseSystemId == 0 || x.SystemId == PseudoPurseSystemId)
                    .Select(x => new PursePickerItem(x)))
                .ToList();

            _currency.Values = new ObservableCollection<PickerItem>(Currencies.Select(x => new PickerItem { Text = x.CardCurrency, Value = x.CardCurrency }));
            if (string.IsNullOrEmpty(_currency.Value))
                _currency.Value = Currencies[0].CardCurrency;
            _currency.Visible = Currencies.Count > 1;

            UpdateForCurrency();
            EnableForm();
        }

        private TalvoTorWebModelsTopupFromCardCurrencyByCardModel SelectedCurrency =>
            Currencies?.FirstOrDefault(x => x.CardCurrency == _currency.Value);

        /// <summary>
        /// Only purses of a currency the card can top up are offered, and the amount keeps to
        /// that currency's limits.
        /// </summary>
        private void UpdateForCurrency()
        {
            var c = SelectedCurrency;
            if (c == null || _purses == null)
                return;

            var purses = _purses.Where(x => c.WmCurrencies?.Contains(x.Type) == true).ToList();
            _purse.Values = new ObservableCollection<PickerItem>(purses);
            var preset = purses.FirstOrDefault(x => x.Value == _purse.Value)
                         ?? purses.FirstOrDefault(x => x.PurseName == ToPurseValue || x.Value == ToPurseValue)
                         ?? purses.FirstOrDefault();
            _purse.Value = preset?.Value;

            _amountValidator.Min = c.MinAmount > 0 ? c.MinAmount : 0.01M;
            _amountValidator.Max = c.MaxAmount;
            _amount.MaxAmount = c.MaxAmount;
            _amount.Hint = string.Format(SR.Card_Debit_AmountHintAmountTemlpate, c.MinAmount.Format(), c.MaxAmount.Format(), null, c.CardCurrency);
        }

        protected override async Task SubmitAction()
        {
            var purse = _purses.First(x => x.Value == _purse.Value);
            var context = new TopupFromCardContext
            {
                Purse = purse,
                Number = Number,
                Amount = StringParser.ParseDecimal(_amount.Value),
                Cvv = _cvv.Value,
                Holder = _holder.Value,
                CardCurrency = _currency.Value,
                ExpiryMonth = (byte)StringParser.ParseInt(_expiry.MonthValue),
                ExpiryYear = (byte)(StringParser.ParseInt(_expiry.YearValue) % 100)
            };

            var methods = await _user.Purses.GetTopupFromCardMethods(purse.PurseName, purse.SystemId,
                new TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel
                {
                    Number = Number,
                    Amount = context.Amount,
                    CardCurrency = context.CardCurrency
                }).ConfigureAwait(true);

            if (methods == null || methods.Count == 0)
            {
                await Dialogs.Alert(SR.TopupFromCard_Index_NoAvailableMethods).ConfigureAwait(true);
                EnableForm();
                return;
            }

            // With several ways to top up, the user picks one.
            var method = methods[0];
            if (methods.Count > 1)
            {
                var name = await Dialogs.ActionSheet(SR.TopupFromCard_Confirm_Title, SR.Alert_Confirm_Cancel, methods.Select(x => x.Name).ToArray()).ConfigureAwait(true);
                method = methods.FirstOrDefault(x => x.Name == name);
                if (method == null)
                {
                    EnableForm();
                    return;
                }
            }

            await Navigation.PushAsync<Confirm>((vm, page) =>
            {
                vm.Method = method;
                vm.Context = context;
                vm.AddSuccessCallback(() => Navigation.RemoveAsync(this, false));
                vm.AddSuccessCallback(SuccessCallbacks);
            }, false).ConfigureAwait(true);
            EnableForm();
        }
    }
}
