/*
 * A form for a quick exchange between two purses. The constructor builds a header, an intro, two
 * purse pickers, an amount field and a fee hint, then leaves the form disabled. LoadData runs four
 * purse requests at once and fills the pickers from the purse types of NewQueryTool. It then sets
 * the amount bounds and enables the form. SubmitAction either pushes a trust confirmation whose
 * success callback runs Init, or calls Init directly; Init starts the operation and pushes the
 * Confirm page. NewQueryTool must be set before LoadData runs, and QueryTool before Init runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Exceptions;
using App.Core.Model;
using App.Core.Validation;
using App.Utils;
using App.Utils.Extensions;
using IO.Swagger.Model;
using TelleTix.Controls.Models;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Exceptions;
using TelleTix.Core.Extensions;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;
using TalvoTor.Api.Core.PseudoPurses;
using TalvoTor.Api.Core.TelsaNex;

namespace TelleTix.ViewModels.TelsaNex.Create
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class CreateQuick : ConfirmableFormInitViewModelBase
    {
        public CreateQuick(QuaritroUserModel user)
        {
            _user = user;

            Title = Resx.SR.TelsaNex_Create_Title;

            _header = new TwoImageOneRowTextDisplayField();
            AddField(_header);

            _introField = new AlertHtmlTextOnlyField();
            AddField(_introField);

            _fromPurse = new HintedPickerField
            {
                Label = Resx.SR.Exchange_Index_FromPurse,
                Title = Resx.SR.Exchange_Index_FromPurse_Selector_Title,
                ButtonVisible = false,
            };
            // Both pickers get this validator because SubmitAction and Init parse their values
            // with PseudoPurseId.
            _fromPurse.SetValidator(
                new PseudoPurseIdValidator(Resx.SR.Validation_IncorrectValue)
            );
            AddField(_fromPurse);

            _toPurse = new PickerField
            {
                Label = Resx.SR.Exchange_Index_ToPurse,
                Title = Resx.SR.Exchange_Index_ToPurse_Selector_Title,
            };
            _toPurse.SetValidator(
                new PseudoPurseIdValidator(Resx.SR.Validation_IncorrectValue)
            );
            AddField(_toPurse);

            _payAmount = new ButtonAmountField
            {
                Label = Resx.SR.TelsaNex_Create_PayAmount,
                ButtonVisible = false,
            };
            // The limit of 0 is a starting value; SetMaxAmount replaces it with the selected
            // purse's balance.
            _payAmountPurseBalanceValidator = new MaxValueDecimalValidator(
                Resx.SR.Validation_Amount_CantBeMoreThanPurseBalance,
                0
            );
            // The 0.01 minimum and the message are replaced in LoadData with
            // NewQueryTool.MinAmountIn.
            _minAmountInValidator = new DecimalValidator(
                Resx.SR.TelsaNex_Validation_MinAmountIsFormat,
                0.01m,
                0m
            );
            // Until SetMaxAmount sets a real limit from the selected purse, the maximum is 0.
            _maxAmountInValidator = new DecimalValidator(
                Resx.SR.TelsaNex_Validation_MaxAmountIsFormat,
                0,
                0m
            );
            _payAmount.Changed += PayAmount_Changed;
            // Validators run as a general 0.01 minimum, the tool minimum, the send limit and then
            // the balance; the last three are kept as fields so their bounds can change after
            // construction.
            _payAmount.SetValidator(
                new DecimalValidator(
                    Resx.SR.Validation_IncorrectValue,
                    0.01m,
                    0m
                ),
                _minAmountInValidator,
                _maxAmountInValidator,
                _payAmountPurseBalanceValidator
            );
            AddField(_payAmount);

            AddField(new AlertHtmlTextOnlyField
            {
                Label = Resx.SR.TelsaNex_Create_QuickOfferFeeHint,
            });

            SubmitButtonText = Resx.SR.Exchange_Index_Exchange;

            // The form stays disabled until LoadData has filled the pickers and bounds.
            DisableForm();
        }

        private readonly QuaritroUserModel _user;

        private readonly HintedPickerField _fromPurse;
        private readonly PickerField _toPurse;

        private readonly ButtonAmountField _payAmount;
        private readonly MaxValueDecimalValidator _payAmountPurseBalanceValidator;
        private readonly DecimalValidator _minAmountInValidator;
        private readonly DecimalValidator _maxAmountInValidator;

        private readonly TwoImageOneRowTextDisplayField _header;

        /// <summary>
        /// These lists are null until LoadData has finished, so GetFromPurse and SubmitAction
        /// depend on it having run.
        /// </summary>
        private List<PursePickerItem> _fromPurses;
        private List<PursePickerItem> _toPurses;
        private List<PursePickerItem> _allPurses;
        private List<TalvoTorWebModelsPursesPseudoPurse> _pPurses;
        private List<TalvoTorWebModelsTelsaNexTrustedPurseModel> _trustedPurses;

        private readonly AlertHtmlTextOnlyField _introField;

        /// <summary>
        /// A value above zero is copied into the amount field during LoadData.
        /// </summary>
        public decimal PayAmount { get; set; }
        /// <summary>
        /// When above zero, this caps the purse's MaxSendAmount in SetMaxAmount.
        /// </summary>
        public decimal MaxPayAmount { get; set; }
        /// <summary>
        /// Supplies icons, names, purse-type filters, the minimum amount and the Src used in every
        /// API call.
        /// </summary>
        public TalvoTorWebModelsTelsaNexExchangeTypeModel NewQueryTool { get; set; }
        /// <summary>
        /// Only its Id is used, and only when the Confirm page is pushed.
        /// </summary>
        public TalvoTorWebModelsTelsaNexExchangeTypeModel QueryTool { get; set; }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            // header
            _header.Source = NewQueryTool.GetFromIcon();
            _header.SecondImagePath = NewQueryTool.GetToIcon();
            _header.Value = string.Format(
                Resx.SR.TelsaNex_Create_HeaderFormat,
                NewQueryTool.GetInName(),
                NewQueryTool.GetOutName()
            );

            // http request
            var ploadTask = _user.Purses.WmPurses.Load(mode);
            // All four loads start before any await so they run at the same time.
            var ppLoadTask = _user.Purses.PseudoPurses.Load(mode);
            var pplLoadTask = _user.Purses.PseudoPurseSystems.Load(mode);
            // Without the trusted-purses feature an empty list stands in, so tPursesTask.Result is
            // never null and SubmitAction's All check still works.
            var tPursesTask = NewQueryTool.SupportsFeature(ExchangerSupportedFeatures.TrustedPurses)
                ? _user.TelsaNex.GetTrustedPurses(NewQueryTool.Src).Get(mode)
                : Task.FromResult(new List<TalvoTorWebModelsTelsaNexTrustedPurseModel>())
            ;

            // wait
            await Task.WhenAll(
                    ploadTask,
                    pplLoadTask,
                    ppLoadTask,
                    tPursesTask
                )
                .ConfigureAwait(true);

            // get purses
            var purses = _user.Purses.WmPurses.ToList();
            _pPurses = _user.Purses.PseudoPurses.ToList();
            _trustedPurses = tPursesTask.Result;

            // Union keeps only one of any items that PursePickerItem's equality treats as equal.
            _allPurses = purses
                .Select(x => new PursePickerItem(x))
                .Union(_pPurses.Select(x => new PursePickerItem(x))).ToList();

            // A source purse needs the tool's input type and a balance strictly above 0.01; a
            // purse holding exactly 0.01 is left out.
            _fromPurses = _allPurses
                .Where(x => x.Type == NewQueryTool.InPurseTypeD && x.Amount > 0.01m).ToList();

            _toPurses = _allPurses
                .Where(x => x.Type == NewQueryTool.OutPurseTypeD).ToList();

            // An empty list on either side ends initialisation with an error instead of showing an
            // empty picker.
            if (_fromPurses.Count == 0 || _toPurses.Count == 0)
            {
                throw new ViewModelInitException(Resx.SR.Exchange_Index_YouHaveNoAppropriatePurses);
            }

            // intro
            _introField.Label = string.Format(
                Resx.SR.TelsaNex_Create_Intro,
                NewQueryTool.GetInName(),
                NewQueryTool.GetOutName()
            );

            // The minimum and its message are updated together so that the error text shows the
            // tool's own minimum.
            _minAmountInValidator.Min = NewQueryTool.MinAmountIn;
            _minAmountInValidator.SetMessage(
                string.Format(
                    Resx.SR.TelsaNex_Validation_MinAmountIsFormat,
                    NewQueryTool.MinAmountIn
                )
            );

            _fromPurse.UpdateValues(_fromPurses.Select(x => (PickerItem)x).ToList());
            _toPurse.UpdateValues(_toPurses.Select(x => (PickerItem)x).ToList());

            if (PayAmount > 0)
            {
                _payAmount.Value = PayAmount.FormatDecimal();
            }

            // If nothing is selected yet, SetMaxAmount only hides the max button.
            SetMaxAmount();
            ChangeTotalAndComissionHint();

            // The handler is attached after the pickers are filled and the first limit is set.
            _fromPurse.Changed += FromPurse_Changed;

            EnableForm();
        }

        private void FromPurse_Changed(object sender, EventArgs e)
        {
            SetMaxAmount();
            ChangeTotalAndComissionHint();
        }

        /// <summary>
        /// The hint is the input name, with a second line for a minimum above 0.1. For example,
        /// MinAmountIn 0.5 gives the name, a newline and "Min 0.5" in the resource's wording. A
        /// minimum of 0.1 or lower adds nothing, and the null hint is skipped by the IsNullOrEmpty
        /// check.
        /// </summary>
        private void ChangeTotalAndComissionHint()
        {
            _payAmount.Hint = NewQueryTool.GetInName();

            string hint = null;
            if (NewQueryTool.MinAmountIn > 0.1m)
            {
                hint = Resx.SR.Transaction_Create_Min + " "
                    + NewQueryTool.MinAmountIn.FormatDecimal();
            }
            hint = hint?.Trim();

            if (!string.IsNullOrEmpty(hint))
            {
                _payAmount.Hint = _payAmount.Hint + "\n" + hint;
            }
        }

        /// <summary>
        /// The hint does not depend on the amount, so this rebuilds the same text.
        /// </summary>
        private void PayAmount_Changed(object sender, EventArgs e)
        {
            ChangeTotalAndComissionHint();
        }

        /// <summary>
        /// With MaxSendAmount 500 and MaxPayAmount 200 the limit is 200; with MaxPayAmount 0 it is
        /// 500. The balance validator separately gets purse.Amount.
        /// </summary>
        private void SetMaxAmount()
        {
            var purse = GetFromPurse();
            if (purse != null)
            {
                var purseAmount = MaxPayAmount > 0
                    ? Math.Min(purse.MaxSendAmount, MaxPayAmount)
                    : purse.MaxSendAmount;

                _payAmountPurseBalanceValidator.Max = purse.Amount;
                _maxAmountInValidator.Max = purseAmount;
                _maxAmountInValidator.SetMessage(string.Format(Resx.SR.TelsaNex_Validation_MaxAmountIsFormat, purseAmount));

                _fromPurse.ButtonVisible = true;
                _fromPurse.ButtonText = Resx.SR.AmountField_Max + " " + purseAmount.Format();
                // The action keeps the purseAmount from when it was set up. It fills that value
                // only while a source purse is still selected, and each later SetMaxAmount call
                // replaces the action.
                _fromPurse.ButtonAction = () =>
                {
                    var currentPurse = GetFromPurse();
                    if (currentPurse != null)
                    {
                        _payAmount.Value = purseAmount.Format();
                    }
                };
            }
            else
            {
                // With no purse selected, the validators keep their previous bounds.
                _fromPurse.ButtonVisible = false;
            }
        }

        private PursePickerItem GetFromPurse()
        {
            // Matches by picker value and returns null when nothing is selected or the value is
            // not in the list.
            return _fromPurses.FirstOrDefault(x => x.Value == _fromPurse.Value);
        }

        private async Task Init(PseudoPurseId fppi)
        {
            // Text that cannot be parsed becomes 0.
            decimal payAmount = StringParser.ParseDecimal(_payAmount.Value, 0);
            var toPurse = new PseudoPurseId(_toPurse.Value);

            // Name and system id for each side come from parsing the picker values as
            // PseudoPurseId.
            var m = new TalvoTorWebModelsTelsaNexInitiateQuickModel
            {
                FromPurse = fppi.Name,
                ToPurse = toPurse.Name,
                FromPurseSystemId = fppi.SystemId,
                ToPurseSystemId = toPurse.SystemId,
                FromAmount = payAmount,
                SecurityData = GetSecurityData(),
            };

            var res = await _user.TelsaNex.InitiateQuick(NewQueryTool.Src, m)
                .ConfigureAwait(true);

            // The Confirm page gets the operation id and confirmation methods; on success it
            // removes this form from navigation.
            await Navigation.PushAsync<Confirm>((vm, page) =>
            {
                vm.ConfirmationMethods = res.ConfirmationMethods.ToConfirmationMethods();
                vm.OperationId = res.OperationId;
                vm.ToolId = QueryTool.Id;
                // True only when the security data sent in the request carried a push registration
                // id.
                vm.PushRegIdSent = !string.IsNullOrEmpty(m.SecurityData?.PushRegId);
                vm.AddSuccessCallback(() => Navigation.RemoveAsync(this));
            });
        }

        protected override async Task SubmitAction()
        {
            var fppi = new PseudoPurseId(_fromPurse.Value);

            // A source purse counts as trusted when its name appears in the list loaded in
            // LoadData.
            if (
                NewQueryTool.SupportsFeature(ExchangerSupportedFeatures.TrustedPurses)
                && _trustedPurses.All(x => x.Name != fppi.Name)
            )
            {
                var m = new TalvoTorWebModelsTelsaNexInitiatePurseTrustModel(fppi.Name)
                {
                    SecurityData = GetSecurityData(),
                };
                var trustRes = await _user.TelsaNex.InitiatePurseTrust(NewQueryTool.Src, m);

                // Init runs only from the trust page's success callback, so this form stays open
                // behind it.
                await Navigation.PushAsync<TrustConfirm>((vm, page) =>
                {
                    vm.Details = trustRes;
                    vm.AddSuccessCallback(
                        () => Init(fppi)
                    );
                });
            }
            else
            {
                await Init(fppi).ConfigureAwait(true);
            }

            // Re-enables the form after the next page is pushed in either branch; an exception
            // from an API call skips this line.
            EnableForm();
        }
    }
}
