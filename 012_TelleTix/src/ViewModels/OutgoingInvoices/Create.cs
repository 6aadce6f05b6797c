/*
 * Builds and submits a form for issuing an outgoing invoice from one of the user's purses. The
 * constructor adds the fields in display order, each with its validators, and leaves the form
 * disabled. LoadData then loads purses, pseudo purses and correspondents in parallel, fills the
 * purse and recipient pickers, copies in any prefilled values from DataSource and enables the
 * form. The selected purse controls the protection-period field through Purse_Changed and
 * UpdateProtectionField, which set its visibility, label and upper bound. SubmitAction maps the
 * field strings onto an invoice model, checks the purse's minimum amount, creates the invoice and
 * navigates to its details. CreateInvoiceDataSource carries prefilled values taken from a query
 * dictionary, a recipient id or an existing invoice.
 */
using System;
using System.Linq;
using App.Core;
using App.Core.Exceptions;
using App.Core.Model;
using App.Core.Validation;
using App.Utils;
using App.Utils.Extensions;
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Location;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.AuthRequest;
using TelleTix.ViewModels.WmToPurse;
using Xamarin.Forms;
using TalvoTor.Api.Core.PseudoPurses;
using Api.Core;
using System.Threading.Tasks;
using System.Collections.Generic;
using Api.Core.Exceptions;

