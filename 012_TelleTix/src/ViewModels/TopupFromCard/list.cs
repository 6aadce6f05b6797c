/*
 * Runs the top-up-from-card flow across four types. Card collects and validates a card number,
 * which can be typed, scanned or read over NFC. On submit it asks the purse API which currencies
 * the card can use and, if any, opens Index with the number and purse values. Confirm renders a
 * read-only summary from a TopupFromCardContext and a chosen method, sends the initiate request,
 * then swaps itself for Confirm3ds. Confirm3ds shows the returned redirect page and turns the
 * callback URI's query string into a success toast or an error alert.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Resx;
using TelleTix.Core;
using TelleTix.Models;
using TelleTix.Cells;
using TelleTix.Core.Model;
using TelleTix.Core.Extensions;
using IO.Swagger.Model;
using TelleTix.ViewModels.WmToPurse;
using DynamicData;
using System.Reactive.Linq;
using TelleTix.Pages;
using TelleTix.Extensions;
using App.Utils.Extensions;

namespace TelleTix.ViewModels.TopupFromCard
{
    /// <summary>
    /// Form with one card-number field; as an NFC card handler, a read card fills that field.
    /// </summary>
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Card : FormViewModelBase, IncomingEvents.Handlers.IAcceptNfcCard
    {
        private readonly QuaritroUserModel _user;
        private readonly Controls.Models.FormFields.CreditCardNumberField _number;
        /// <summary>
        /// Neither value is used on this page; both are only copied into the Index view model on
        /// submit.
        /// </summary>
        public int PseudoPurseSystemId { get; set; }
        public string ToPurseValue { get; set; }

        public Card(ICardService cardService, QuaritroUserModel user)
        {
            UseCached = true;
            _user = user;
            Title = SR.TopupFromCard_Index_Title;

            _number = new Controls.Models.FormFields.CreditCardNumberField
            {
                Label = SR.TopupFromCard_Index_Number,
                KeyboardType = Keyboard.Numeric,
                Placeholder = SR.Card_Attach_Number_Placeholder,
                MaxLength = 19,
                Hint = SR.Card_Attach_Number_Hint
            };
            // The field must pass both the card-number validator and a regex of 12 to 19 digits
            // only; MaxLength 19 matches the regex's upper bound.
            _number.SetValidator(new global::App.Core.Validation.CreditCardNumberValidator(SR.Validation_IncorrectValue),
                new global::App.Core.Validation.RegexValidator(@"^\d{12,19}$", SR.Validation_IncorrectValue, true));
            AddField(_number);

            // The scan button and its hint appear only when the card service reports support.
            if (cardService.IsSupported())
            {
                _number.ButtonImage = ImageHelper.Buttons.CardScan;
                _number.ButtonCommand = new Command(async () =>
                {
                    var tokens = await cardService.StartCapture();
                    // A null capture result, or one with an empty number, leaves whatever is
                    // already in the field.
                    if (tokens is null)
                    {
                        return;
                    }
                    if (!string.IsNullOrEmpty(tokens.Number))
                    {
                        _number.Value = tokens.Number;
                    }
                });
                _number.HintVisible = true;
            }
            // The form stays disabled until LoadData runs and enables it.
            DisableForm();
        }

        public void Fill(global::App.Core.Data.CreditCardData card)
        {
            // A null card is ignored, so the field keeps its current value.
            if (card is null)
            {
                return;
            }
            _number.Value = card.CardNumber;
        }

        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            EnableForm();
        }

        protected override async Task SubmitAction()
        {
            // The available currencies depend on the entered number, so they are fetched at submit
            // time rather than in LoadData.
            var res = await _user.Purses.GetTopupFromCardCurrencies(_number.Value)
                 .Get(Api.Core.ApiRequestMode.Default).ConfigureAwait(true);
            // A null or empty list keeps the user on this page with an alert.
            if (res is null || res.Count == 0)
            {
                await Dialogs.Alert(SR.TopupFromCard_Index_NoAvailableMethods).ConfigureAwait(true);
            }
            else
            {
                // Index receives the number, both purse values and the fetched currency list
                // before it activates.
                await Navigation.PushAsync<TelleTix.ViewModels.TopupFromCard.Index>(
                    (vm, p) =>
                    {
                        vm.Number = _number.Value;
                        vm.PseudoPurseSystemId = PseudoPurseSystemId;
                        vm.ToPurseValue = ToPurseValue;
                        vm.Currencies = res;
                    },
                    animated: false
                ).ConfigureAwait(true);
            }
            // Re-enabled after either branch so the user can edit and submit again.
            EnableForm();
        }

        public bool NfcCardRead(global::App.Core.Data.CreditCardData c)
        {
            Fill(c);
            // Always reports the card as accepted, even a null one that Fill ignores.
            return true;
        }
    }

    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Confirm : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        private readonly Controls.Models.FormFields.OneRowTextDisplayField _fromCard;
        private readonly Controls.Models.FormFields.OneRowTextDisplayField _payAmount;
        private readonly Controls.Models.FormFields.OneRowTextDisplayField _receiveAmount;
        private readonly Controls.Models.FormFields.OneRowTextDisplayField _toPurse;
        private readonly Controls.Models.FormFields.TextDisplayField _details;

        /// <summary>
        /// Method and Context must both be set before LoadData runs, because it dereferences
        /// Method.Fee, Context.Number and Context.Purse without null checks.
        /// </summary>
        public TalvoTorWebModelsTopupFromCardCardTopupMethod Method { get; set; }

        public TopupFromCardContext Context { get; set; }

        public Confirm(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.TopupFromCard_Confirm_Title;

            AddField(new Controls.Models.FormFields.SectionHeaderField { Label = SR.Transaction_Confirm_Details });
            _fromCard = new Controls.Models.FormFields.OneRowTextDisplayField { Label = SR.TopupFromCard_Confirm_FromCard };
            AddField(_fromCard);
            _toPurse = new Controls.Models.FormFields.OneRowTextDisplayField { Label = SR.TopupFromCard_Confirm_ToPurse };
            AddField(_toPurse);
            // The pay row uses the negative-amount colour and the receive row the positive one.
            _payAmount = new Controls.Models.FormFields.OneRowTextDisplayField { Label = SR.TopupFromCard_Confirm_PayAmount, TextColor = GuiHelper.Colors.NegativeAmountColor };
            AddField(_payAmount);
            _receiveAmount = new Controls.Models.FormFields.OneRowTextDisplayField { Label = SR.TopupFromCard_Confirm_ReceiveAmount, TextColor = GuiHelper.Colors.PositiveAmountColor };
            AddField(_receiveAmount);
            _details = new Controls.Models.FormFields.TextDisplayField { Label = SR.TopupFromCard_Confirm_Details };
            AddField(_details);
        }

        protected override Task LoadData(Api.Core.ApiRequestMode mode)
        {
            _fromCard.Value = Context.Number;
            _toPurse.Value = Context.Purse.PurseName;
            var fee = Method.Fee;
            var rec = Context.GetReceiveAmount(Method);
            _receiveAmount.Value = string.Format("{0:F2} {1}", rec, Context.Purse.Currency);
            // The pay row is hidden when there is no fee or its PayAmount is zero or less.
            if (fee != null && fee.PayAmount > 0)
            {
                // The currency falls back to the limit's card currency; if both are null the text
                // ends in a space, which TrimEnd removes. Example: 12.5 with "USD" gives "12.50
                // USD".
                _payAmount.Value = string.Format("{0:F2} {1}", fee.PayAmount, fee.PayCurrency ?? Context.Limit?.CardCurrency).TrimEnd();
                _payAmount.Visible = true;
            }
            else
            {
                _payAmount.Visible = false;
            }
            // Fee details are shown only when present and non-empty.
            if (fee != null && !string.IsNullOrEmpty(fee.Details))
            {
                _details.Value = fee.Details;
                _details.Visible = true;
            }
            else
            {
                _details.Visible = false;
            }
            return Task.CompletedTask;
        }

        protected override async Task SubmitAction()
        {
            // Amount uses the same GetReceiveAmount value shown in the receive row, so the request
            // matches the summary.
            var model = new TalvoTorWebModelsTopupFromCardTopupFromCardInitiateModel()
            {
                Number = Context.Number,
                Cvv = Context.Cvv,
                Holder = Context.Holder,
                ExpiryMonth = Context.ExpiryMonth,
                ExpiryYear = Context.ExpiryYear,
                Amount = Context.GetReceiveAmount(Method),
                ServiceType = Method.Id,
                CardCurrency = Context.CardCurrency
            };
            var ires = await _user.Purses.TopupFromCardInitiate(Context.Purse.PurseName, Context.Purse.SystemId, model).ConfigureAwait(true);
            // The 3-D Secure page loads RedirectUrl and watches for ReturnUrl, and it receives
            // this page's success callback.
            await Navigation.PushAsync<Confirm3ds>((vm, page) =>
            {
                vm.Source = new UrlWebViewSource { Url = ires.RedirectUrl };
                vm.CallbackUri = ires.ReturnUrl;
                vm.AddSuccessCallback(GetSuccessCallback);
            }, animated: false).ConfigureAwait(true);
            // Confirm is removed after the push, so going back from the 3-D Secure page skips the
            // summary.
            await Navigation.RemoveAsync(this, animated: false).ConfigureAwait(false);
        }
    }

    [RegisterViewAttribite(typeof(WebViewPage))]
    public class Confirm3ds : WebViewViewModel
    {
        private readonly QuaritroUserModel _user;

        public Confirm3ds(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.TopupFromCard_Confirm_Title;
        }

        protected override async Task Callback(string uri)
        {
            try
            {
                Dictionary<string, string> qs = TryGetQs(uri);
                // The result code is taken from "code" or else "result"; "OK" in any letter case
                // is mapped to "0".
                string code = (qs.GetValue("code") ?? qs.GetValue("result"));
                if (string.Equals(code, "OK", StringComparison.OrdinalIgnoreCase))
                {
                    code = "0";
                }
                string message = (qs.GetValue("message") ?? qs.GetValue("desc"));
                // A missing or non-numeric code parses to -1 and counts as failure. Examples:
                // "result=ok" gives 0, success; no code gives -1, failure.
                int codeInt = global::App.Utils.StringParser.ParseInt(code, -1);
                if (!string.IsNullOrEmpty(message))
                {
                    // A supplied message is URL-decoded before display, e.g. "Card%20declined"
                    // becomes "Card declined".
                    message = System.Net.WebUtility.UrlDecode(message);
                }
                else
                {
                    // Without a message, the generic success or unknown-result text is chosen by
                    // the code.
                    message = codeInt == 0 ? SR.Transaction_Create_Success : SR.Card_Debit_UnknownResult;
                }
                if (codeInt == 0)
                {
                    Dialogs.Toast(message, 2000);
                    // After success the pseudo-purse cache is invalidated and two update times are
                    // set before the success callback runs and navigation returns to the purses
                    // root.
                    _user.Purses.PseudoPurses.InvalidateCache();
                    Api.Core.UpdateTimes.SetTime(12);
                    Api.Core.UpdateTimes.SetTime(1);
                    await GetSuccessCallback().ConfigureAwait(true);
                    await NavigationHelper.PursesRoot.ConfigureAwait(false);
                }
                else
                {
                    await Dialogs.Alert(message).ConfigureAwait(true);
                }
            }
            catch (Api.Core.Exceptions.ApiCallException e)
            {
                await e.Handle().ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Carries the data shared between top-up pages; nothing in this file sets its values.
    /// </summary>
    public class TopupFromCardContext
    {
        public ViewModels.WmToPurse.PursePickerItem Purse { get; set; }

        public TalvoTorWebModelsTopupFromCardCardTopupLimit Limit { get; set; }

        public string Number { get; set; }

        public decimal Amount { get; set; }

        public string Cvv { get; set; }

        public string CardCurrency { get; set; }

        public string Holder { get; set; }

        public byte ExpiryMonth { get; set; }

        public byte ExpiryYear { get; set; }

        /// <summary>
        /// Falls back from the recommended to the requested to the context amount, skipping zeros.
        /// Example: recommended 0, requested 50 gives 50.
        /// </summary>
        public decimal GetPossibleAmount(TalvoTorWebModelsTopupFromCardCardTopupMethod m)
        {
            decimal rec = m.AmountRecomended;
            if (rec == 0)
            {
                rec = m.AmountRequested;
            }
            if (rec == 0)
            {
                rec = Amount;
            }
            return rec;
        }

        /// <summary>
        /// Same chain as GetPossibleAmount, but the fee's WmAmount comes first when a fee exists.
        /// Example: Fee.WmAmount 0, recommended 40 gives 40; no fee and all zero gives Amount.
        /// </summary>
        public decimal GetReceiveAmount(TalvoTorWebModelsTopupFromCardCardTopupMethod m)
        {
            decimal rec = 0;
            if (m.Fee != null)
            {
                rec = m.Fee.WmAmount;
            }
            if (rec == 0)
            {
                rec = m.AmountRecomended;
            }
            if (rec == 0)
            {
                rec = m.AmountRequested;
            }
            if (rec == 0)
            {
                rec = Amount;
            }
            return rec;
        }
    }
}
