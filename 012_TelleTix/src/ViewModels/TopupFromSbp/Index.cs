/*
 * Collects a purse and an amount for a top-up through the SBP QR-code flow, starts that top-up and
 * moves on to a page that shows the resulting QR code. The constructor builds the purse picker and
 * the amount field and leaves the form disabled. LoadData then fetches pseudo-purses and top-up
 * limits, keeps only purses that match a limit, fills the picker and enables the form. Only
 * LoadData sets _limits, _pPurses and _allPurses, and UpdateHints and SubmitAction read them, so
 * loading must come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using App.Core.Exceptions;
using App.Core.Model;
using App.Core.Validation;
using App.Utils;
using App.Utils.Extensions;
using Api.Core;
using IO.Swagger.Api;
using IO.Swagger.Model;
using TalvoTor.Api.Core.PseudoPurses;
using TalvoTor.Api.Requests.Sbp;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;

namespace TelleTix.ViewModels.TopupFromSbp
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;

        private readonly PickerField _purse;
        private readonly HintedAmountField _amount;

        private readonly DecimalValidator _amountValidator;

        /// <summary>
        /// The first limit whose Match accepts a pseudo-purse decides that purse's allowed amount
        /// range.
        /// </summary>
        private List<TalvoTorWebModelsSbpSbpTopupLimit> _limits;
        private List<TalvoTorWebModelsPursesPseudoPurse> _pPurses;
        /// <summary>
        /// Picker items for just the purses that have a matching limit, so any purse picked from
        /// these items has one.
        /// </summary>
        private List<PursePickerItem> _allPurses;

        /// <summary>
        /// Optional purse name to preselect. It is matched against PurseName, and a name with no
        /// match leaves the picker as it is.
        /// </summary>
        public string ToPurseValue { get; set; }

        public Index(QuaritroUserModel user)
        {
            UseCached = true;

            _user = user;
            Title = Resx.SR.TopupFromSbp_Index_Title;

            _purse = new PickerField
            {
                Label = Resx.SR.Card_Attach_Purse,
                Title = Resx.SR.Card_Attach_Purse_SelectorTitle,
            };
            _purse.SetValidator(new PseudoPurseIdValidator(Resx.SR.Validation_IncorrectValue));
            _purse.Changed += Purse_Changed;
            AddField(_purse);

            _amount = new HintedAmountField
            {
                Label = Resx.SR.TopupFromCard_Index_Amount,
                MinAmount = 0.01m,
                HintVisible = false
            };

            _amountValidator = new DecimalValidator(Resx.SR.Validation_IncorrectValue, 0.01m, 0);
            _amount.SetValidator(_amountValidator);

            AddField(_amount);
            DisableForm();
        }

        private void Purse_Changed(object sender, EventArgs e)
        {
            UpdateHints();
        }

        /// <summary>
        /// A limit with Min 10 and Max 1000 sets both the validator and the field to 10..1000 and
        /// shows the purse currency as the hint. With no limit, the validator bounds go back to 0
        /// and the hint is hidden.
        /// </summary>
        private void UpdateHints()
        {
            var purse = GetSelectedPurse();
            var limit = GetLimit(purse);

            if (limit != null)
            {
                _amountValidator.Min = limit.Min;
                _amountValidator.Max = limit.Max;
                _amount.MinAmount = limit.Min;
                _amount.MaxAmount = limit.Max;
                _amount.Hint = purse.Currency;
                _amount.HintVisible = true;
            }
            else
            {
                _amountValidator.Min = 0;
                _amountValidator.Max = 0;
                _amount.Hint = null;
                _amount.HintVisible = false;
            }
        }

        private TalvoTorWebModelsSbpSbpTopupLimit GetLimit(PursePickerItem purse = null)
        {
            purse ??= GetSelectedPurse();
            return _limits.FirstOrDefault(x => x.Match(purse.PseudoPurse));
        }

        private PursePickerItem GetSelectedPurse()
        {
            return _allPurses.FirstOrDefault(x => x.Value == _purse.Value);
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            var proc2 = _user.Purses.PseudoPurses.Load(mode);
            // The pseudo-purse load starts first and both loads are awaited together, so the two
            // run at the same time. ConfigureAwait(true) resumes on the captured context, where
            // the fields are updated afterwards.
            await Task.WhenAll(_user.Sbp.QrTopupLimits.Load(mode), proc2).ConfigureAwait(true);

            _pPurses = _user.Purses.PseudoPurses.ToList();
            _limits = _user.Sbp.QrTopupLimits.ToList();

            var purses = _pPurses.Where(x => _limits.Any(l => l.Match(x))).ToList();

            // With no purse matching any limit there is nothing to offer, so initialisation fails
            // with a message instead of showing an empty picker.
            if (purses.Count == 0)
            {
                throw new ViewModelInitException(Resx.SR.Card_Attach_YouHaveNoAppropriatePurses);
            }

            _allPurses = purses.Select(x => new PursePickerItem(x)).ToList();

            _purse.UpdateValues(_allPurses.Cast<PickerItem>().ToList());

            if (!string.IsNullOrEmpty(ToPurseValue))
            {
                var purse = GetInitialPurse();
                if (purse != null)
                {
                    _purse.Value = (string)purse;
                }
            }

            // Runs after any preselection so that the bounds and the hint match the purse now in
            // the picker.
            UpdateHints();
            EnableForm();
        }

        private PseudoPurseId GetInitialPurse()
        {
            // SingleOrDefault throws if two pseudo-purses share the name. A match becomes a
            // PseudoPurseId from its system id and name, which is cast to the picker's string
            // value.
            var item = _pPurses.SingleOrDefault(x => x.PurseName == ToPurseValue);
            return item == null ? null : new PseudoPurseId(item.SystemId, item.PurseName);
        }

        /// <summary>
        /// Sends the initiate request for the selected purse and amount and hands the returned
        /// redirect URL and the amount details to a new QrCode page. It then removes this page from
        /// the stack, so going back skips the finished form.
        /// </summary>
        protected override async Task SubmitAction()
        {
            var amount = StringParser.ParseDecimal(_amount.Value);
            var model = new TalvoTorWebModelsSbpCreateQrCodeModel { Amount = amount };
            var purse = GetSelectedPurse();

            var res = await _user.Execute(new InitiateQrCodeTopupRequest(purse.PurseName, model)).ConfigureAwait(true);

            await Navigation.PushAsync<QrCode>((vm, page) =>
            {
                vm.Url = res.RedirectUrl;
                vm.Purse = purse.PurseName;
                vm.Currency = purse.Currency;
                vm.Amount = amount;
            }).ConfigureAwait(true);

            await Navigation.RemoveAsync(this).ConfigureAwait(true);

            EnableForm();
        }
    }
}
