/*
 * Shows the user's own exchange bid next to the best opposing bid for the same pair, and lets the
 * user accept that counter bid. The constructor lays out fixed display fields and a refresh
 * toolbar button, then leaves the form disabled. LoadData fills the header and both bid sections
 * from Tool, Item and the best bid fetched for Tool.Fid, and only then enables the form.
 * SubmitAction works from the bid that LoadData stored in _counterQuery, so Tool and Item must be
 * set and LoadData must have succeeded before a submit. The counter side is shown with the in and
 * out names swapped and with the opposite rate type.
 */
using System;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Exceptions;
using App.Core.Exceptions;
using App.Utils.Extensions;
using Resx;

using Xamarin.Forms;
using TelleTix.Controls.Models.FormFields;
using TelleTix.Core.Extensions;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Pages;

namespace TelleTix.ViewModels.TelsaNex.BuyCounter
{
    [RegisterViewAttribite(typeof(FieldListFormPage))]
    public class Index : FormViewModelBase
    {
        private readonly QuaritroUserModel _user;

        private readonly TwoImageOneRowTextDisplayField _header;

        /// <summary>
        /// Best opposing bid, set by LoadData; SubmitAction reads its amounts, rate, Id and Stamp
        /// from it.
        /// </summary>
        private IO.Swagger.Model.TalvoTorWebModelsTelsaNexQueryModel _counterQuery;
        /// <summary>
        /// _isRefreshing backs the canExecute check of _refreshCommand, and AllowRefresh keeps the
        /// two in step.
        /// </summary>
        private bool _isRefreshing;
        private readonly Command _refreshCommand;

        public IO.Swagger.Model.TalvoTorWebModelsTelsaNexExchangeTypeModel Tool { get; set; }

        public IO.Swagger.Model.TalvoTorWebModelsTelsaNexMyQueryModel Item { get; set; }

        private readonly OneRowTextDisplayField _myAmountIn;
        private readonly OneRowTextDisplayField _myAmountOut;
        private readonly OneRowTextDisplayField _myRate;

        private readonly OneRowTextDisplayField _cAmountIn;
        private readonly OneRowTextDisplayField _cAmountOut;
        private readonly OneRowTextDisplayField _cRate;

        public Index(QuaritroUserModel user)
        {
            _user = user;
            Title = SR.TelsaNex_BuyCounter_Title;

            _header = new TwoImageOneRowTextDisplayField();
            AddField(_header);

            AddField(new SectionHeaderField
            {
                Label = SR.TelsaNex_BuyCounter_YourBid
            });

            _myAmountIn = new OneRowTextDisplayField(SR.TelsaNex_MyOffer_AmountIn, null);
            AddField(_myAmountIn);

            _myAmountOut = new OneRowTextDisplayField(SR.TelsaNex_MyOffer_AmountOut, null);
            AddField(_myAmountOut);

            _myRate = new OneRowTextDisplayField(SR.TelsaNex_BuyCounter_Rate, null);
            AddField(_myRate);

            AddField(new SectionHeaderField
            {
                Label = SR.TelsaNex_BuyCounter_CounterBid
            });

            _cAmountIn = new OneRowTextDisplayField(SR.TelsaNex_MyOffer_AmountIn, null);
            AddField(_cAmountIn);

            _cAmountOut = new OneRowTextDisplayField(SR.TelsaNex_MyOffer_AmountOut, null);
            AddField(_cAmountOut);

            _cRate = new OneRowTextDisplayField(SR.TelsaNex_BuyCounter_Rate, null);
            AddField(_cRate);

            // The second lambda is the canExecute check, so the toolbar button is inactive while a
            // load is running.
            _refreshCommand = new Command(async sender => { await DoRefresh().ConfigureAwait(false); },
                                          sender => !_isRefreshing);
            var item = new ToolbarItem
            {
                Text = SR.List_Refresh,
                IconImageSource = CommonImageHelper.Toolbar.Refresh,
                Command = _refreshCommand
            };
            ToolbarItems.Add(item);

            SubmitButtonText = SR.TelsaNex_Split_Submit;

            // Fields stay disabled until LoadData has filled them and called EnableForm.
            DisableForm();
        }