namespace TelleTix.ViewModels.OutgoingInvoices
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Create : FormViewModelBase
    {
        private const int DefaultCreditPeriod = 30;

        private readonly QuaritroUserModel _user;
        private readonly InputField _notes;
        private readonly InputField _address;
        private readonly IntegerField _validityPeriod;
        private readonly IntegerField _storeInvoiceId;
        private readonly IntegerField _protectionPeriod;
        private readonly AmountField _amount;
        private readonly PickerField _purse;
        private readonly HintTextField _corrWmid;
        /// <summary>
        /// The purse lists stay null until LoadData fills them, so GetPseudoPurse, GetSelectedPurse
        /// and SubmitAction depend on LoadData having run first.
        /// </summary>
        private List<TalvoTorWebModelsPursesPseudoPurse> _pPurses;
        private List<TalvoTorWebModelsPursesPurse> _purses;
        /// <summary>
        /// Holds the merged, name-sorted picker items for both purse kinds; SubmitAction looks up
        /// the selected item here to read its minimum send amount and currency.
        /// </summary>
        private List<PursePickerItem> _allPurses;
        /// <summary>
        /// Kept as a field so UpdateProtectionField can change its maximum and message when the
        /// purse changes, without replacing the validator on the field.
        /// </summary>
        private readonly IntegerValidator _ppValidator;

        /// <summary>
        /// When true, a successful submit closes this form without pushing the Details page.
        /// </summary>
        public bool SkipInvoiceDetailsPage { get; set; }
        /// <summary>
        /// Holds optional prefilled values. Only LoadData reads it, so it must be set before the
        /// data loads.
        /// </summary>
        public CreateInvoiceDataSource DataSource { get; set; }

        public Create(QuaritroUserModel user)
        {
            PopAfterSubmit = true;
            UseCached = true;
            _user = user;
            Title = Resx.SR.Invoice_Create_Title;
            // Recipient field with a numeric keyboard, a limit of 12 characters and a button that
            // opens the correspondent list filled in LoadData.
            _corrWmid = new HintTextField
            {
                Label = SR.Invoice_Create_To, Title = SR.Invoice_Create_To_SelectorTitle, KeyboardType = Keyboard.Numeric,
                ButtonImage = ImageHelper.Buttons.Correspondents, Placeholder = SR.Invoice_Create_To_Placeholder,
                MaxLength = 12
            };
            _corrWmid.SetValidator(new WmidValidator(SR.Validation_IncorrectValue));
            AddField(_corrWmid);
            _amount = new AmountField {Label = SR.Invoice_Create_Amount};
            // The validator sets a floor of 0.01; the purse's own minimum send amount is checked
            // separately in SubmitAction.
            _amount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, 0.01m, 0));
            AddField(_amount);
            _purse = new PickerField
            {
                Label = SR.Invoice_Create_FromPurse, Title = SR.Invoice_Create_FromPurse_SelectorTitle,
            };
            _purse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
            AddField(_purse);
            _purse.Changed += Purse_Changed;
            _notes = new InputField {Label = SR.Invoice_Create_Description, Placeholder = SR.Invoice_Create_Description_Placeholder};
            // Two validators apply: one for a minimum of 5 characters and one for a maximum of
            // 255, both counted after trimming.
            _notes.SetValidator(new StringValidator(SR.Validation_Comment_MinLength, 5, trim: true),
                                new StringValidator(SR.Validation_Notes_TooLong, max: 255, trim: true));
            AddField(_notes);
            _address = new InputField {Label = SR.Invoice_Create_Address};
            _address.SetValidator(new StringValidator(SR.Validation_IncorrectValue, 1, 255));
            AddField(_address);
            _storeInvoiceId = new IntegerField {Label = SR.Invoice_Create_IdInStore};
            _storeInvoiceId.SetValidator(new IntegerValidator(SR.Validation_IncorrectValue, 0));
            AddField(_storeInvoiceId);
            _validityPeriod = new IntegerField {Label = SR.Invoice_Create_Valid, Placeholder = SR.Invoice_Create_Valid_Placeholder};
            _validityPeriod.SetValidator(new IntegerValidator(SR.Validation_InvoiceValidity, 1, 255));
            AddField(_validityPeriod);
            _protectionPeriod = new IntegerField
            {
                Label = SR.Invoice_Create_ProtectionPeriod, Placeholder = SR.Invoice_Create_ProtectionPeriod_Placeholder
            };
            // Starts with the protection-period range 1 to 120; UpdateProtectionField raises the
            // maximum to 365 when a credit period applies.
            _ppValidator = new IntegerValidator(SR.Validation_ProtectionPeriod, 1, 120);
            _protectionPeriod.SetValidator(_ppValidator);
            AddField(_protectionPeriod);
            // The form stays disabled until LoadData has filled the pickers and calls EnableForm.
            DisableForm();
            PopAfterSubmit = false;
        }

        private void Purse_Changed(object sender, EventArgs e)
        {
            UpdateProtectionField();
        }

        /// <summary>
        /// Prefers a pseudo purse matching both system and name, and otherwise falls back to a
        /// match on name alone. SingleOrDefault throws if more than one pseudo purse has that name.
        /// </summary>
        private TalvoTorWebModelsPursesPseudoPurse GetPseudoPurse(int system, string name)
        {
            return _pPurses.FirstOrDefault(x => x.SystemId == system && x.PurseName == name)
                ?? _pPurses.SingleOrDefault(x => x.PurseName == name);
        }

        private void UpdateProtectionField()
        {
            // The picker value encodes both system id and purse name, and is parsed back here.
            var ppi = new PseudoPurseId(_purse.Value);
            // A positive SystemId marks a pseudo purse; the field stays visible when the purse is
            // not found or supports freezing or protect-period features.
            if (ppi.SystemId > 0)
            {
                var pPurse = GetPseudoPurse(ppi.SystemId, ppi.Name);
                _protectionPeriod.Visible = pPurse == null || pPurse.SupportsFeature(SupportedFeatures.FreezingSolutions)
                                            || pPurse.SupportsFeature(SupportedFeatures.ProtectPeriod);
            }
            else
            {
                _protectionPeriod.Visible = true;
                // For a regular purse the field is always shown. A name starting with 'D' turns it
                // into a credit period with maximum 365; any other name restores the
                // protection-period label, message and maximum of 120.
                if (ppi.Name[0] == 'D')
                {
                    _protectionPeriod.Label = SR.Invoice_Create_CreditPeriod;
                    _protectionPeriod.Placeholder = SR.Invoice_Create_CreditPeriod_Placeholder;
                    _ppValidator.Max = 365;
                    _ppValidator.SetMessage(SR.Validation_CreditPeriod);
                }
                else
                {
                    _protectionPeriod.Label = SR.Invoice_Create_ProtectionPeriod;
                    _protectionPeriod.Placeholder = SR.Invoice_Create_ProtectionPeriod_Placeholder;
                    _ppValidator.Max = 120;
                    _ppValidator.SetMessage(SR.Validation_ProtectionPeriod);
                }
            }
        }

        /// <summary>
        /// SystemId 0 first tries the regular purses by name. If that finds nothing, or SystemId is
        /// non-zero, the pseudo-purse lookup runs; null leaves the picker unset.
        /// </summary>
        private PseudoPurseId GetSelectedPurse()
        {
            if (DataSource.SystemId == 0)
            {
                var p2 = _purses.FirstOrDefault(x => x.PurseName == DataSource.Purse);
                if (p2 != null)
                    return new PseudoPurseId(0, p2.PurseName);
            }

            var p = GetPseudoPurse(DataSource.SystemId, DataSource.Purse);
            return p == null ? null : new PseudoPurseId(p.SystemId, p.PurseName);
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // The three loads run concurrently and are awaited together; ConfigureAwait(true)
            // resumes on the captured context before the fields are updated.
            var wmTask = _user.Purses.WmPurses.Load(mode);
            var pTask = _user.Purses.PseudoPurses.Load(mode);
            var corrTask = _user.Correspondents.Load(mode);
            await Task.WhenAll(wmTask, corrTask, pTask).ConfigureAwait(true);
            _purses = _user.Purses.WmPurses.ToList();
            _pPurses = _user.Purses.PseudoPurses.ToList();
            var corrs = _user.Correspondents.ToList();
            var purses = _purses.ToList(); // the API's purse types name no Mts purse to leave out
            var pPurses = _pPurses.Where(x => x.SupportsFeature(SupportedFeatures.CreateInvoice)).ToList();
            // If no purse can issue an invoice, the form cannot start. Pseudo
            // purses without CreateInvoice support are left out.
            if (purses.Count == 0 && pPurses.Count == 0)
            {
                throw new ViewModelInitException(SR.Invoice_Create_YouHaveNoAppropriatePurses);
            }

            // Union drops items that compare equal, and the result is sorted by name ignoring
            // case, so "abc" comes before "Bcd".
            var items = purses.Select(x => new PursePickerItem(x)).Union(pPurses.Select(x => new PursePickerItem(x)))
                                           .OrderBy(x => x.PurseName, StringComparer.OrdinalIgnoreCase)
                                           .ToList();
            _allPurses = items;
            // _allPurses keeps this list for SubmitAction; the picker receives a separate list
            // typed as PickerItem.
            _purse.UpdateValues(items.ToList<PickerItem>());
            // Correspondents are sorted by nick; choosing one calls OnCorrSelect, which writes its
            // id into the recipient field.
            _corrWmid.UpdateValues(corrs.OrderBy(x => x.Nick)
                                        .Select(x => x.ToPickerItem(OnCorrSelect)));
            if (DataSource != null)
            {
                var spi = GetSelectedPurse();
                if (spi != null)
                {
                    // The cast produces the string form used as the picker value, which
                    // UpdateProtectionField and SubmitAction parse back into a PseudoPurseId.
                    _purse.Value = (string)spi;
                }

                _corrWmid.Value = DataSource.Wmid;
                _amount.Value = DataSource.GetAmount();
                _notes.Value = DataSource.Description;
                _address.Value = DataSource.Address;
                // Zero in the data source means unset, so the field is left empty instead of
                // showing 0; StoreOrderId 0 gives null, 42 gives "42".
                _storeInvoiceId.Value = DataSource.StoreOrderId == 0 ? null : DataSource.StoreOrderId.ToString();
                _validityPeriod.Value = DataSource.TimeLive == 0 ? null : DataSource.TimeLive.ToString();
                _protectionPeriod.Value = DataSource.ProtectionPeriod == 0 ? null : DataSource.ProtectionPeriod.ToString();
            }

            // Runs here so the protection field matches the purse selected before the user changes
            // anything.
            UpdateProtectionField();
            EnableForm();
        }

        private void OnCorrSelect(string wmid)
        {
            _corrWmid.Value = wmid;
        }

        protected override async Task SubmitAction()
        {
            var invoice = new TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel();
            // Only the purse name goes into the model; the system id is passed to CreateInvoice as
            // a separate argument.
            var ppi = new PseudoPurseId(_purse.Value);
            invoice.Purse = ppi.Name;
            invoice.Description = _notes.Value;
            invoice.Amount = StringParser.ParseDecimal(_amount.Value);
            invoice.Wmid = _corrWmid.Value;
            invoice.Address = _address.Value;
            invoice.ProtectionPeriod = StringParser.ParseInt(_protectionPeriod.Value);
            invoice.TimeLive = StringParser.ParseInt(_validityPeriod.Value);
            invoice.StoreOrderId = StringParser.ParseLong(_storeInvoiceId.Value);
            // Finds the selected item by its picker value. A minimum of 0 skips the check; a
            // minimum of 1.00 with an amount of 0.50 shows the alert and re-enables the form
            // without sending.
            var purseInfo = _allPurses.FirstOrDefault(x => x.Value == _purse.Value);
            if (purseInfo.MinSendAmount > 0 && invoice.Amount < purseInfo.MinSendAmount)
            {
                await ViewModelBase.Dialogs.Alert(string.Format(SR.Invoice_Create_MinAmountIsFormat, purseInfo.MinSendAmount, purseInfo.Currency));
                EnableForm();
                return;
            }

            long id;
            try
            {
                id = await _user.OutgoingInvoices.CreateInvoice(ppi.SystemId, invoice).ConfigureAwait(true);
                // After creation the form is re-enabled and an InvoiceIssued event with the new id
                // is queued for upload before navigation.
                EnableForm();
                CheckInUtil.QueueEventAndStartUpload(CheckInEventType.InvoiceIssued, id);
                if (!SkipInvoiceDetailsPage)
                    await Navigation.PushAsync<Details>((v, page) =>
                    {
                        v.Id = id;
                        v.PseudoPurse = ppi;
                    }).ConfigureAwait(true);
                // This form is removed whether or not Details was pushed, so going back does not
                // return to it.
                await Navigation.RemoveAsync<Create>(this).ConfigureAwait(true);
            }
            catch (ApiCallException ex)
            {
                // On status 506 the form is re-enabled and the user is offered an auth request
                // addressed to the entered recipient. The exception is rethrown in every case, so
                // callers still see the failure.
                if (ex.WmStatusCode == 506)
                {
                    EnableForm();
                    var r = await ViewModelBase.Dialogs.Confirm(SR.Invoice_Create_YouAreNotAuthorizedDoYouWantToSendAuthRequest)
                                      .ConfigureAwait(true);
                    if (r)
                        await Navigation.PushAsync<AuthRequest.Index>(
                                            (vm, p) => { vm.Wmid = _corrWmid.Value; }).ConfigureAwait(false);
                }

                throw;
            }
        }
    }

    /// <summary>
    /// Holds prefill values for the create form; LoadData treats zero numbers and a zero Amount as
    /// unset.
    /// </summary>
    public class CreateInvoiceDataSource
    {
        #region Create

        /// <summary>
        /// Reads only the keys rcpt, message and amount; the purse, periods and ids keep their
        /// defaults.
        /// </summary>
        public static CreateInvoiceDataSource CreateFromQuery(Dictionary<string, string> query)
        {
            return new CreateInvoiceDataSource
            {
                Wmid = query.GetValue("rcpt"),
                Description = query.GetValue("message"),
                Amount = StringParser.ParseDecimal(query.GetValue("amount"))
            };
        }

        #endregion

        public CreateInvoiceDataSource()
        {
        }

        public CreateInvoiceDataSource(string wmid)
        {
            Wmid = wmid;
        }

        /// <summary>
        /// Copies an existing invoice, including its system id and issuer purse, so it can prefill
        /// a new one.
        /// </summary>
        public CreateInvoiceDataSource(TalvoTorWebModelsInvoice i)
        {
            SystemId = i.SystemId;
            Purse = i.IssuerPurse;
            Description = i.Description;
            Amount = i.Amount;
            Wmid = i.CorrWmid;
            Address = i.Address;
            ProtectionPeriod = i.ProtectionPeriod;
            StoreOrderId = i.StoreOrderId;
            TimeLive = i.TimeLive;
        }

        public string Purse { get; set; }
        public string Description { get; set; }
        public decimal Amount { get; set; }
        public string Wmid { get; set; }
        public string Address { get; set; }
        public int ProtectionPeriod { get; set; }
        public long StoreOrderId { get; set; }
        public int TimeLive { get; set; }
        public int SystemId { get; set; }

        /// <summary>
        /// Formats with two decimals, so 12.5 becomes "12.50" with the current culture's separator;
        /// 0 gives null so the field stays empty.
        /// </summary>
        public string GetAmount()
        {
            return Amount == 0 ? null : Amount.ToString("F2");
        }
    }
}
