/*
 * A view model for accepting an existing exchange offer (Query): the user picks a source and
 * destination purse and can change the pay and receive amounts, which convert into each other
 * through the offer's rate. The constructor builds the fields and leaves the form disabled.
 * LoadData then loads purses and commissions, sets the validator limits and starting amounts, and
 * enables the form. The Changed handlers keep the two amounts and their hints in step.
 * SubmitAction checks the remainder, runs a purse-trust confirmation first when needed, and then
 * calls Init to start the operation and open the Confirm page.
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
using IO.Swagger.Model;
using Resx;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Extensions;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;
using TalvoTor.Api.Core.PseudoPurses;
using TalvoTor.Api.Core.TelsaNex;
using AmountField = TelleTix.Controls.Models.FormFields.AmountField;

namespace TelleTix.ViewModels.TelsaNex.Create
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class AcceptOffer : ConfirmableFormInitViewModelBase
    {
        private readonly QuaritroUserModel _user;

        /// <summary>
        /// Supplies the icons, names, minimums in hints and validators, the rate conversion and the
        /// purse-trust check.
        /// </summary>
        public TalvoTorWebModelsTelsaNexExchangeTypeModel NewQueryTool { get; set; }
        /// <summary>
        /// Supplies the rate type, the thresholds for locking the amounts and for checking the
        /// remainder, and the tool id passed to Confirm.
        /// </summary>
        public TalvoTorWebModelsTelsaNexExchangeTypeModel QueryTool { get; set; }

        public TalvoTorWebModelsTelsaNexQueryModel Query { get; set; }

        private readonly HintedPickerField _fromPurse;
        private readonly PickerField _toPurse;
        private readonly ButtonAmountField _payAmount;
        private readonly ButtonAmountField _receiveAmount;
        private readonly OneRowTextDisplayField _queryRate;

        private readonly MaxValueDecimalValidator _payAmountPurseBalanceValidator;
        private readonly DecimalValidator _minAmountInValidator;
        private readonly DecimalValidator _maxAmountInValidator;
        private readonly DecimalValidator _minAmountOutValidator;
        private readonly DecimalValidator _maxAmountOutValidator;
        private readonly TwoImageOneRowTextDisplayField _header;

        private List<PursePickerItem> _fromPurses;
        private List<PursePickerItem> _toPurses;
        private List<PursePickerItem> _allPurses;

        private List<TalvoTorWebModelsPursesPseudoPurse> _pPurses;
        private List<TalvoTorWebModelsTelsaNexTrustedPurseModel> _trustedPurses;

        /// <summary>
        /// The offer's main rate for QueryTool.RateType, cached in LoadData and used by
        /// GetPayAmount and GetReceiveAmount.
        /// </summary>
        private decimal _rate;
        /// <summary>
        /// Stays false until LoadData finishes, so the offer's own amounts set during loading are
        /// not recomputed from the rate by the Changed handlers.
        /// </summary>
        private bool _updateAmounts;
        /// <summary>
        /// Set when the offer is too small to split; the amounts then stay locked and the minimum
        /// hints and remainder check are skipped.
        /// </summary>
        private bool _readonly;

        public AcceptOffer(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.TelsaNex_AcceptOffer_Title;

            _header = new TwoImageOneRowTextDisplayField();
            AddField(_header);

            _queryRate = new OneRowTextDisplayField()
            {
                Label = SR.TelsaNex_BuyCounter_Rate,
                Visible = true,
            };

            AddField(_queryRate);

            _fromPurse = new HintedPickerField()
            {
                Label = SR.Exchange_Index_FromPurse,
                Title = SR.Exchange_Index_FromPurse_Selector_Title,
                ButtonVisible = false,
                ButtonAction = () =>
                {
                    // The Max button only acts when the selected purse is in the filtered source
                    // list; it fills the pay field with that purse's MaxSendAmount.
                    var p = GetFromPurse();

                    if (p != null)
                        _payAmount.Value = p.MaxSendAmount.Format();
                },
            };
            _fromPurse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
            AddField(_fromPurse);


            _toPurse = new PickerField()
            {
                Label = SR.Exchange_Index_ToPurse,
                Title = SR.Exchange_Index_ToPurse_Selector_Title
            };
            _toPurse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
            AddField(_toPurse);

            _payAmount = new ButtonAmountField()
            {
                Label = SR.TelsaNex_Create_PayAmount,
                ButtonVisible = false,
            };

            // The maximum starts at 0 and is set to the selected purse's balance by SetMaxAmount.
            _payAmountPurseBalanceValidator = new MaxValueDecimalValidator(SR.Validation_Amount_CantBeMoreThanPurseBalance, 0, "^\\d{1,15}$|^\\d{1,15}(\\.|\\,)\\d{0,2}$");
            _minAmountInValidator = new DecimalValidator(SR.TelsaNex_Validation_MinAmountIsFormat, (decimal)0.01);
            _maxAmountInValidator = new DecimalValidator(SR.TelsaNex_Validation_MaxAmountIsFormat);
            _payAmount.Changed += PayAmount_Changed;
            // The min and max validators are kept as fields because LoadData sets their limits and
            // messages from the offer once it is known.
            _payAmount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, (decimal)0.01), _minAmountInValidator, _maxAmountInValidator, _payAmountPurseBalanceValidator);
            AddField(_payAmount);

            _receiveAmount = new ButtonAmountField()
            {
                Label = SR.TelsaNex_Create_ReceiveAmount,
                ButtonVisible = false,
            };

            _minAmountOutValidator = new DecimalValidator(SR.TelsaNex_Validation_MinAmountIsFormat, (decimal)0.01);
            _maxAmountOutValidator = new DecimalValidator(SR.TelsaNex_Validation_MaxAmountIsFormat);

            _receiveAmount.Changed += ReceiveAmount_Changed;
            _receiveAmount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, (decimal)0.01), _minAmountOutValidator, _maxAmountOutValidator);

            AddField(_receiveAmount);


            SubmitButtonText = SR.Exchange_Index_Exchange;

            // The form stays disabled until LoadData has filled in the purses and limits.
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            _header.Source = NewQueryTool.GetFromIcon();
            _header.SecondImagePath = NewQueryTool.GetToIcon();
            _header.Value = string.Format(SR.TelsaNex_Create_HeaderFormat, NewQueryTool.GetInName(), NewQueryTool.GetOutName());

            // The five loads are started together and awaited as a group; trusted purses are only
            // requested when the exchanger supports purse trust, otherwise an empty list stands
            // in.
            var t1 = _user.Purses.WmPurses.Load(mode);
            var t2 = _user.Purses.PseudoPurses.Load(mode);
            var t3 = _user.WmComissions.Load(mode);
            var t4 = _user.Purses.PseudoPurseSystems.Load(mode);
            Task<List<TalvoTorWebModelsTelsaNexTrustedPurseModel>> tPursesTask = NewQueryTool.SupportsFeature(ExchangerSupportedFeatures.PurseTrust) ? _user.TelsaNex.GetTrustedPurses(NewQueryTool.Src).Get(mode) : Task.FromResult(new List<TalvoTorWebModelsTelsaNexTrustedPurseModel>());


            await Task.WhenAll(t1, t3, t4, t2, tPursesTask).ConfigureAwait(true);

            var wmPurses = _user.Purses.WmPurses.ToList();

            _pPurses = _user.Purses.PseudoPurses.ToList();
            _trustedPurses = tPursesTask.Result;

            // WM purses and pseudo purses are merged into one picker list; Union drops items that
            // compare equal.
            _allPurses = wmPurses.Select(x =>
            {
                return new PursePickerItem(x);
            }).Union(_pPurses.Select(x =>
            {
                return new PursePickerItem(x);
            })).ToList();

            // Source purses must match the offer's input purse type and hold more than 0.01, so
            // empty purses are not offered.
            _fromPurses = _allPurses.Where(x => x.Type == NewQueryTool.InPurseTypeD && x.Amount > (decimal)0.01).ToList();

            _toPurses = _allPurses.Where(x => x.Type == NewQueryTool.OutPurseTypeD).ToList();


            // With no usable purse on either side the page cannot work, so loading fails with a
            // user-facing message.
            if (_fromPurses.Count == 0 || _toPurses.Count == 0)
            {
                throw new ViewModelInitException(SR.Exchange_Index_YouHaveNoAppropriatePurses);
            }

            _minAmountInValidator.Min = NewQueryTool.MinAmountIn;
            _minAmountInValidator.SetMessage(string.Format(SR.TelsaNex_Validation_MinAmountIsFormat, NewQueryTool.MinAmountIn));

            // The pay side is capped by the offer's AmountOut and the receive side by its
            // AmountIn, matching the starting values set below, so the user can take at most the
            // whole offer.
            _maxAmountInValidator.Max = Query.AmountOut;
            _maxAmountInValidator.SetMessage(string.Format(SR.TelsaNex_Validation_MaxAmountIsFormat, Query.AmountOut));

            _minAmountOutValidator.Min = NewQueryTool.MinAmountOut;
            _minAmountOutValidator.SetMessage(string.Format(SR.TelsaNex_Validation_MinAmountIsFormat, NewQueryTool.MinAmountOut));

            _maxAmountOutValidator.Max = Query.AmountIn;
            _maxAmountOutValidator.SetMessage(string.Format(SR.TelsaNex_Validation_MaxAmountIsFormat, Query.AmountIn));

            _fromPurse.UpdateValues(_fromPurses.ToList<PickerItem>());
            _toPurse.UpdateValues(_toPurses.ToList<PickerItem>());

            decimal r = Query.GetMainRate(QueryTool.RateType);

            _rate = r;
            _queryRate.Value = r.FormatDecimal();

            _payAmount.Value = Query.AmountOut.Format();
            _receiveAmount.Value = Query.AmountIn.Format();

            // If the offer is under twice a minimum, it cannot be split into two legal parts, so
            // the amounts are locked. For example, with MinAmountIn 10 and AmountIn 15, 15 < 20
            // locks the fields.
            if ((QueryTool.MinAmountIn > 0 && Query.AmountIn < QueryTool.MinAmountIn * 2) || (QueryTool.MinAmountOut > 0 && Query.AmountOut < QueryTool.MinAmountOut * 2))
            {
                _payAmount.ReadOnly = true;
                _receiveAmount.ReadOnly = true;

                _readonly = true;
            }

            SetMaxAmount();
            ChangeRatesHint();
            ChangeTotalAndComissionHint();

            // Subscribed only after the pickers are filled, so this handler does not run during
            // setup.
            _fromPurse.Changed += FromPurse_Changed;

            EnableForm();
            // From here on, editing either amount recalculates the other.
            _updateAmounts = true;
        }

        private void FromPurse_Changed(object sender, EventArgs e)
        {
            SetMaxAmount();
            ChangeTotalAndComissionHint();
        }

        private void ChangeRatesHint()
        {
            // The hint always starts with the output currency name; the minimum is appended only
            // for editable offers.
            _receiveAmount.Hint = NewQueryTool.GetOutName();

            if (_readonly)
                return;

            string minOut = null;

            // Minimums of 0.1 or less are not shown in the hint.
            if (NewQueryTool.MinAmountOut > (decimal)0.1)
            {
                minOut = SR.Transaction_Create_Min + " " + NewQueryTool.MinAmountOut.FormatDecimal();
            }

            minOut = minOut?.Trim();

            if (!string.IsNullOrEmpty(minOut))
            {
                _receiveAmount.Hint = _receiveAmount.Hint + "\n" + minOut;
            }
        }

        private void ChangeTotalAndComissionHint()
        {
            // Looks in _allPurses, not the filtered source list, so the commission hint shows for
            // any selected purse.
            var pp = _allPurses.FirstOrDefault(x => x.Value == _fromPurse.Value);
            decimal payAmount = StringParser.ParseDecimal(_payAmount.Value);

            if (pp != null)
            {
                if (payAmount > 0)
                {
                    decimal com = _user.GetComission(payAmount, pp);

                    // For example, pay 100 with commission 0.8 gives a total of 100.8, followed by
                    // "WM" and the first character of the purse name.
                    _payAmount.Hint = $"{SR.Transaction_Create_Total}: {(payAmount + com).Format()} WM{pp.PurseName[0]} {SR.Transaction_Create_IncComission} {com.Format()}";
                }
                else
                {
                    _payAmount.Hint = NewQueryTool.GetInName();
                }
            }
            else
            {
                _payAmount.Hint = NewQueryTool.GetInName();
            }

            if (_readonly)
                return;

            string minIn = null;

            if (NewQueryTool.MinAmountIn > (decimal)0.1)
            {
                minIn = SR.Transaction_Create_Min + " " + NewQueryTool.MinAmountIn.FormatDecimal();
            }

            minIn = minIn?.Trim();

            if (!string.IsNullOrEmpty(minIn))
            {
                _payAmount.Hint = _payAmount.Hint + "\n" + minIn;
            }
        }

        /// <summary>
        /// The hints are refreshed on every edit; the receive amount is recalculated only after
        /// loading.
        /// </summary>
        private void PayAmount_Changed(object sender, EventArgs e)
        {
            ChangeTotalAndComissionHint();
            ChangeRatesHint();

            if (_updateAmounts)
            {
                SetReceiveAmount();
            }
        }

        private void ReceiveAmount_Changed(object sender, EventArgs e)
        {
            ChangeRatesHint();

            if (_updateAmounts)
            {
                // The pay amount is recalculated before the commission hint, so the hint uses the
                // new value.
                SetPayAmount();
                ChangeTotalAndComissionHint();
            }
        }

        private void SetPayAmount()
        {
            decimal recevie = StringParser.ParseDecimal(_receiveAmount.Value);
            decimal pay = GetPayAmount(recevie);

            // Set without raising Changed, so PayAmount_Changed does not recompute the receive
            // amount and loop back; a zero or negative result clears the field.
            _payAmount.SetValueWithoutChangeEvent(pay > 0 ? pay.Format() : "");
        }

        private void SetReceiveAmount()
        {
            decimal pay = StringParser.ParseDecimal(_payAmount.Value);
            decimal recevie = GetReceiveAmount(pay);

            _receiveAmount.SetValueWithoutChangeEvent(recevie > 0 ? recevie.Format() : "");
        }

        private void SetMaxAmount()
        {
            var pp = GetFromPurse();

            if (pp != null)
            {
                // Validation is capped by the purse balance (Amount), while the Max button offers
                // MaxSendAmount.
                _payAmountPurseBalanceValidator.Max = pp.Amount;

                _fromPurse.ButtonVisible = true;
                _fromPurse.ButtonText = SR.AmountField_Max + " " + pp.MaxSendAmount.Format();
            }
            else
            {
                // Returns null when nothing is selected or the selection is not in the filtered
                // source list.
                _fromPurse.ButtonVisible = false;
            }
        }

        private PursePickerItem GetFromPurse()
        {
            return _fromPurses.FirstOrDefault(x => x.Value == _fromPurse.Value);
        }

        private async Task Init(PseudoPurseId fppi)
        {
            // Despite its name, payAmt holds the parsed receive amount; ToAmount is that value,
            // and FromAmount is recomputed from it through the rate rather than read from the pay
            // field.
            decimal payAmt = StringParser.ParseDecimal(_receiveAmount.Value);

            var toPpi = new PseudoPurseId(_toPurse.Value);

            var m = new TalvoTorWebModelsTelsaNexInitiateModel()
            {
                FromPurse = fppi.Name,
                ToPurse = toPpi.Name,

                FromPurseSystemId = fppi.SystemId,
                ToPurseSystemId = toPpi.SystemId,

                FromAmount = GetPayAmount(payAmt),
                ToAmount = payAmt,
                SecurityData = GetSecurityData(),

                QueryId = Query.Id,
            };

            // The initiation result provides the confirmation methods and operation id passed to
            // the Confirm page.
            var res = await _user.TelsaNex.Initiate(Query.Src, m).ConfigureAwait(true);

            await Navigation.PushAsync<Confirm>((vm, page) =>
            {
                vm.ConfirmationMethods = res.ConfirmationMethods.ToConfirmationMethods();
                vm.OperationId = res.OperationId;
                vm.ToolId = QueryTool.Id;


                // Tells Confirm whether a push registration id went along with the security data.
                vm.PushRegIdSent = !string.IsNullOrEmpty(m.SecurityData?.PushRegId);

                // Once confirmation succeeds, this page is removed from the navigation stack.
                vm.AddSuccessCallback(() => Navigation.RemoveAsync<AcceptOffer>(this));
            });
        }

        private decimal GetReceiveAmount(decimal pay)
        {
            return NewQueryTool.GetReceiveAmount(_rate, pay);
        }

        private decimal GetPayAmount(decimal recevie)
        {
            return NewQueryTool.GetPayAmount(_rate, recevie);
        }

        protected override async Task SubmitAction()
        {
            if (!_readonly)
            {
                decimal recevie = StringParser.ParseDecimal(_receiveAmount.Value);

                decimal rest = Query.AmountIn - recevie;

                // A partial purchase must not leave a remainder below the minimum. With AmountIn
                // 50 and MinAmountIn 10: receiving 45 leaves 5 and is refused, receiving 40 leaves
                // 10 and passes, and receiving 50 leaves 0 and passes.
                if (rest > 0 && rest < QueryTool.MinAmountIn)
                {
                    await Dialogs.Alert(string.Format(SR.TelsaNex_BuyPartRemainsFormat, QueryTool.MinAmountIn, QueryTool.InPurseType));
                    EnableForm();
                    return;
                }
            }

            var fppi = new PseudoPurseId(_fromPurse.Value);

            // A source purse not yet trusted for this exchanger must go through trust confirmation
            // first. Init then runs from the TrustConfirm success callback instead of directly.
            if (NewQueryTool.SupportsFeature(ExchangerSupportedFeatures.PurseTrust) && _trustedPurses.All(x => x.Name != fppi.Name))
            {
                var m = new TalvoTorWebModelsTelsaNexInitiatePurseTrustModel(fppi.Name);

                m.SecurityData = GetSecurityData();

                var trustRes = await _user.TelsaNex.InitiatePurseTrust(NewQueryTool.Src, m);

                await Navigation.PushAsync<TrustConfirm>((vm, page) =>
                {
                    vm.Details = trustRes;

                    vm.AddSuccessCallback( () => Init(fppi));
                });
            }
            else
            {
                await Init(fppi).ConfigureAwait(true);
            }

            // The form is enabled again after either path, including when only the trust page was
            // opened.
            EnableForm();
        }
    }
}
