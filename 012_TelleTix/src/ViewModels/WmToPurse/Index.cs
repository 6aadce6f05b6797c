using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Exceptions;
using App.Core.Model;
using App.Utils;
using App.Utils.Extensions;
using Resx;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using IO.Swagger.Model;
using Api.Portable.Core;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.Core.Validation;
using TalvoTor.Api.Core.PseudoPurses;
using System.Collections.ObjectModel;
using App.Core.Validation;

namespace TelleTix.ViewModels.WmToPurse
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : ConfirmableFormInitViewModelBase
    {
        private readonly QuaritroUserModel _user;

        private readonly PickerField _fromPurse;
        private readonly CorrPurseSelectorField _toPurse;
        private readonly HintedMaxAmountField _amount;
        private readonly MaxValueDecimalValidator _amountValidator;
        private readonly PurseTypeEqualFieldValidator _peValidator;
        private readonly InputField _comment;
        private readonly SwitchField _protectionEnabled;
        private readonly SwitchField _protectionByCode;
        private readonly HintedInputField _protectionCode;
        private readonly InputField _protectionPeriod;
        private readonly CompositeFormPart _protectionInner;
        private readonly CompositeFormPart _protection;

        private List<PursePickerItem> _allPurses;
        private List<TalvoTorWebModelsPursesPseudoPurse> _pPurses;
        private bool _commentChanged;
        private List<PursePickerItem> _allFromPurses;
        private List<TalvoTorWebModelsPursesPurse> _purses;
        private string _prevToPurse;
        private string _prevToWmid;

        public WmToPurseDataSource DataSource { get; set; }

        public Index(QuaritroUserModel user)
        {
            UseCached = true;

            _user = user;
            Title = SR.Transaction_Create_Title;

            _fromPurse = new PickerField
            {
                Label = SR.Transaction_Create_FromPurse,
                Title = SR.Transaction_Create_FromPurse_Selector_Title,
            };
            _fromPurse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
            _fromPurse.Changed += FromPurse_Changed;
            AddField(_fromPurse);

            _toPurse = new CorrPurseSelectorField(user, true)
            {
                PurseTitle = SR.Transaction_Create_ToPurse_Selector_Title,
                CorrsTitle = SR.Transaction_Create_ToPurse_CorrSelector_Title,
                MaxLength = 14
            };
            _toPurse.Changed += ToPurse_Changed;
            _peValidator = new PurseTypeEqualFieldValidator(_toPurse);
            _toPurse.SetValidator(new CorrPurseSelectorFieldValidator(_toPurse), new PurseValidator(SR.Validation_IncorrectValue), _peValidator);
            AddField(_toPurse);

            _amount = new HintedMaxAmountField()
            {
                Label = SR.Transaction_Create_Amount
            };
            _amountValidator = new MaxValueDecimalValidator(SR.Validation_Amount_CantBeMoreThanPurseBalance);
            // The amount must be at least 0.01; the maximum is set later from the selected purse.
            _amount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, (decimal) 0.01), _amountValidator);
            _amount.Changed += Amount_Changed;
            AddField(_amount);

            _comment = new InputField
            {
                Label = SR.Transaction_Create_Comment,
                Placeholder = SR.Transaction_Create_Comment_Placeholder
            };
            // Empty comments are allowed; a non-empty one must have at least 5 characters and at
            // most 255.
            _comment.SetValidator(new StringValidator(SR.Validation_Comment_MinLength, 5, 0, true), new StringValidator(SR.Validation_Notes_TooLong, 0, 255, true));
            _comment.Changed += Comment_Changed;
            AddField(_comment);

            _protection = new CompositeFormPart();

            _protectionEnabled = new SwitchField()
            {
                Label = SR.Transaction_Create_Protection
            };
            _protectionEnabled.Changed += ProtectionEnabled_Changed;
            _protection.AddField(_protectionEnabled);

            _protectionInner = new CompositeFormPart()
            {
                Visible = false
            };
            _protectionInner.Padding = new Xamarin.Forms.Thickness(20, 0, 0, 0);
            _protection.AddField(_protectionInner);

            _protectionByCode = new SwitchField()
            {
                Label = SR.Transaction_Create_ByCode
            };
            _protectionByCode.Changed += ProtectionByCode_Changed;
            _protectionInner.AddField(_protectionByCode);

            _protectionCode = new HintedInputField()
            {
                Label = SR.Transaction_Create_Code,
                Hint = SR.Transaction_Create_Code_Placeholder,
                Visible = false,
                ButtonText = SR.Transaction_Create_Code_Generate,
                ButtonAction = new Action(() =>
                {
                    // Generates a 5-character code, matching the minimum length the code validator
                    // enforces.
                    var passwordGenerator = new PasswordGenerator(false, false, true, false, 5);
                    _protectionCode.Value = passwordGenerator.Next();
                }),
            };
            _protectionCode.SetValidator(new StringValidator(SR.Validation_IncorrectValue, 5, 0, false));
            _protectionInner.AddField(_protectionCode);

            _protectionPeriod = new InputField()
            {
                Label = SR.Transaction_Create_Period,
                Hint = SR.Transaction_Create_Period_Placeholder,
                KeyboardType = Xamarin.Forms.Keyboard.Numeric
            };
            // The protection period must be an integer from 1 to 120.
            _protectionPeriod.SetValidator(new IntegerValidator(SR.Validation_IncorrectValue, 1, 120, false));
            _protectionInner.AddField(_protectionPeriod);

            // Protection is added as a composite at index 0 of its parent, kept under one
            // visibility switch.
            AddField(_protection, 0);

            SubmitButtonText = SR.Transaction_Create_Send;

            // Stays disabled until LoadData has filled the purse lists, which the change handlers
            // rely on.
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            Task prLoad = _user.Purses.WmPurses.Load(mode);
            Task ppLoad = _user.Purses.PseudoPurses.Load(mode);
            Task corrsLoad = _user.Correspondents.Load(mode);
            Task commLoad = _user.WmComissions.Load(mode);
            Task psysLoad = _user.Purses.PseudoPurseSystems.Load(mode);

            await Task.WhenAll(prLoad, commLoad, corrsLoad, psysLoad, ppLoad).ConfigureAwait(true);

            _purses = _user.Purses.WmPurses.ToList();
            List<TalvoTorWebModelsCorrespondentsCorrespondent> corrs = _user.Correspondents.ToList();
            _pPurses = _user.Purses.PseudoPurses.ToList();

            // P and Nsu purses are dropped from the picker lists; pseudo purses are appended after
            // the real ones.
            _allPurses = _purses.Where(x => x.Type != TalvoTorWebModelsPursesPurse.TypeEnum.P && x.Type != TalvoTorWebModelsPursesPurse.TypeEnum.Nsu).Select(x => new PursePickerItem(x))
                .Union(_pPurses.Select(x => new PursePickerItem(x))).ToList();

            // Only purses with a positive balance can be a source; with none the form cannot be
            // initialised at all.
            List<PursePickerItem> purxContainingMoney = _allPurses.Where(x => x.Amount > 0).ToList();
            if (purxContainingMoney.Count == 0)
                throw new ViewModelInitException(SR.Transaction_Create_YouHaveNoAppropriatePurses);

            _toPurse.UpdateMyPurses(_allPurses);
            _toPurse.UpdateCorrs(corrs);

            _allFromPurses = purxContainingMoney;
            _allFromPurses.Sort(Sort);
            _fromPurse.Values = new ObservableCollection<PickerItem>(_allFromPurses);

            // Prefilled values are applied only on the first load, so a later reload with
            // UseCached keeps what the user typed.
            if (DataSource != null && !DataInitiated)
            {
                _amount.Value = DataSource.GetAmount();

                // A purse number takes precedence over a WMID when both are given.
                string receiver = DataSource.ToPurse ?? DataSource.CorrWmid;
                if (!string.IsNullOrEmpty(receiver))
                    _toPurse.Value = receiver;

                string selectedPurse = GetSelectedPurse();
                if (!string.IsNullOrEmpty(selectedPurse))
                    _fromPurse.Value = selectedPurse;

                _comment.Value = DataSource.Purpose;

                // The period is copied for every protected mode; the code switch is set only for
                // Code.
                if (DataSource.ProtectionType != ProtectionTypes.None)
                {
                    _protectionEnabled.Value = true;
                    _protectionPeriod.Value = DataSource.ProtectionTime.ToString();
                    _protectionByCode.Value = DataSource.ProtectionType == ProtectionTypes.Code;
                }
            }

            // Hints, limits and protection are refreshed once here because the prefill above may
            // have set values before handlers had data to work with.
            ChangeToPursesHint();
            SetMaxAmount();
            ChangeTotalAndComissionHint();
            UpdateProtectionFields();

            // Focus lands on the first empty required input: recipient first, then amount.
            if (_toPurse != null && string.IsNullOrEmpty(_toPurse.PrimaryValue))
                _toPurse.Focus();
            else if (_amount != null && string.IsNullOrEmpty(_amount.Value))
                _amount.Focus();

            EnableForm();
        }

        private string GetSelectedPurse()
        {
            if (string.IsNullOrEmpty(DataSource.FromPurse))
            {
                PursePickerItem fromPurse = GetFromPurseForToPurse(DataSource.ToPurse, _allFromPurses);

                return fromPurse?.Value;
            }
            else
            {
                // SystemId 0 means an ordinary purse; if none matches by name it still falls
                // through to the pseudo purse lookup.
                if (DataSource.SystemId == 0)
                {
                    TalvoTorWebModelsPursesPurse purse = _purses.FirstOrDefault(x => x.PurseName == DataSource.FromPurse);
                    if (purse != null)
                        return (string)new PseudoPurseId(0, purse.PurseName);
                }

                TalvoTorWebModelsPursesPseudoPurse pPurse = GetPseudoPurse(DataSource.SystemId, DataSource.FromPurse);

                if (pPurse != null)
                    return (string)new PseudoPurseId(pPurse.SystemId, pPurse.PurseName);
            }

            return null;
        }

        private void UpdateProtectionFields()
        {
            bool selfPurseTrans = IsSelfPurseTrans();
            PursePickerItem from = GetSelectedFromPurse();

            bool support;
            bool mandatory;
            if (selfPurseTrans)
            {
                // Protection makes no sense when the money stays with the user, so the whole block
                // is hidden.
                mandatory = support = false;
            }
            else if (from.Purse != null)
            {
                // Ordinary purses both support protection and may use code protection freely.
                mandatory = support = true;
            }
            else
            {
                // For a pseudo purse the system's feature flags decide; this branch assumes from
                // is non-null, so a source purse must already be chosen.
                support = from.PseudoPurse.SupportsFeature(SupportedFeatures.Codeprotection);
                mandatory = from.PseudoPurse.SupportsFeature(SupportedFeatures.CodeprotectionMandatory);
            }

            if (!(support || mandatory))
            {
                _protection.Visible = false;
                return;
            }
            else
            {
                // When both flags are set the user may toggle code protection; otherwise the
                // switch is locked to the mandatory value.
                if (mandatory && support)
                {
                    _protectionCode.Visible = _protectionByCode.Value;
                    _protectionByCode.ReadOnly = false;
                }
                else
                {
                    _protectionByCode.Value = mandatory;
                    _protectionByCode.ReadOnly = true;
                    _protectionCode.Visible = mandatory;
                }
            }

            // Validators are rebuilt each time so "required" tracks the current switch states; a
            // hidden field is then not required.
            _protectionPeriod.SetValidator(new IntegerValidator(SR.Validation_ProtectionPeriod, 1, 120, _protectionEnabled.Value));
            _protectionCode.SetValidator(new StringValidator(SR.Validation_ProtectionCode, 5, 0, _protectionByCode.Value && _protectionEnabled.Value));

            _protectionInner.Visible = _protectionEnabled.Value;
            _protection.Visible = true;
        }

        private TalvoTorWebModelsPursesPseudoPurse GetPseudoPurse(int system, string name)
        {
            // Exact system and name match first; falling back to name alone throws if several
            // pseudo purses share that name.
            return _pPurses.FirstOrDefault(x => x.SystemId == system && x.PurseName == name)
                    ?? _pPurses.SingleOrDefault(x => x.PurseName == name);
        }

        private PursePickerItem GetFromPurseForToPurse(string toPurse, List<PursePickerItem> fromPurses)
        {
            if (string.IsNullOrEmpty(toPurse)) return null;

            // Picks the first purse in the same currency as the destination but not the
            // destination itself, so sending to oneself from the same purse is avoided.
            return fromPurses.FirstOrDefault(x => x.Currency == toPurse.GetCurrency() && x.PurseName != toPurse);
        }

        private static int Sort(PursePickerItem a, PursePickerItem b)
        {
            // Purses with money come first; among those, same-currency ones go by descending
            // balance, all other pairs by ordinal name order.
            if (a.Amount > 0 && b.Amount > 0)
            {
                if (a.Currency == b.Currency)
                    return b.Amount.CompareTo(a.Amount);
            }
            else
            {
                if (a.Amount > 0)
                    return -1;
                if (b.Amount > 0)
                    return 1;
            }

            return string.Compare(a.PurseName, b.PurseName, StringComparison.Ordinal);
        }

        private void ProtectionByCode_Changed(object sender, EventArgs e)
        {
            UpdateProtectionFields();
        }

        private void ProtectionEnabled_Changed(object sender, EventArgs e)
        {
            UpdateProtectionFields();
        }

        private void Amount_Changed(object sender, EventArgs e)
        {
            ChangeTotalAndComissionHint();
        }

        private void ToPurse_Changed(object sender, EventArgs e)
        {
            bool self = IsSelfPurseTrans();

            // The default own-purses comment is inserted or cleared only while the user has not
            // typed a comment of their own.
            if (!_commentChanged)
            {
                if (self && string.IsNullOrEmpty(_comment.Value))
                    _comment.Value = SR.Transaction_Create_MyPursesTransNotes;
                else if (!self && _comment.Value == SR.Transaction_Create_MyPursesTransNotes)
                    _comment.Value = null;
            }

            // Order matters: the source may be switched first, and the limits, totals and
            // protection then use the final pair.
            SyncFromPurseIfManualSelection();
            SetMaxAmount();
            ChangeTotalAndComissionHint();
            UpdateProtectionFields();
        }

        private void SyncFromPurseIfManualSelection()
        {
            string toPurse = _toPurse.Value;
            string toCur = toPurse?.GetCurrency();

            PursePickerItem fromPurse = GetSelectedFromPurse();

            // Only in WMID mode does the chosen recipient purse come from the correspondent, so
            // only then can its currency drift from the source purse.
            if (_toPurse.CurrentMode == CorrPurseSelectorField.Mode.Wmid && fromPurse != null && !string.IsNullOrEmpty(toPurse) && toCur != fromPurse.Currency)
            {
                // The source purse is switched only when the same WMID is still selected and a
                // purse was chosen before, i.e. the user changed purse within one correspondent;
                // the first pick for a new WMID leaves the source alone.
                if (!string.IsNullOrEmpty(_prevToPurse) && !string.IsNullOrEmpty(_prevToWmid) && _prevToWmid == _toPurse.PrimaryValue)
                {
                    PursePickerItem selectedFpx = GetFromPurseForToPurse(toPurse, _allFromPurses);
                    if (selectedFpx != null)
                    {
                        _fromPurse.Value = selectedFpx.Value;
                        // The validator's required currency follows the new destination so the
                        // re-validation below passes for the matched pair.
                        _peValidator.RequiredCurrency = toCur;
                    }
                }

                // Remembered after every mismatch so the next change within this WMID can be
                // recognised as a manual selection.
                _prevToPurse = _toPurse.Value;
                _prevToWmid = _toPurse.PrimaryValue;
                _toPurse.Validate();
            }
        }

        private void FromPurse_Changed(object sender, EventArgs e)
        {
            UpdateProtectionFields();
            ChangeToPursesHint();
            SetMaxAmount();
            ChangeTotalAndComissionHint();
        }

        private void SetMaxAmount()
        {
            PursePickerItem selectedPurse = GetSelectedFromPurse();
            if (selectedPurse != null)
            {
                _amountValidator.Max = selectedPurse.Amount;
                // Transfers to own purses may use the whole balance; others are capped at the
                // purse's MaxSendAmount, while the validator still checks against the balance.
                _amount.MaxAmount = IsSelfPurseTrans() ? selectedPurse.Amount : selectedPurse.MaxSendAmount;
            }
        }

        private bool IsSelfPurseTrans()
        {
            // Pseudo purses are checked separately because _allPurses omits P and Nsu purses but
            // they still count as the user's own.
            return _allPurses.Any(x => x.PurseName == _toPurse.Value)
                || _pPurses.Any(x => x.PurseName == _toPurse.Value);
        }

        private PursePickerItem GetSelectedFromPurse()
        {
            return _allFromPurses.FirstOrDefault(x => x.Value == _fromPurse.Value);
        }

        private void ChangeTotalAndComissionHint()
        {
            decimal comi = 0;
            PursePickerItem from = GetSelectedFromPurse();
            decimal amount = StringParser.ParseDecimal(_amount.Value);

            if (from != null)
            {
                if (amount > 0)
                {
                    // Commission applies only when the recipient is not one of the user's own
                    // purses; own transfers total the bare amount.
                    if (_allPurses.All(x => x.PurseName != _toPurse.Value))
                        comi = _user.GetComission(amount, from);

                    // A negative commission is treated as unknown, and only the currency is shown
                    // instead of a total.
                    if (comi >= 0)
                    {
                        // For example amount 100 with commission 0.8 shows a total of 100.8
                        // followed by the currency and the commission.
                        _amount.Hint = SR.Transaction_Create_Total + ": " + (amount + comi).Format() + " " + from.Currency + " " + SR.Transaction_Create_IncComission + " " + comi.Format();
                    }
                    else
                    {
                        _amount.Hint = from.Currency;
                    }
                }
                else
                    _amount.Hint = from.Currency;
            }
            else
                _amount.Hint = null;
        }

        private void ChangeToPursesHint()
        {
            PursePickerItem from = GetSelectedFromPurse();

            if (from != null)
            {
                _peValidator.RequiredCurrency = from.Currency;
                _toPurse.SetPurseFilter(from.PurseName);

                if (_toPurse.ValidateOnChange)
                    _toPurse.Validate();
            }
        }

        private void Comment_Changed(object sender, EventArgs e)
        {
            // The default comment and an empty value do not count as user edits, so auto-filling
            // can continue.
            if (!(string.IsNullOrEmpty(_comment.Value) || _comment.Value == SR.Transaction_Create_MyPursesTransNotes))
                _commentChanged = true;
        }

        protected override async Task SubmitAction()
        {
            decimal amount = StringParser.ParseDecimal(_amount.Value);

            // fromPurse is assumed non-null here; submission relies on the picker validator having
            // accepted a value that exists in _allFromPurses.
            PursePickerItem fromPurse = GetSelectedFromPurse();
            if (fromPurse.MinSendAmount > 0 && amount < fromPurse.MinSendAmount)
            {
                await Dialogs.Alert(string.Format(SR.Transaction_Create_MinAmountIsFormat, fromPurse.MinSendAmount, fromPurse.Currency));
                EnableForm();
                return;
            }

            var m = new TalvoTorWebModelsWmTransactionInitiateTransactionModel();
            PseudoPurseId id = new PseudoPurseId(_fromPurse.Value);
            m.FromPurse = id.Name;
            m.ToPurse = _toPurse.Value;
            m.Notes = _comment.Value;
            m.Amount = amount;

            ProtectionTypes type;
            // Transfers between the user's own purses never carry protection, even if the switch
            // was left on, so hidden protection values are not sent.
            if (!_protectionEnabled.Value || IsSelfPurseTrans())
                type = ProtectionTypes.None;
            else if (!_protectionByCode.Value)
                type = ProtectionTypes.Period;
            else
                type = ProtectionTypes.Code;

            m.ProtectionType = (TalvoTorWebModelsWmTransactionInitiateTransactionModel.ProtectionTypeEnum)type;
            // The period is parsed only when protection is on; with None it is forced to 0 so a
            // stale entry in the hidden field is ignored.
            m.ProtectionPeriod = type == ProtectionTypes.None ? 0 : StringParser.ParseInt(_protectionPeriod.Value);
            m.ProtectionCode = type == ProtectionTypes.Code ? _protectionCode.Value : null;
            m.SecurityData = GetSecurityData();

            var res = await _user.WmTrans.Initiate(m, id.SystemId).ConfigureAwait(true);

            await Navigation.PushAsync<Confirm>((vm, page) =>
            {
                vm.ConfirmationMethods = res.ConfirmationMethods.ToConfirmationMethods();
                vm.OperationId = res.OperationId;
                vm.PushRegIdSent = !string.IsNullOrEmpty(m.SecurityData?.PushRegId);
                // On success the form removes itself from the stack, so going back from
                // confirmation does not return to a spent form.
                vm.AddSuccessCallback(() => Navigation.RemoveAsync(this, false));
            }, false).ConfigureAwait(true);
            // The form is re-enabled after pushing confirmation; if Initiate throws, this line is
            // not reached.
            EnableForm();
        }
    }
}