        protected override async Task LoadData(ApiRequestMode mode)
        {
            try
            {
                // Refresh is blocked for the whole load and allowed again in the finally block,
                // even when the load throws.
                AllowRefresh(false);

                _header.Source = Tool.GetFromIcon();
                _header.SecondImagePath = Tool.GetToIcon();
                _header.Value = string.Format(SR.TelsaNex_Create_HeaderFormat, Tool.GetInName(), Tool.GetOutName());

                // The best bid is read with ApiRequestMode.CacheOnly, whatever mode was passed in.
                var cbTask = _user.TelsaNex.GetBestBid(Tool.Fid, ApiRequestMode.CacheOnly);

                await Task.WhenAll(cbTask).ConfigureAwait(true);

                _counterQuery = cbTask.Result;

                // With no counter bid there is nothing to show or accept, so loading stops here
                // and EnableForm is never reached.
                if (_counterQuery == null)
                {
                    throw new ViewModelInitException();
                }

                _myAmountIn.Value = Item.AmountIn.Format() + " " + Tool.GetInName();
                _myAmountOut.Value = Item.AmountOut.Format() + " " + Tool.GetOutName();
                _myRate.Value = (Item.GetMainRate(Tool.RateType)).FormatDecimal();
                _myRate.Hint = Tool.GetRateHint();

                _cAmountIn.Value = _counterQuery.AmountIn.Format() + " " + Tool.GetOutName();
                _cAmountOut.Value = _counterQuery.AmountOut.Format() + " " + Tool.GetInName();
                // The rate type is flipped for the counter bid, so 1 becomes 0 and any other value
                // becomes 1, matching the swapped in and out names above.
                _cRate.Value = (_counterQuery.GetMainRate(Tool.RateType == 1 ? 0 : 1)).FormatDecimal();
                _cRate.Hint = Tool.GetRateHint();

                EnableForm();
            }
            finally
            {
                AllowRefresh(true);
            }
        }

        private void AllowRefresh(bool enabled)
        {
            // ChangeCanExecute makes the command run its canExecute check again, so bound controls
            // pick up the new state.
            _isRefreshing = !enabled;
            _refreshCommand.ChangeCanExecute();
        }

        /// <summary>
        /// Cuts a value to two decimals toward negative infinity: 12.349 becomes 1234.9, which
        /// floors to 1234 and gives 12.34, while -1.234 gives -1.24.
        /// </summary>
        private static decimal Floor(decimal a)
        {
            return Math.Floor(a * 100) / 100;
        }

        protected override async Task SubmitAction()
        {
            // The trade is capped by the smaller of what the user offers and what the counter bid
            // gives out, so AmountIn 150 against AmountOut 100 gives 100.
            decimal counterSoldAmount = Math.Min(Item.AmountIn, _counterQuery.AmountOut);
            decimal rate = _counterQuery.GetMainRate(Tool.RateType == 1 ? 0 : 1);
            // With RateType 1 the amount is divided by the rate, and otherwise it is multiplied:
            // 100 at rate 4 gives 25.00 or 400.00, floored to two decimals.
            decimal counterBuyAmount = Floor(Tool.RateType == 1 ? counterSoldAmount / rate : counterSoldAmount * rate);

            string message = string.Format(
                SR.TelsaNex_BuyCounter_DoYouReallyWantToExchange,
                counterSoldAmount.FormatDecimal(), counterBuyAmount.FormatDecimal(), rate.FormatDecimal(),
                Tool.GetInName(), Tool.GetOutName(), Tool.GetRateHint());

            if (await Dialogs.Confirm(message).ConfigureAwait(true))
            {
                try
                {
                    // Both bid Ids are sent, plus the counter bid's Stamp as it was read in
                    // LoadData.
                    await _user.TelsaNex.BuyCounterQuery(Item.Id, _counterQuery.Id, _counterQuery.Stamp)
                               .ConfigureAwait(true);
                    Dialogs.Toast(SR.Transaction_Create_Success, 2000);
                    await Navigation.RemoveAsync(this).ConfigureAwait(false);
                }
                catch (ApiCallException)
                {
                    // A failed purchase reloads the bids so the displayed counter bid is current,
                    // then rethrows so the error still propagates; EnableForm below is skipped in
                    // that case.
                    await DoRefresh().ConfigureAwait(true);
                    throw;
                }
            }

            // Reached after a declined confirmation or a successful purchase.
            EnableForm();
        }
    }
}
