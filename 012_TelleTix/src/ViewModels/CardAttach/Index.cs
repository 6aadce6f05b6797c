/*
 * Collects card details for attaching a card to a purse, then starts the attach operation. The
 * constructor builds the validated fields and leaves the form disabled. LoadData fills the purse
 * picker and enables the form, or, when no purse qualifies, offers to create one and leaves. Card
 * data can come from the scan button, from NFC through NfcCardRead and Fill, or from typing.
 * SubmitAction sends the initiate request and pushes Confirm with the returned redirect, context
 * and callback values.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Api.Core;

using IO.Swagger.Model;

using Xamarin.Forms;

using App.Core.Exceptions;
using App.Core.Validation;
using App.Core.Data;

using TalvoTor.Api.Core.PseudoPurses;

using TelleTix.Controls.Models.FormFields;
using TelleTix.Controls.Models;
using TelleTix.Core;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.ViewModels.Purses.Create;
using TelleTix.Extensions;
using App.Core.Extensions;
using TelleTix.IncomingEvents.Handlers;
using TelleTix.Pages;

namespace TelleTix.ViewModels.CardAttach
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : FormViewModelBase, IAcceptNfcCard
    {
        private readonly QuaritroUserModel _user;

        private readonly CreditCardNumberField _number;
        private readonly InputField _cardholderName;
        private readonly CvvField _cvv;
        private readonly PickerField _purse;
        private readonly CardExpiryInputField _expiry;

        public Index(ICardService cardService, QuaritroUserModel user)
        {
            UseCached = true;

            _user = user;

            Title = Resx.SR.Card_Attach_Title;

            _number = new CreditCardNumberField
            {
                Label = Resx.SR.Card_Attach_Number,
                KeyboardType = Keyboard.Numeric,
                Placeholder = Resx.SR.Card_Attach_Number_Placeholder,
                MaxLength = 19,
                Hint = Resx.SR.Card_Attach_Number_Hint
            };
            // A number must pass both the card number validator and the 12-to-19-digit pattern, so
            // any non-digit character in the field value fails; MaxLength 19 matches the pattern's
            // upper bound.
            _number.SetValidator(
                new CreditCardNumberValidator(Resx.SR.Validation_IncorrectValue),
                new RegexValidator("^\\d{12,19}$", Resx.SR.Validation_IncorrectValue)
                );

            AddField(_number);

            _cardholderName = new InputField
            {
                Label = Resx.SR.Card_Attach_Cardholder,
                Hint = Resx.SR.Card_Attach_Cardholder_Placeholder
            };
            // Accepts any three to one hundred characters; newlines fail, since '.' does not match
            // them.
            _cardholderName.SetValidator(
                new RegexValidator("^.{3,100}$", Resx.SR.Validation_IncorrectValue)
                );

            AddField(_cardholderName);

            _cvv = new CvvField
            {
                Label = Resx.SR.Card_Attach_Cvv,
                Hint = Resx.SR.Card_Attach_Cvv_Hint
            };
            // Accepts exactly three digits, so a four-digit code fails.
            _cvv.SetValidator(
                new RegexValidator("^\\d{3}$", Resx.SR.Validation_IncorrectValue)
                );

            AddField(_cvv);

            _expiry = new CardExpiryInputField
            {
                Label = Resx.SR.Card_Attach_Expiry,
                Hint = Resx.SR.Card_Attach_Expiry_Hint
            };

            AddField(_expiry);

            _purse = new PickerField
            {
                Label = Resx.SR.Card_Attach_Purse,
                Title = Resx.SR.Card_Attach_Purse_SelectorTitle
            };
            // The picker value must parse as a pseudo purse id, because SubmitAction rebuilds a
            // PseudoPurseId from it.
            _purse.SetValidator(
                new PseudoPurseIdValidator(Resx.SR.Validation_IncorrectValue)
                );

            AddField(_purse);


            // The scan button and hint appear only when the card service reports support.
            if (cardService.IsSupported())
            {
                _number.ButtonImage = ImageHelper.Buttons.CardScan;
                _number.ButtonCommand = new Command(async () => {

                     var card = await cardService.StartCapture();

                    // A null capture leaves every field untouched. Otherwise each field is
                    // overwritten only when the scan supplied a value, so typed values survive a
                    // partial scan.
                    if (card == null)
                    {
                        return;
                    }

                    if (!string.IsNullOrEmpty(card.Number))
                    {
                        _number.Value = card.Number;
                    }

                    if(!string.IsNullOrEmpty(card.Holder))
                    {
                        _cardholderName.Value = card.Holder;
                    }

                    if (card.ExpiryYear != 0)
                    {
                        // The year is matched by plain ToString (2027 gives "2027") and the month
                        // is padded (3 gives "03"). When no item matches, the selection becomes
                        // null.
                        _expiry.Year = _expiry.Years.FirstOrDefault(x => x.Value == card.ExpiryYear.ToString());
                    }

                    if (card.ExpiryMonth != 0)
                    {
                        _expiry.Month = _expiry.Months.FirstOrDefault(x => x.Value == card.ExpiryMonth.ToString("00"));
                    }
                });
                _number.HintVisible = true;
            }

            // The form stays disabled until LoadData has filled the purse picker and calls
            // EnableForm.
            DisableForm();
        }

        public void Fill(CreditCardData card)
        {
            // A null card is ignored.
            if(card == null)
            {
                return;
            }

            _number.Value = card.CardNumber;
            // The first and last names are joined and trimmed, so a missing part leaves no stray
            // space.
            _cardholderName.Value = $"{card.HolderFirstname} {card.HolderLastname}".Trim();

            // ExpireDate is read as month/year. "07/25" splits into "07" and "25"; a year below
            // 100 gets 2000 added (25 gives 2025, shown as "2025") and the month is padded (7
            // gives "07"). Without exactly two parts nothing changes, and an unparsable part
            // leaves its own selection unchanged.
            var parts = card.ExpireDate?.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

            if (parts != null && parts.Length == 2)
            {
                if (int.TryParse(parts[1], out int y))
                {
                    if(y < 100)
                    {
                        y = y + 2000;
                    }

                    _expiry.Year = _expiry.Years.FirstOrDefault(x => x.Value == y.ToString("0000"));
                }

                if (int.TryParse(parts[0], out int m))
                {
                    _expiry.Month = _expiry.Months.FirstOrDefault(x => x.Value == m.ToString("00"));
                }
            }
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // Both loads start before either is awaited, so they run concurrently.
            // ConfigureAwait(true) resumes on the captured context, because dialog, navigation and
            // picker updates follow.
            var pursesLoad = _user.Purses.WmPurses.Load(mode);
            var pseudoPursesLoad = _user.Purses.PseudoPurses.Load(mode);

            await Task.WhenAll(pursesLoad, pseudoPursesLoad).ConfigureAwait(true);

            var purses = _user.Purses.WmPurses.ToList();
            var pseudoPurses = _user.Purses.PseudoPurses.ToList();

            var types = new int[] { };

            var filteredPurses = purses.Where(x => types.Contains((int)x.Type)).ToList();
            var filteredPseudoPurses = pseudoPurses.Where(x => x.SystemId == 1002).ToList();

            // When no purse qualifies and the load is not cache-only, the form is locked and the
            // user may go to purse creation preset to "WMP". This page is then removed whichever
            // answer is given. A cache-only load throws an init exception instead.
            if (filteredPurses.Count == 0 && filteredPseudoPurses.Count == 0) {
                if (mode != ApiRequestMode.CacheOnly)
                {
                    CanBeSubmitted = false;

                    if (await Dialogs.Confirm(Resx.SR.Card_Attach_YouHaveNoAppropriatePursesDoYouWantToCreate))
                    {
                        await Navigation.PushAsync<TelleTix.ViewModels.Purses.Create.Index>((vm, _) => { vm.Currency = "WMP"; }).ConfigureAwait(true);
                    }

                    await Navigation.RemoveAsync(this).ConfigureAwait(false);
                }
                else
                {
                    throw new ViewModelInitException(Resx.SR.Card_Attach_YouHaveNoAppropriatePurses);
                }

                return;
            }


            // Picker values are PseudoPurseId values cast to string, with system id 0 for plain
            // purses and the pseudo purse's own system id otherwise; SubmitAction splits them back
            // into name and system id.
            var items = filteredPurses.Select(x => new PickerItem() {
                        Text = x.GetPurseSelectorText(),
                        Value = (string)new PseudoPurseId(0, x.PurseName)

                    }).Union(filteredPseudoPurses.Select(x => new PickerItem()
                    {
                        Text = x.GetPurseSelectorText(),
                        Value = (string)new PseudoPurseId(x.SystemId, x.PurseName)
                    })).ToList();

            _purse.UpdateValues(items);

            EnableForm();
        }

        protected override async Task SubmitAction()
        {
            // The picker value is parsed back into a purse name and system id for the request.
            var purseId = new PseudoPurseId(_purse.Value);

            // Only the last two digits of the year are sent ("2025" becomes "25"); the month value
            // is sent as is.
            var requestModel = new TalvoTorWebModelsCardAttachCardAttachInitiateModel
            {
                Purse = purseId.Name,
                Number = _number.Value,
                Cvv = _cvv.Value,
                Holder = _cardholderName.Value,
                ExpiryMonth = _expiry.MonthValue,
                ExpiryYear = _expiry.YearValue.Substring(2),
                PseudoPurseSystemId = purseId.SystemId
            };

            var res = await _user.Cards.AttachInitiate(requestModel);

            // Confirm receives the page to open, the context id it completes later and the
            // callback address. Its success callback removes this form, so going back after a
            // successful attach skips it.
            await Navigation.PushAsync<Confirm>((vm, page) =>
            {
                vm.Source = new UrlWebViewSource { Url = res.RedirectUrl };
                vm.OperationId = res.ContextId;
                vm.CallbackUri = res.CallbackUrl;

                vm.AddSuccessCallback(() => Navigation.RemoveAsync(this));

            }).ConfigureAwait(true);

            // The form is re-enabled once Confirm has been pushed, so it works again if the user
            // comes back to it.
            EnableForm();
        }

        /// <summary>
        /// Every NFC read is accepted: the data goes through Fill and true is returned, even for a
        /// null card.
        /// </summary>
        public bool NfcCardRead(CreditCardData c)
        {
            Fill(c);

            return true;
        }
    }
}
