/*
 * A form view model for creating an exchange through the exchanger described by Tool: the user
 * picks a source and a destination purse, enters a pay and a receive amount, and submits. The
 * constructor builds the fields and validators before any tool limits are known and disables the
 * form. LoadData, which needs Tool already set, loads purses, commissions and trusted purses in
 * parallel, fills the pickers, copies the tool's limits into the validators, prefills from
 * DataSource and enables the form. Editing an amount or the source purse refreshes hints and the
 * balance cap. SubmitAction checks the implied rate, runs a purse-trust confirmation first when
 * the exchanger requires one, then initiates the operation and opens the confirmation page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using App.Core.Exceptions;
using App.Core.Model;
using App.Core.Validation;
using Resx;
using App.Utils;
using App.Utils.Extensions;
using IO.Swagger.Model;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Extensions;
using TelleTix.Core.Model;
using TelleTix.Core.Validation;
using TelleTix.Extensions;
using TelleTix.Pages;
using TelleTix.ViewModels.WmToPurse;
using TalvoTor.Api.Core.TelsaNex;
using Xamarin.Forms;
using PursePickerItem = TelleTix.ViewModels.WmToPurse.PursePickerItem;

namespace TelleTix.ViewModels.TelsaNex.Create
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : ConfirmableFormInitViewModelBase
    {
        /// <summary>
        /// Every load, commission lookup and exchange API call in this view model goes through this
        /// user.
        /// </summary>
        private readonly QuaritroUserModel _user;

        private readonly HintedPickerField _fromPurse;
        private readonly PickerField _toPurse;
        
        private readonly ButtonAmountField _payAmount;
        private readonly ButtonAmountField _receiveAmount;

        /// <summary>
        /// Caps the pay amount at the selected source purse's Amount. SetMaxAmount rewrites Max
        /// each time the source purse is resolved.
        /// </summary>
        private readonly MaxValueDecimalValidator _payAmountPurseBalanceValidator;

        /// <summary>
        /// Pay-side limits. They get the tool's MinAmountIn and MaxAmountIn and matching messages
        /// in LoadData, because Tool is not yet available in the constructor.
        /// </summary>
        private readonly DecimalValidator _minAmountInValidator;
        private readonly DecimalValidator _maxAmountInValidator;
        
        /// <summary>
        /// Receive-side limits. LoadData fills them from MinAmountOut and MaxAmountOut in the same
        /// way.
        /// </summary>
        private readonly DecimalValidator _minAmountOutValidator;
        private readonly DecimalValidator _maxAmountOutValidator;

        /// <summary>
        /// Stay null until LoadData runs. _fromPurses and _toPurses are filtered from _allPurses,
        /// and GetFromPurse and the hint methods read these lists.
        /// </summary>
        private List<PursePickerItem> _fromPurses;
        private List<PursePickerItem> _toPurses;
        private List<PursePickerItem> _allPurses;
        
        private readonly TwoImageOneRowTextDisplayField _header;
        private readonly OneRowTextDisplayField _currentMarketRate;
        private readonly OneRowTextDisplayField _currentBankRate;

        private List<TalvoTorWebModelsPursesPseudoPurse> _pPurses;

        /// <summary>
        /// Purses the exchanger already trusts. It holds an empty list when the tool lacks the
        /// trusted-purse feature, and SubmitAction checks that feature before reading it.
        /// </summary>
        private List<TalvoTorWebModelsTelsaNexTrustedPurseModel> _trustedPurses;
        
        /// <summary>
        /// Must be assigned before LoadData. It supplies icons, names, purse types, amount and rate
        /// limits, and the rate conversions.
        /// </summary>
        public TalvoTorWebModelsTelsaNexExchangeTypeModel Tool { get; set; }
        /// <summary>
        /// Optional prefill. When set, a positive Rate enables the conversion buttons, a positive
        /// BankRate shows the bank rate, and its amounts seed both fields.
        /// </summary>
        public DataSource DataSource { get; set; }

        public Index(QuaritroUserModel user)
        {
            _user = user;
            
            Title = SR.TelsaNex_Create_Title;

            _header = new TwoImageOneRowTextDisplayField();
            
            AddField(_header);
            
            _currentBankRate = new OneRowTextDisplayField {Label = SR.TelsaNex_Create_CurrentBankRate, Visible = false};
            
            AddField(_currentBankRate);

            _currentMarketRate = new OneRowTextDisplayField {Label = SR.TelsaNex_Create_CurrentMarketRate, Visible = false};
            
            AddField(_currentMarketRate);

            // The button fills the pay amount with the selected purse's MaxSendAmount. It stays
            // hidden until SetMaxAmount finds a selected purse.
            _fromPurse = new HintedPickerField
            {
                Label = SR.Exchange_Index_FromPurse,
                Title = SR.Exchange_Index_FromPurse_Selector_Title,
                ButtonVisible = false,
                ButtonAction = () =>
                {
                    var purse = GetFromPurse();
                    if (purse != null)
                    {
                        _payAmount.Value = purse.MaxSendAmount.Format();
                    }
                }
            };
            
            _fromPurse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));

            AddField(_fromPurse);

            _toPurse = new PickerField
            {
                Label = SR.Exchange_Index_ToPurse,
                Title = SR.Exchange_Index_ToPurse_Selector_Title
            };
            
            _toPurse.SetValidator(new PseudoPurseIdValidator(SR.Validation_IncorrectValue));
            
            AddField(_toPurse);

            _payAmount = new ButtonAmountField {Label = SR.TelsaNex_Create_PayAmount, ButtonVisible = false};

            _payAmountPurseBalanceValidator =
                new MaxValueDecimalValidator(SR.Validation_Amount_CantBeMoreThanPurseBalance, 0);
            
            _minAmountInValidator =
                new DecimalValidator(SR.TelsaNex_Validation_MinAmountIsFormat, 0.01m, 0);

            _maxAmountInValidator =
                new DecimalValidator(SR.TelsaNex_Validation_MaxAmountIsFormat, 0);

            _payAmount.Changed += PayAmount_Changed;
            // The first validator reports a generally incorrect value. The others are the tool
            // limits and the balance cap, and LoadData or SetMaxAmount sets their bounds after
            // construction.
            _payAmount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, 0.01m, 0), _minAmountInValidator, _maxAmountInValidator, _payAmountPurseBalanceValidator);    

            AddField(_payAmount);

            _receiveAmount = new ButtonAmountField {Label = SR.TelsaNex_Create_ReceiveAmount, ButtonVisible = false};
            _minAmountOutValidator =
                new DecimalValidator(SR.TelsaNex_Validation_MinAmountIsFormat, 0.01m, 0);

            _maxAmountOutValidator =
                new DecimalValidator(SR.TelsaNex_Validation_MaxAmountIsFormat, 0);

            _receiveAmount.Changed += ReceiveAmount_Changed;
            _receiveAmount.SetValidator(new DecimalValidator(SR.Validation_IncorrectValue, 0.01m, 0),_minAmountOutValidator, _maxAmountOutValidator);    

            AddField(_receiveAmount);
            
            SubmitButtonText = SR.Exchange_Index_Exchange;

            // The form stays disabled until LoadData has filled the pickers and limits. A failed
            // load leaves it disabled.
            DisableForm();
        }

        protected override async Task LoadData(Api.Core.ApiRequestMode mode)
        {
            _header.Source = Tool.GetFromIcon();
            _header.SecondImagePath = Tool.GetToIcon();
            _header.Value = string.Format(SR.TelsaNex_Create_HeaderFormat, Tool.GetInName(), Tool.GetOutName());
            
            // All loads start before any is awaited, so they run together. The user's collections
            // are read only after Task.WhenAll completes.
            var wmPursesTask = _user.Purses.WmPurses.Load(mode);
            var pPursesTask = _user.Purses.PseudoPurses.Load(mode);
            var comissionTask = _user.WmComissions.Load(mode);
            var pPurseSystemsTask = _user.Purses.PseudoPurseSystems.Load(mode);
            
            // Without the trusted-purse feature, an already completed task with an empty list is
            // used. That lets WhenAll and tPursesTask.Result work the same way in both cases.
            var tPursesTask = Tool.SupportsFeature(ExchangerSupportedFeatures.TrustedPurses) ? _user.TelsaNex.GetTrustedPurses(Tool.Src).Get(mode) : Task.FromResult(new List<TalvoTorWebModelsTelsaNexTrustedPurseModel>());
            
            // ConfigureAwait(true) keeps the rest of the method on the captured context, where the
            // fields are updated.
            await Task.WhenAll(wmPursesTask, comissionTask, pPurseSystemsTask, pPursesTask, tPursesTask).ConfigureAwait(true);
            
            var wPurses = _user.Purses.WmPurses.ToList();
            _pPurses = _user.Purses.PseudoPurses.ToList();
            _trustedPurses = tPursesTask.Result;

            // Union drops items that the default equality comparer finds equal, so a regular purse
            // and a pseudo purse comparing equal appear once.
            _allPurses = wPurses.Select(x => new PursePickerItem(x)).Union(_pPurses.Select(x => new PursePickerItem(x))).ToList();
            // Only purses of the tool's input type holding more than 0.01 can pay. A balance of
            // exactly 0.01 is left out.
            _fromPurses = _allPurses.Where(x =>
                x.Type == Tool.InPurseTypeD && x.Amount > 0.01m).ToList();

            _toPurses =
                _allPurses.Where(x => x.Type == Tool.OutPurseTypeD).ToList();

            // Without at least one usable purse on each side, initialisation fails with a message
            // instead of showing an empty form.
            if (_fromPurses.Count == 0 || _toPurses.Count == 0)
            {
                throw new ViewModelInitException(SR.Exchange_Index_YouHaveNoAppropriatePurses);
            }

            // The tool's limits and formatted messages replace the values the validators were
            // built with.
            _minAmountInValidator.Min = Tool.MinAmountIn;
            _minAmountInValidator.SetMessage(string.Format(SR.TelsaNex_Validation_MinAmountIsFormat, Tool.MinAmountIn));
            
            _maxAmountInValidator.Max = Tool.MaxAmountIn;
            _maxAmountInValidator.SetMessage(string.Format(SR.TelsaNex_Validation_MaxAmountIsFormat, Tool.MaxAmountIn));
            
            _minAmountOutValidator.Min = Tool.MinAmountOut;
            _minAmountOutValidator.SetMessage(string.Format(SR.TelsaNex_Validation_MinAmountIsFormat, Tool.MinAmountOut));
            
            _maxAmountOutValidator.Max = Tool.MaxAmountOut;
            _maxAmountOutValidator.SetMessage(string.Format(SR.TelsaNex_Validation_MaxAmountIsFormat, Tool.MaxAmountOut));
            
            _fromPurse.UpdateValues(_fromPurses.ToList<PickerItem>());

            _toPurse.UpdateValues(_toPurses.ToList<PickerItem>());

            if (DataSource != null)
            {
                // A zero or negative rate leaves the market rate hidden and the conversion buttons
                // off.
                if (DataSource.Rate > 0m)
                {
                    var rateText = DataSource.Rate.FormatDecimal();
                    
                    _currentMarketRate.Value = rateText;
                    _currentMarketRate.Hint = Tool.GetRateHint();
                    _currentMarketRate.Visible = true;

                    _payAmount.ButtonVisible = true;
                    // The operator is only a label. With RateType 1 the pay button shows "/" and
                    // the receive button "*", otherwise the reverse. The arithmetic is done by
                    // Tool.GetReceiveAmount and Tool.GetPayAmount.
                    _payAmount.ButtonText = (Tool.RateType == 1 ? "/" : "*") + " " + rateText;
                    _payAmount.ButtonCommand = new Command(() =>
                    {
                        var amount = _payAmount.Value.ParseDecimal();

                        // A non-positive amount leaves the other field unchanged.
                        if (amount > 0)
                        {
                            _receiveAmount.Value = Tool.GetReceiveAmount(DataSource.Rate, amount)
                                .FormatDecimal();
                        }
                    });

                    _receiveAmount.ButtonVisible = true;
                    _receiveAmount.ButtonText = (Tool.RateType == 1 ? "*" : "/") + " " + rateText;
                    _receiveAmount.ButtonCommand = new Command(() =>
                    {
                        var amount = _receiveAmount.Value.ParseDecimal();

                        if (amount > 0)
                        {
                            _payAmount.Value = Tool.GetPayAmount(DataSource.Rate, amount)
                                .FormatDecimal();
                        }
                    });
                }

                if (DataSource.BankRate > 0m)
                {
                    _currentBankRate.Value = DataSource.BankRate.FormatDecimal();
                    _currentBankRate.Visible = true;
                }
                
                _payAmount.Value = DataSource.GetPayAmount();
                _receiveAmount.Value = DataSource.GetReceiveAmount();
            }
            
            // These refreshes run here because FromPurse_Changed is attached only afterwards.
            // Filling the source picker above therefore triggers neither the cap nor the
            // commission hint.
            SetMaxAmount();
            ChangeRatesHint();
            ChangeTotalAndComissionHint();
            _fromPurse.Changed += FromPurse_Changed;

            EnableForm();
        }

        private static decimal Floor(decimal a)
        {
            return Math.Floor(a * 100)/100;
        }

        private void FromPurse_Changed(object sender, EventArgs e)
        {
            SetMaxAmount();
            ChangeTotalAndComissionHint();
        }

        /// <summary>
        /// Empty fields count as zero. A zero on either side gives a rate of 0, which
        /// ChangeRatesHint treats as no rate and IsRateValid rejects only when MinPossibleRate is
        /// positive.
        /// </summary>
        private decimal GetRate()
        {
            var payAmount = string.IsNullOrEmpty(_payAmount.Value) ? 0m : _payAmount.Value.ParseDecimal();
            var receiveAmount = string.IsNullOrEmpty(_receiveAmount.Value) ? 0m : _receiveAmount.Value.ParseDecimal();

            if (payAmount == 0m || receiveAmount == 0m)
            {
                return 0m;
            }

            // The rate is always quoted as the larger-side ratio the tool expects: for Multiply (RateType 1) it
            // is pay/receive, otherwise receive/pay. For example, paying 100 and receiving 2 gives
            // 50 for Multiply and 0.02 otherwise.
            return Tool.RateType != 1 ? receiveAmount / payAmount : payAmount / receiveAmount;
        }
        
        private void ChangeRatesHint()
        {
            var rate = GetRate();

            // With no rate, the hint falls back to the output name.
            _receiveAmount.Hint = rate > 0
                ? string.Format(SR.TelsaNex_Create_ReceiveAmount_HintFormat, rate, Tool.GetRateHint())
                : Tool.GetOutName();
            
            string msg = null;

            // A minimum of 0.01 or less is not shown. If only a maximum exists, msg starts with a
            // space that Trim removes. If there is neither, msg stays null and nothing is
            // appended.
            if (Tool.MinAmountOut > 0.01m)
            {
                msg = SR.Transaction_Create_Min + " " + Tool.MinAmountOut.FormatDecimal();
            }

            if (Tool.MaxAmountOut > 0)
            {
                msg += " " + SR.AmountField_Max + " " + Tool.MaxAmountOut.FormatDecimal();
            }

            msg = msg?.Trim();

            if (!string.IsNullOrEmpty(msg))
            {
                _receiveAmount.Hint += "\n" + msg;
            }
        }
        
        private void ChangeTotalAndComissionHint()
        {
            // The purse is looked up in _allPurses, so a purse selected outside _fromPurses would
            // still get a commission hint.
            var purse = _allPurses.FirstOrDefault(x => x.Value == _fromPurse.Value);
            var payAmount = _payAmount.Value.ParseDecimal();

            if (purse != null)
            {
                if (payAmount > 0)
                {
                    // The commission is computed by the user model from the amount and the purse.
                    // The total shown is the amount plus the commission.
                    var comission = _user.GetComission(payAmount, purse);

                    // The currency label is "WM" plus the first character of the purse name. For
                    // example, a purse named Z123 gives WMZ.
                    _payAmount.Hint =
                        $"{SR.Transaction_Create_Total}: {(payAmount + comission).Format()} WM{purse.PurseName[0]} {SR.Transaction_Create_IncComission} {comission.Format()}";
                }
                else
                {
                    _payAmount.Hint = Tool.GetInName();
                }
            }
            else
            {
                _payAmount.Hint = Tool.GetInName();
            }
            
            string msg = null;

            // Same min/max suffix rule as in ChangeRatesHint, using the tool's input limits.
            if (Tool.MinAmountIn > 0.01m)
            {
                msg = SR.Transaction_Create_Min + " " + Tool.MinAmountIn.FormatDecimal();
            }

            if (Tool.MaxAmountIn > 0)
            {
                msg += " " + SR.AmountField_Max + " " + Tool.MaxAmountIn.FormatDecimal();
            }

            msg = msg?.Trim();

            if (!string.IsNullOrEmpty(msg))
            {
                _payAmount.Hint += "\n" + msg;
            }
        }

        /// <summary>
        /// A pay change affects both the commission total and the implied rate. A receive change
        /// affects only the rate.
        /// </summary>
        private void PayAmount_Changed(object sender, EventArgs e)
        {
            ChangeTotalAndComissionHint();
            ChangeRatesHint();
        }

        private void ReceiveAmount_Changed(object sender, EventArgs e)
        {
            ChangeRatesHint();
        }

        /// <summary>
        /// The validator caps the amount at purse.Amount, while the button offers MaxSendAmount.
        /// With no resolved purse, the button is hidden and the cap keeps its last value.
        /// </summary>
        private void SetMaxAmount()
        {
            var purse = GetFromPurse();
            
            if (purse != null)
            {
                _payAmountPurseBalanceValidator.Max = purse.Amount;
                _fromPurse.ButtonVisible = true;
                _fromPurse.ButtonText = SR.AmountField_Max + " " + purse.MaxSendAmount.Format();
            }
            else
            {
                _fromPurse.ButtonVisible = false;
            }
        }

        /// <summary>
        /// Returns null when nothing is selected or the selected value is not in _fromPurses.
        /// </summary>
        private PursePickerItem GetFromPurse()
        {
            return _fromPurses.FirstOrDefault(x => x.Value == _fromPurse.Value);
        }
        
        /// <summary>
        /// Builds the initiate request from pseudo-purse IDs parsed from both picker values and
        /// from the two amounts, sends it, and opens Confirm. Confirm's success callback removes
        /// this page from the navigation stack.
        /// </summary>
        private async Task Init(TalvoTor.Api.Core.PseudoPurses.PseudoPurseId fppi)
        {
             var toPurse = new TalvoTor.Api.Core.PseudoPurses.PseudoPurseId(_toPurse.Value);
            
             var m = new TalvoTorWebModelsTelsaNexInitiateModel();
             m.FromPurse = fppi.Name;
             m.ToPurse = toPurse.Name;
             m.FromPurseSystemId = fppi.SystemId;
             m.ToPurseSystemId = toPurse.SystemId;
            
             m.FromAmount = _payAmount.Value.ParseDecimal();
             m.ToAmount = _receiveAmount.Value.ParseDecimal();
             m.SecurityData = GetSecurityData();
             
             var res = await _user.TelsaNex.Initiate(Tool.Src, m).ConfigureAwait(true);

             await Navigation.PushAsync<Confirm>((vm, page) =>
             {
                 vm.ConfirmationMethods = res.ConfirmationMethods.ToConfirmationMethods();
                 vm.OperationId = res.OperationId;
                 
                 vm.ToolId = Tool.Id;
                 // Tells Confirm whether a push registration id went out with the security data.
                 vm.PushRegIdSent = !string.IsNullOrEmpty(m.SecurityData?.PushRegId);
                 
                 vm.AddSuccessCallback(() => Navigation.RemoveAsync(this));
             }, false);
        }

        /// <summary>
        /// Each bound applies only when it is positive. For example, with a minimum of 70 and a
        /// maximum of 0, a rate of 1000 passes and 60 fails.
        /// </summary>
        private bool IsRateValid()
        {
            var rate = GetRate();

            if (Tool.MaxPossibleRate > 0 && rate > Tool.MaxPossibleRate || Tool.MinPossibleRate > 0 && rate < Tool.MinPossibleRate)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// EnableForm runs at the end of every path that does not throw, including after a page has
        /// been pushed.
        /// </summary>
        protected override async Task SubmitAction()
        {
            if (IsRateValid())
            {
                var fppi = new TalvoTor.Api.Core.PseudoPurses.PseudoPurseId(_fromPurse.Value);
                
                // A trust confirmation is needed only when the feature is on and no trusted purse
                // carries the source purse's name.
                if (Tool.SupportsFeature(ExchangerSupportedFeatures.TrustedPurses) && _trustedPurses.All(x => x.Name != fppi.Name))
                {
                    var trustM = new TalvoTorWebModelsTelsaNexInitiatePurseTrustModel(fppi.Name){SecurityData = GetSecurityData()};

                    var trustRes = await _user.TelsaNex.InitiatePurseTrust(Tool.Src, trustM);
                    
                    await Navigation.PushAsync<TrustConfirm>((vm, page) =>
                    {
                        vm.Details = trustRes;
                        
                        // Here Init runs only from TrustConfirm's success callback, after the
                        // trust has been confirmed.
                        vm.AddSuccessCallback(() => Init(fppi));
                    }, false);

                }
                else
                {
                    await Init(fppi).ConfigureAwait(true);
                }
            }
            else
            {
                await Dialogs.Alert(SR.TelsaNex_Create_RateDifferFromAverage + " " + GetValidRateAlertText()).ConfigureAwait(true);
            }
            
            EnableForm();
        }

        /// <summary>
        /// Called only after IsRateValid failed, so at least one bound is positive. When only the
        /// maximum is positive, the final branch is used.
        /// </summary>
        private string GetValidRateAlertText()
        {
            if (Tool.MinPossibleRate > 0 && Tool.MaxPossibleRate > 0)
            {
                return string.Format(SR.TelsaNex_Create_ValidRateFromTo, Tool.MinPossibleRate, Tool.MaxPossibleRate);
            }

            if (Tool.MinPossibleRate > 0)
            {
                return string.Format(SR.TelsaNex_Create_ValidRateFrom, Tool.MinPossibleRate);
            }
            
            return string.Format(SR.TelsaNex_Create_ValidRateTo, Tool.MaxPossibleRate);
        }
    }
}
