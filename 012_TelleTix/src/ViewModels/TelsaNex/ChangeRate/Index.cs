/*
 * Lets the user change the rate of one of their exchange bids, taking the bid from Item or, when
 * Item is null, from QueryItem. The constructor creates the header, a hidden market-rate line and
 * the new-rate input, and leaves the form disabled. LoadData fills the header and fetches the best
 * bid for Tool.Id so its rate can be offered as a one-tap button. It then appends the bid's
 * amounts, the current rate, the new-rate input and a hint before enabling the form. Each change
 * to the new rate recomputes a hint showing how much the user would receive. SubmitAction checks
 * the rate against Tool's limits and against the current rate, asks for confirmation and sends the
 * change.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Exceptions;
using App.Core.Validation;
using App.Utils;
using App.Utils.Extensions;
using Resx;

using Xamarin.Forms;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Extensions;
using TelleTix.Core.Model;
using TelleTix.Pages;

namespace TelleTix.ViewModels.TelsaNex.ChangeRate
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;
        /// <summary>
        /// New-rate input; it is added to the form in LoadData, after the amount fields, and not in
        /// the constructor.
        /// </summary>
        private readonly ButtonAmountField _newRate;
        private readonly TwoImageOneRowTextDisplayField _header;
        private readonly OneRowTextDisplayField _currentMarketRate;

        public IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel Tool { get; set; }

        public IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel Item { get; set; }

        public IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueryModel QueryItem { get; set; }

        public Index(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.TelsaNex_ChangeRate_Title;

            _header = new TwoImageOneRowTextDisplayField();
            AddField(_header);

            // Hidden until LoadData finds a positive market rate.
            _currentMarketRate = new OneRowTextDisplayField
            {
                Label = SR.TelsaNex_ChangeRate_CurrentMarketRate,
                Visible = false
            };
            AddField(_currentMarketRate);

            _newRate = new ButtonAmountField
            {
                Label = SR.TelsaNex_ChangeRate_NewRate,
                ButtonVisible = false
            };
            // Each change to the input refreshes the "you will receive" hint through
            // ChangeNewRateHint.
            _newRate.Changed += NewRate_Changed;
            _newRate.SetValidator(new IndxDecimalValidator(SR.Validation_IncorrectValue, 0.0001m, 0));
            SubmitButtonText = SR.TelsaNex_ChangeRate_Change;

            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            _header.Source = Tool.GetFromIcon();
            _header.SecondImagePath = Tool.GetToIcon();
            _header.Value = string.Format(SR.TelsaNex_Create_HeaderFormat, Tool.GetInName(), Tool.GetOutName());

            var rateTask = _user.TelsaNex.GetBestBid(Tool.Id, mode);

            // bestQuery may be null here, so the rate falls back to 0, which leaves the
            // market-rate line and its button hidden.
            var bestQuery = await ApiExceptionIgnoreTaskHelper.Wrap(rateTask).ConfigureAwait(true);
            var rate = bestQuery?.GetMainRate(Tool.RateType) ?? 0;

            if (rate > 0)
            {
                string rateString = rate.FormatDecimal();
                _currentMarketRate.Value = rateString;
                _currentMarketRate.Hint = Tool.GetRateHint();
                _currentMarketRate.Visible = true;

                _newRate.ButtonVisible = true;
                _newRate.ButtonText = rateString;

                // The button copies the same formatted market rate it displays into the input.
                _newRate.ButtonCommand = new Command(() => { _newRate.Value = rateString; });
            }

            AddField(new OneRowTextDisplayField(SR.TelsaNex_MyOffer_AmountIn,
                                                GetAmountIn().Format() + " " + Tool.GetInName()));

            AddField(new OneRowTextDisplayField(SR.TelsaNex_MyOffer_AmountOut,
                                                GetAmountOut().Format() + " " + Tool.GetOutName()));
            AddField(new OneRowTextDisplayField(SR.TelsaNex_ChangeRate_CurrentRate,
                                                GetMainRate().FormatDecimal()));
            // The input starts at the bid's current rate, so submitting it unchanged is caught by
            // the equal-rate check in SubmitAction.
            _newRate.Value = GetMainRate().FormatDecimal();
            AddField(_newRate);

            AddField(new AlertHtmlTextOnlyField { Label = SR.TelsaNex_Create_RealRateHint });

            // Called directly so the hint matches the starting value set above.
            ChangeNewRateHint();

            EnableForm();
        }

        /// <summary>
        /// Cuts to two decimals toward negative infinity, so 166.666 becomes 166.66.
        /// </summary>
        private static decimal Floor(decimal a)
        {
            return Math.Floor(a * 100) / 100;
        }

        /// <summary>
        /// These getters read from Item when it is set and otherwise from QueryItem, so at least
        /// one of the two must be non-null.
        /// </summary>
        private decimal GetAmountIn()
        {
            return Item?.AmountIn ?? QueryItem.AmountIn;
        }

        private int GetSrc()
        {
            return Item?.Src ?? QueryItem.Src;
        }

        private decimal GetMainRate()
        {
            return Item?.GetMainRate(Tool.RateType) ?? QueryItem.GetMainRate(Tool.RateType);
        }

        private decimal GetAmountOut()
        {
            return Item?.AmountOut ?? QueryItem.AmountOut;
        }

        private int GetQueryId()
        {
            return Item?.Id ?? QueryItem.Id;
        }

        private void ChangeNewRateHint()
        {
            // An empty input, or one that StringParser.ParseDecimal turns into 0, clears the hint;
            // this also keeps GetNewBuyAmount from dividing by zero here.
            decimal rate = string.IsNullOrEmpty(_newRate.Value)
                               ? 0
                               : StringParser.ParseDecimal(_newRate.Value, 0);

            if (rate == 0)
            {
                _newRate.Hint = null;
                return;
            }

            decimal newBuyAmount = GetNewBuyAmount(rate);

            _newRate.Hint =
                string.Format(SR.TelsaNex_ChangeRate_YouWillReceiveFormat,
                              newBuyAmount.FormatDecimal(), Tool.GetOutName(), GetAmountIn(), Tool.GetInName());
        }

        /// <summary>
        /// Buy amount for the full AmountIn at the given rate, floored to two decimals: AmountIn 50
        /// at rate 0.3 gives 166.66 with RateType 1 (division) and 15.00 otherwise.
        /// </summary>
        private decimal GetNewBuyAmount(decimal rate)
        {
            decimal newSoldAmount = GetAmountIn();
            return Floor(Tool.RateType == 1 ? newSoldAmount / rate : newSoldAmount * rate);
        }

        private void NewRate_Changed(object sender, EventArgs e)
        {
            ChangeNewRateHint();
        }

        /// <summary>
        /// Each limit applies only when it is above 0, and both limits are inclusive: with
        /// MinPossibleRate 2 and MaxPossibleRate 0, a rate of 1.5 fails while 2 and 1000 pass.
        /// </summary>
        private bool IsRateValid(decimal rate)
        {
            if (Tool.MaxPossibleRate > 0 && rate > Tool.MaxPossibleRate ||
                Tool.MinPossibleRate > 0 && rate < Tool.MinPossibleRate)
            {
                return false;
            }

            return true;
        }

        protected override async Task SubmitAction()
        {
            decimal rate = StringParser.ParseDecimal(_newRate.Value, 0);

            if (IsRateValid(rate))
            {
                decimal oldRate = GetMainRate();

                // Submitting the current rate is refused with an alert instead of a server call.
                if (oldRate == rate)
                {
                    await Dialogs.Alert(SR.TelsaNex_ChangeRate_NewRateMustBeDifferent).ConfigureAwait(true);
                }
                else
                {
                    // oldRate goes into the message as a raw decimal, while the new rate is passed
                    // through FormatDecimal.
                    string text = string.Format(SR.TelsaNex_ChangeRate_DoYauReallyWantToChangeRateFromTo, oldRate,
                                                rate.FormatDecimal());
                    if (await Dialogs.Confirm(text).ConfigureAwait(true))
                    {
                        // The buy amount is recomputed from the confirmed rate with the same rule
                        // the hint uses, so the server gets the figure the user was shown.
                        decimal newBuyAmount = GetNewBuyAmount(rate);

                        // The new rate and buy amount are sent together with the bid Id, its Src,
                        // the main rate type and Tool.Id.
                        await _user.TelsaNex
                                   .ChangeRate(GetQueryId(), Tool.GetMainRateType(), rate, newBuyAmount,
                                               GetSrc(), Tool.Id)
                                   .ConfigureAwait(true);
                        Dialogs.Toast(SR.TelsaNex_ChangeRate_RateChanged, 2000);
                        await Navigation.RemoveAsync(this).ConfigureAwait(false);
                    }
                }
            }
            else
            {
                // GetValidRateAlertText appends the allowed range to the rejection message.
                await Dialogs.Alert(SR.TelsaNex_Create_RateDifferFromAverage + " " + GetValidRateAlertText())
                             .ConfigureAwait(true);
            }

            // Runs after every path that does not throw: the range alert, the equal-rate alert, a
            // declined change or a completed change.
            EnableForm();
        }

        private string GetValidRateAlertText()
        {
            // This method is only called after IsRateValid has failed, so at least one limit is
            // above 0; when MinPossibleRate is not above 0, the last branch is left with
            // MaxPossibleRate as the active limit.
            if (Tool.MinPossibleRate > 0 && Tool.MaxPossibleRate > 0)
            {
                return string.Format(SR.TelsaNex_Create_ValidRateFromTo, Tool.MinPossibleRate,
                                     Tool.MaxPossibleRate);
            }
            else if (Tool.MinPossibleRate > 0)
            {
                return string.Format(SR.TelsaNex_Create_ValidRateFrom, Tool.MinPossibleRate);
            }
            else
            {
                return string.Format(SR.TelsaNex_Create_ValidRateTo, Tool.MaxPossibleRate);
            }
        }
    }
}
