/*
 * Runs the form for creating a payment link: the constructor builds the purse, amount, notes,
 * validity and store-invoice fields and leaves the form disabled. LoadData loads two kinds of
 * purses in parallel, keeps those that can create payment links, fills the purse picker and then
 * enables the form. SubmitAction builds the request model and checks the purse's minimum amount
 * before calling the API. On success it copies a share message to the clipboard, shows a toast and
 * opens the Details page with the model, link, purse name and expiry time.
 */
using Api.Core;
using App.Core.Model;
using App.Core.Validation;
using App.Utils;
using IO.Swagger.Model;
using Resx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core;
using App.Core.Exceptions;
using TelleTix.Core.Ioc;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;

namespace TelleTix.ViewModels.PaymentLink
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Create : FormViewModelBase
    {
        /// <summary>
        /// Preselected validity in days; stored as a string so it matches one of the picker item
        /// values "1" to "30" built by GenerateValidityItems.
        /// </summary>
        private const int DefaultValidityDays = 7;

        private readonly IClipboardService _clipboard;
        private readonly QuaritroUserModel _user;
        private readonly InputField _notes;
        private readonly PickerField _validityPeriod;
        private readonly IntegerField _storeInvoiceId;
        private readonly AmountField _amount;
        private readonly PickerField _purse;
        /// <summary>
        /// Filled by LoadData; SubmitAction looks up the chosen purse here to read its minimum
        /// amount and currency.
        /// </summary>
        private List<WmToPurse.PursePickerItem> _allPurses;

        /// <summary>
        /// Matched by exact, case-sensitive comparison against PurseName in LoadData; when no purse
        /// matches, the picker value ends up null.
        /// </summary>
        public string InitialPurse { get; set; }

        public Create(IClipboardService clipboard, QuaritroUserModel user)
        {
            UseCached = true;

            _clipboard = clipboard;
            _user = user;

            Title = SR.PaymentLink_Create_Title;

            _purse = new PickerField
            {
                Label = SR.PaymentLink_Create_Purse,
                Title = SR.PaymentLink_Create_Purse_SelectorTitle
            };
            _purse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
            AddField(_purse);

            _amount = new AmountField
            {
                Label = SR.PaymentLink_Create_Amount
            };
            _amount.SetValidator(new DecimalValidator(
                SR.Validation_IncorrectValue,
                0.01M,
                Decimal.Zero));
            AddField(_amount);

            _notes = new InputField
            {
                Label = SR.PaymentLink_Create_Description,
                Placeholder = SR.PaymentLink_Create_Description_Placeholder
            };
            _notes.SetValidator(
                new StringValidator(SR.Validation_Comment_MinLength, 5, 0, true),
                new StringValidator(SR.Validation_Notes_TooLong, 0, 255, true));
            AddField(_notes);

            _validityPeriod = new PickerField
            {
                Label = SR.PaymentLink_Create_ValidityPeriod
            };
            // "7" equals the Value of the seventh picker item, so that item appears selected.
            _validityPeriod.Value = DefaultValidityDays.ToString();
            _validityPeriod.Hint = SR.PaymentLink_Create_ValidityPeriod_Hint;
            _validityPeriod.UpdateValues(GenerateValidityItems());
            _validityPeriod.SetValidator(new IntegerValidator(SR.Validation_IncorrectValue, 0, 30));
            AddField(_validityPeriod);

            _storeInvoiceId = new IntegerField
            {
                Label = SR.PaymentLink_Create_IdInStore,
                Placeholder = SR.PaymentLink_Create_IdInStore_Placeholder,
            };
            _storeInvoiceId.Hint = SR.PaymentLink_Create_IdInStore_Hint;
            _storeInvoiceId.SetValidator(new IntegerValidator(SR.Validation_IncorrectValue, 0, 0, false));
            AddField(_storeInvoiceId);

            SubmitButtonText = SR.PaymentLink_Create_Create;

            // The form stays disabled until LoadData has filled the purse picker and calls
            // EnableForm.
            DisableForm();
        }

        /// <summary>
        /// Produces 30 items whose text and value are both the day count, for example Text "3" and
        /// Value "3".
        /// </summary>
        private static List<PickerItem> GenerateValidityItems()
        {
            return Enumerable.Range(1, 30)
                .Select(x =>
                    new PickerItem
                    {
                        Text = x.ToString(),
                        Value = x.ToString()
                    })
                .ToList();
        }
        protected override async Task LoadData(ApiRequestMode mode)
        {
            // Both loads start before either is awaited, so the two requests run concurrently.
            var wmTask = _user.Purses.WmPurses.Load(mode);
            var pseudoTask = _user.Purses.PseudoPurses.Load(mode);

            await Task.WhenAll(wmTask, pseudoTask).ConfigureAwait(true);

            var wmPurses = _user.Purses.WmPurses.ToList();
            var pseudoPurses = _user.Purses.PseudoPurses.ToList();

            // Union drops items that compare equal. The merged list is sorted by PurseName,
            // ordinal and case-insensitive, so "abc" sorts before "ABD".
            _allPurses = wmPurses
                .Where(x => x.CanCreatePaymentLink())
                .Select(x => new WmToPurse.PursePickerItem(x))
                .Union(pseudoPurses
                    .Where(x => x.CanCreatePaymentLink())
                    .Select(x => new WmToPurse.PursePickerItem(x)))
                .OrderBy(x => x.PurseName, StringComparer.OrdinalIgnoreCase)
                .ToList();

            // Throwing here leaves the form disabled, because EnableForm below is never reached.
            if (_allPurses.Count == 0)
            {
                throw new ViewModelInitException(SR.Invoice_Create_YouHaveNoAppropriatePurses);
            }

            _purse.Values = new System.Collections.ObjectModel.ObservableCollection<PickerItem>(_allPurses);

            if (!string.IsNullOrEmpty(InitialPurse))
            {
                _purse.Value = _allPurses.FirstOrDefault(x => x.PurseName == InitialPurse)?.Value;
            }

            EnableForm();
        }

        protected override async Task SubmitAction()
        {
            // The selected picker value is parsed into an id whose Name and SystemId address the
            // create request.
            var fppi = new TalvoTor.Api.Core.PseudoPurses.PseudoPurseId(_purse.Value);
            var model = new TalvoTorWebModelsPaymentLinkCreatePaymentLinkModel
            {
                Notes = _notes.Value,
                Amount = StringParser.ParseDecimal(_amount.Value, decimal.Zero),
                ValidityPeriodHours = StringParser.ParseInt(_validityPeriod.Value, 0) * 24,
                StoreInvoiceId = StringParser.ParseInt(_storeInvoiceId.Value, 0)
            };

            var purse = _allPurses.FirstOrDefault(x => x.Value == _purse.Value);
            // A MinSendAmount of 0 turns the check off. With a minimum of 1.00 and an amount of
            // 0.50, the alert is shown and no request is sent.
            if (purse.MinSendAmount > 0 && model.Amount < purse.MinSendAmount)
            {
                await Dialogs.Alert(string.Format(SR.Transaction_Create_MinAmountIsFormat, purse.MinSendAmount, purse.Currency));
                // The form is enabled on this early exit just as on the success path.
                EnableForm();
                return;
            }

            var res = await _user.Execute(new Api.Core.Requests.PaymentLink.CreatePaymentLinkRequest(fppi.Name, model) { SystemId = fppi.SystemId }).ConfigureAwait(true);

            var resLine = string.Format(SR.PaymentLink_Create_ResultTemplate, res.Link);
            // Expiry is worked out on the device from the current local time plus the hours the
            // server returned; 168 hours gives the same time one week later.
            var date = DateTime.Now.AddHours(res.ValidityPeriodHours);
            var dateStr = date.ToShortDateString() + " " + date.ToShortTimeString();
            // Uses the same share template as the Details page, so the clipboard text matches what
            // that page copies and shares.
            var linkMsg = string.Format(SR.PaymentLink_Details_ShareTemplate, res.Link, model.Amount, fppi.Name.GetCurrency(), dateStr, model.Notes);

            _clipboard.CopyToClipboard(linkMsg);
            
			Dialogs.Toast(resLine, 2000);
            EnableForm();

            // The callback sets the Details properties before that page runs its LoadData, which
            // reads them.
            await Navigation.PushAsync<TelleTix.ViewModels.PaymentLink.Details>((vm, p) => 
            {
                vm.Model = model;
                vm.Link = res.Link;
                vm.Purse = fppi.Name; 
                vm.ValidTill = date;
            }).ConfigureAwait(false);

        }
    }
}
