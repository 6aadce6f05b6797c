using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.DevicePlatform;
using App.Core.Exceptions;
using App.Core.Validation;
using App.Utils;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Core.PseudoPurses;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;
using Xamarin.Forms;

namespace TelleTix.ViewModels.WithdrawToCard
{
    /// <summary>
    /// Withdraws from a purse to any bank card. The card's number decides the currencies it
    /// takes; for the chosen currency and amount the server lists the ways to withdraw. The
    /// built-in way issues a card-credit invoice that the user pays (CardCredit.WmsConfirm);
    /// any other opens its site.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Card : ConfirmableFormInitViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly PickerField _purse;
        private readonly CreditCardNumberField _number;
        private readonly PickerField _currency;
        private readonly HintedMaxAmountField _amount;
        private List<PursePickerItem> _purses;
        private string _currenciesFor;

        /// <summary>
        /// The purse to withdraw from, as the menu names it.
        /// </summary>
        public string ToPurseValue { get; set; }

        public Card(QuaritroUserModel user)
        {
            _user = user;
            UseCached = true;
            Title = SR.WithdrawToCard_Index_Title;

            _purse = new PickerField { Label = SR.Card_Credit_Purse, Title = SR.Card_Credit_Purse_SelectorTitle };
            _purse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
            AddField(_purse);

            _number = new CreditCardNumberField
            {
                Label = SR.TopupFromCard_Index_Number,
                KeyboardType = Keyboard.Numeric,
                Placeholder = SR.Card_Attach_Number_Placeholder,
                MaxLength = 19
            };
            _number.SetValidator(new CreditCardNumberValidator(SR.Validation_IncorrectValue), new RegexValidator(@"^\d{12,19}$", SR.Validation_IncorrectValue, true));
            AddField(_number);

            _currency = new PickerField { Label = SR.WithdrawToCard_Index_CardCurrency, Title = SR.WithdrawToCard_Index_CardCurrency_SelectorTitle, Visible = false };
            AddField(_currency);

            _amount = new HintedMaxAmountField { Label = SR.Card_Credit_Amount, Hint = SR.Card_Credit_Amount_Hint };
            _amount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, 0.01M));
            AddField(_amount);

            SubmitButtonText = SR.Telepay_Pay_Send;
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            await Task.WhenAll(_user.Purses.WmPurses.Load(mode), _user.Purses.PseudoPurses.Load(mode)).ConfigureAwait(true);
            _purses = _user.Purses.WmPurses.Select(x => new PursePickerItem(x))
                .Union(_user.Purses.PseudoPurses.Select(x => new PursePickerItem(x)))
                .Where(x => x.Amount > 0)
                .ToList();
            if (_purses.Count == 0)
                throw new ViewModelInitException(SR.Transaction_Create_YouHaveNoAppropriatePurses);

            _purse.Values = new ObservableCollection<PickerItem>(_purses);
            if (!DataInitiated)
                _purse.Value = (_purses.FirstOrDefault(x => x.PurseName == ToPurseValue || x.Value == ToPurseValue) ?? _purses[0]).Value;
            EnableForm();
        }

        protected override async Task SubmitAction()
        {
            // The currencies follow the card number; when it has several the user picks one first.
            if (_currenciesFor != _number.Value)
            {
                var currencies = await _user.Purses.GetWithdrawToCardCurrencies(_number.Value).Get(ApiRequestMode.Default).ConfigureAwait(true);
                if (currencies == null || currencies.Count == 0)
                {
                    await Dialogs.Alert(SR.TopupFromCard_Index_NoAvailableMethods).ConfigureAwait(true);
                    EnableForm();
                    return;
                }

                _currenciesFor = _number.Value;
                _currency.Values = new ObservableCollection<PickerItem>(currencies.Select(x => new PickerItem { Text = x.CardCurrency, Value = x.CardCurrency }));
                _currency.Value = currencies[0].CardCurrency;
                _currency.Visible = currencies.Count > 1;
                if (currencies.Count > 1)
                {
                    EnableForm();
                    return;
                }
            }

            var purse = _purses.First(x => x.Value == _purse.Value);
            var context = new WithdrawToCardContext
            {
                Purse = purse,
                Number = _number.Value,
                Currency = _currency.Value,
                Amount = StringParser.ParseDecimal(_amount.Value)
            };

            var methods = await _user.Purses.GetWithdrawToCardMethods(purse.PurseName, purse.SystemId,
                new TalvoTorWebModelsTopupFromCardGetCardTopupMethodsModel
                {
                    Number = context.Number,
                    Amount = context.Amount,
                    CardCurrency = context.Currency
                }).ConfigureAwait(true);
            if (methods == null || methods.Count == 0)
            {
                await Dialogs.Alert(SR.TopupFromCard_Index_NoAvailableMethods).ConfigureAwait(true);
                EnableForm();
                return;
            }

            var method = methods[0];
            if (methods.Count > 1)
            {
                var name = await Dialogs.ActionSheet(SR.WithdrawToCard_Index_Title, SR.Alert_Confirm_Cancel, methods.Select(x => x.Name).ToArray()).ConfigureAwait(true);
                method = methods.FirstOrDefault(x => x.Name == name);
                if (method == null)
                {
                    EnableForm();
                    return;
                }
            }

            if (!method.IsBuiltin)
            {
                await Resolver.Resolve<IAppInfo>().OpenUri(method.Url).ConfigureAwait(true);
                EnableForm();
                return;
            }

            var from = new PseudoPurseId(purse.Value);
            var invoice = await _user.Cards.InitiateWithdrawToCard(new TalvoTorWebModelsCardCreditWithdrawToCardModel
            {
                Number = context.Number,
                Amount = context.GetReceiveAmount(method),
                Purse = from.Name,
                SystemId = from.SystemId
            }).ConfigureAwait(true);

            var model = new TalvoTorWebModelsPayInvoiceInitiatePayInvoiceModel
            {
                FromPurse = from.Name,
                InvoiceId = invoice.Id,
                SecurityData = GetSecurityData()
            };
            var pay = await _user.PayInvoice.Initiate(model, from.SystemId).ConfigureAwait(true);

            await Navigation.PushAsync<CardCredit.WmsConfirm>((vm, page) =>
            {
                vm.Card = context.Number;
                vm.InvoiceId = invoice.Id;
                vm.SystemId = invoice.SystemId;
                vm.ConfirmationMethods = pay.ConfirmationMethods;
                vm.OperationId = pay.OperationId;
                vm.PushRegIdSent = !string.IsNullOrEmpty(model.SecurityData?.PushRegId);
                vm.AddSuccessCallback(() => Navigation.RemoveAsync(this, false));
                vm.AddSuccessCallback(SuccessCallbacks);
            }, false).ConfigureAwait(true);
            EnableForm();
        }
    }
}
