using System;
using System.Linq;
using IO.Swagger.Api;
using IO.Swagger.Client;
using IO.Swagger.Model;
using Api.Core.Requests;
using Resx;
using TalvoTor.Api.Requests.Indx;
using TalvoTor.Api.Requests.Login;
using TelleTix.Core.Model;
using TelleTix.DeviceStandIn;
using TelleTix.ViewModels;
using Xunit;

namespace TelleTix.Tests
{
    /// <summary>
    /// The exchanger, trading, credit, escrow, market, coupon and cashback jobs driven through the
    /// running app as a user reaches them, against the server stand-in.
    /// </summary>
    [Collection("Resolver")]
    public class ExchangeJobTests
    {
        private const string Alpha = "100000000001";

        private readonly RunningApp _app = RunningApp.Instance;

        public ExchangeJobTests()
        {
            _app.GoHome();
        }

        private Configuration AlphaElsewhere() => _app.Server.Config(
            new LoginPasswordRequest(Alpha, "alpha-pass-1").Execute(new LoginApi(_app.Server.Config())).Result.Token);

        private decimal Purse(string purse) => new GetPursesRequest().Execute(new PursesApi(AlphaElsewhere())).Result.Single(p => p.PurseName == purse).Amount;

        private string SmsCode() => _app.Server.Store.DebtOperations.LastOrDefault(o => o.Wmid == Alpha)?.Code;

        private void Services(string item)
        {
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_Services);
            _app.Tap(item);
        }

        private bool Shows(string viewModel, string text = "") =>
            _app.Until(() => RunningApp.Shows("TelleTix.ViewModels." + viewModel) && Screen.Read().ToString().Contains(text));

        /// <summary>Opens a link from outside the app and waits for its screen, entering the PIN when the lock asks for it.</summary>
        private void Open(string link, string viewModel)
        {
            _app.OnUi(() => { _app.Host.Open(link); return 0; });
            _app.AfterPinUntil(() => RunningApp.Shows("TelleTix.ViewModels." + viewModel));
        }

        private TelleTix.ServerStandIn.Store.MyQuery Offer(int id) => _app.Server.Store.TelsaNex.Queries.Single(q => q.Query.Id == id);

        [Fact]
        public void An_offer_taken_from_a_direction_s_list_pays_what_it_gives_into_the_purse()
        {
            var before = Purse("R100000000012");
            Services(SR.MainMenu_Exchanger);
            _app.Tap("WMR ⇆ WMZ");
            Assert.True(Shows("TelsaNex.QueriesSingle", "1 800 WMR"), _app.Text);
            Assert.True(Shows("TelsaNex.QueriesSingle", $"{SR.TelsaNex_Offers_Buy} WMR{Environment.NewLine}{SR.TelsaNex_Offers_Buy} WMZ"), _app.Text);
            _app.Tap("1 800 WMR");
            _app.Tap(SR.Exchanger_Queries_ExchangeBuyThisWithRate.Split('{')[0]);
            Assert.True(Shows("TelsaNex.Create.AcceptOffer", "1 800.00"), _app.Text);
            _app.Submit();
            // The exchanger is trusted with the purse first, with the code sent by SMS.
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.TelsaNex.Create.TrustConfirm") && Screen.Read().Type(1, SmsCode())), _app.Text);
            _app.Submit();
            Assert.True(Shows("TelsaNex.Create.Confirm", "1800.00 WMR"), _app.Text);
            _app.Submit();

            Assert.True(_app.Until(() => (int)Offer(65).Query.State == 2), _app.Text);
            Assert.Equal(before + 1800, Purse("R100000000012"));
        }

        [Fact]
        public void Taking_part_of_an_offer_shows_the_total_to_pay_for_that_part()
        {
            Services(SR.MainMenu_Exchanger);
            _app.Tap("WMR ⇆ WMZ");
            _app.Tap("1 800 WMR");
            _app.Tap(SR.Exchanger_Queries_ExchangeBuyThisWithRate.Split('{')[0]);
            Assert.True(Shows("TelsaNex.Create.AcceptOffer", $"{SR.Transaction_Create_Total}: 20."), _app.Text);
            // Half the WMR asked for pays half the WMZ, and the total under it follows.
            _app.Type(2, "900");
            Assert.True(Shows("TelsaNex.Create.AcceptOffer", $"{SR.Transaction_Create_Total}: 10."), _app.Text);
        }

        [Fact]
        public void An_offer_s_new_rate_exchanges_it_with_the_counter_offer_it_meets()
        {
            Services(SR.MainMenu_Exchanger);
            _app.Tap(SR.TelsaNex_MyOffers_Title);
            _app.Tap("13.12.2026");
            Assert.True(Shows("TelsaNex.MyQueryViewModel", "ID | 66"), _app.Text);
            _app.Tap("settings_mainmenu"); // the round menu button
            _app.Tap(SR.TelsaNex_MyOffers_ChangeRate);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.TelsaNex.ChangeRate.Index") && Screen.Read().Type(1, "91")), _app.Text);
            _app.Submit();
            _app.Tap(SR.Yes);

            Assert.True(_app.Until(() => (int)Offer(66).Query.State == 2), _app.Text);
            Assert.Contains(Offer(66).Counters, x => x.AmountIn == 5 && x.AmountOut == 455);
        }

        [Fact]
        public void My_offer_reads_what_it_gives_asks_and_has_left_and_deleting_it_pays_that_back()
        {
            var before = Purse("Z100000000011");
            Services(SR.MainMenu_Exchanger);
            _app.Tap(SR.TelsaNex_MyOffers_Title);
            Assert.True(Shows("TelsaNex.MyQueries", $"3.00 WMZ → 282.00 WMR · 94 | 3.00 {SR.TelsaNex_Query_BalanceSuffix}"), _app.Text);
            _app.Tap("10.12.2026");
            _app.Tap("settings_mainmenu");
            _app.Tap(SR.TelsaNex_MyOffers_Delete);
            _app.Tap(SR.Yes);

            Assert.True(_app.Until(() => (int)Offer(67).Query.State == 5), _app.Text);
            Assert.Equal(before + 3, Purse("Z100000000011"));
            // The deleted offer stays listed, its details naming the state it ended in.
            _app.Tap("3.00 WMZ → 0.00 WMR");
            Assert.True(Shows("TelsaNex.MyQueryViewModel", $"{SR.TelsaNex_MyOffer_State} | {SR.ResourceManager.GetString("TelsaNex_MyOffer_State_NUMBER_5")}"), _app.Text);
        }

        [Fact]
        public void The_trading_balance_shows_the_account_s_wmz_and_its_top_up_adds_to_them()
        {
            var api = new IndxApi(AlphaElsewhere());
            var wmz = new GetBalanceRequest().Execute(api).Result.Wmz;
            _app.Tap(SR.MainMenu_Indx_Details);
            Assert.True(Shows("Indx.Balance", $"{SR.Indx_Balance_Balance}: {wmz:0.##} WMZ"), _app.Text);
            _app.Tap($"{SR.Indx_Balance_Balance}: ");
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Indx.Topup.Index") && Screen.Read().Type(1, "2")), _app.Text);
            _app.Submit();
            Assert.True(Shows("Indx.Topup.Confirm", "180.00 WMR"), _app.Text);
            _app.Submit();

            Assert.True(_app.Until(() => _app.Server.Store.Invoices.Any(b => b.Payer == Alpha && b.Amount == 180 && b.State == 1)), _app.Text);
            Assert.Equal(wmz + 2, new GetBalanceRequest().Execute(api).Result.Wmz);
        }

        [Fact]
        public void Trading_from_the_order_book_unregistered_registers_on_the_agreements_first()
        {
            var store = _app.Server.Store;
            var account = store.Indx.Traders[Alpha];
            var user = TelleTix.Core.Ioc.Resolver.Resolve<QuaritroUserModel>();
            try
            {
                lock (store)
                    store.Indx.Traders.Remove(Alpha);
                _app.OnUi(() => user.Indx.Balance.Load(Api.Core.ApiRequestMode.Refresh)).Wait();
                _app.Tap(SR.MainMenu_Indx_Details);
                _app.Tap("Demo Index");
                Assert.True(Shows("Indx.Offers", "1.25"), _app.Text);
                _app.Tap("1.25");
                Assert.True(Shows("Indx.Register", "I have read the rules"), _app.Text);
                Assert.True(_app.Until(() => Screen.Read().Flip("I have read the rules")), _app.Text);
                _app.Submit();

                Assert.True(_app.Until(() => store.Indx.Traders.TryGetValue(Alpha, out var a) && a.Nickname == "alpha"), _app.Text);
                Assert.True(_app.Until(() => Screen.Read().ToString().Contains(string.Format(SR.Indx_Offers_BuyNotesFor, 1.25m))), _app.Text);

                // Registered, the next trade tap trades: no registration form again.
                _app.Tap(string.Format(SR.Indx_Offers_BuyNotesFor, 1.25m));
                Assert.True(Shows("Indx.CreateOffer", ": 1.25"), _app.Text);
                _app.OnUi(() => _app.Host.Back());
                Assert.True(Shows("Indx.Offers", "1.3"), _app.Text);
                _app.Tap("1.3");
                Assert.True(_app.Until(() => Screen.Read().ToString().Contains(string.Format(SR.Indx_Offers_BuyNotesFor, 1.3m))), _app.Text);
                Assert.False(RunningApp.Shows("TelleTix.ViewModels.Indx.Register"), _app.Text);
            }
            finally
            {
                lock (store)
                    store.Indx.Traders[Alpha] = account;
                _app.OnUi(() => user.Indx.Balance.Load(Api.Core.ApiRequestMode.Refresh)).Wait();
            }
        }

        [Fact]
        public void An_order_is_cancelled_from_its_row_in_my_offers()
        {
            var api = new IndxApi(AlphaElsewhere());
            var id = new CreateOfferRequest(1, new TalvoTorWebModelsIndxCreateOfferModel { Count = 1, Price = 2.5m }).Execute(api).Result;
            _app.Tap(SR.MainMenu_Indx_Details);
            _app.Tap("settings_mainmenu");
            _app.Tap(SR.Indx_Balance_MyOffers);
            // The order was placed on another device: the list loaded at sign-in is refreshed.
            _app.Until(() => RunningApp.Visible().BindingContext is ViewModels.Indx.MyOffers { DataLoaded: true });
            _app.Tap(SR.List_Refresh);
            // Held and its action picked at once: the refresh may still replace the rows under a hold.
            Assert.True(_app.Until(() => Screen.Read().Hold($"{SR.Indx_CreateOffer_Price}: 2.5") && Screen.Read().Tap(SR.Indx_MyOffers_Delete)), _app.Text);
            _app.Tap(SR.Yes);

            Assert.True(_app.Until(() => !Screen.Read().ToString().Contains($"{SR.Indx_CreateOffer_Price}: 2.5")), _app.Text);
            Assert.DoesNotContain(new GetMyOffersRequest().Execute(api).Result, x => x.OfferId == id);
        }

        [Fact]
        public void The_trading_account_s_transactions_and_an_instrument_s_trades_list_the_trades_made()
        {
            _app.Tap(SR.MainMenu_Indx_Details);
            _app.Tap("settings_mainmenu");
            _app.Tap(SR.Indx_Transactions_Title);
            Assert.True(Shows("Indx.Transactions", "Bought 10 notes of Demo Index | -10.00 WMZ"), _app.Text);
            _app.OnUi(() => _app.Host.Back());
            Assert.True(_app.Until(() => Screen.Read().Hold("Demo Index")), _app.Text);
            _app.Tap(SR.Indx_Balance_History);

            Assert.True(Shows("Indx.Trades", "Demo Index 10 wmz *0011"), _app.Text);
        }

        [Fact]
        public void A_loan_s_payments_are_scheduled_each_period_up_to_its_term()
        {
            Services(SR.MainMenu_Debt);
            _app.Tap(SR.MainMenu_WmDebt_Loans);
            _app.Tap(SR.WmDebt_CreditsRoot_BorrowTitle);
            _app.Tap("33.00 WMZ");
            _app.Tap(SR.WmDebt_LoanPayments_Title);

            Assert.True(_app.Until(() => Screen.Read().ToString().Split('\n').Count(l => l.Contains("4.71 WMZ")) == 6 && Screen.Read().ToString().Contains("4.74 WMZ")), _app.Text);
        }

        [Fact]
        public void A_credit_line_given_is_deleted_from_its_details()
        {
            Services(SR.MainMenu_Debt);
            _app.Tap(SR.WmDebt_CreditLinesRoot_Title);
            _app.Tap(SR.WmDebt_CreditLinesRoot_LendTitle);
            _app.Tap("delta");
            Assert.True(Shows("WmDebt.CreditLine", "5.00 WMZ"), _app.Text);
            _app.Tap(SR.WmDebt_CreditLine_Delete);
            _app.Tap(SR.Yes);

            Assert.True(Shows("WmDebt.CreditLine", "Closed"), _app.Text);
            Assert.Equal(0, _app.Server.Store.Debt.CreditLines.Single(l => l.Lender == Alpha && l.Borrower == "100000000004").Line.State);
        }

        [Fact]
        public void A_credit_line_offered_is_accepted_with_the_sms_code_and_lends_on_its_terms()
        {
            var before = Purse("Z100000000011");
            Services(SR.MainMenu_Debt);
            _app.Tap(SR.WmDebt_CreditLinesRoot_Title);
            _app.Tap(SR.WmDebt_CreditLinesRoot_BorrowTitle);
            _app.Tap("epsilon");
            _app.Tap(SR.WmDebt_CreditLine_AcceptTrustLimit);
            _app.Tap(SR.Yes);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.CreditLines.ConfirmAccept") && Screen.Read().Type(1, SmsCode())), _app.Text);
            _app.Submit();
            _app.Tap(SR.WmDebt_CreditLine_GetALoan);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.Credit.Create") && Screen.Read().Type(1, "4")), _app.Text);
            _app.Submit();
            _app.Tap(SR.Alert_Confirm_Ok);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.Credit.Confirm") && Screen.Read().Type(1, SmsCode())), _app.Text);
            _app.Submit();

            Assert.True(Shows("WmDebt.Credits", "epsilon"), _app.Text);
            Assert.Equal(before + 4, Purse("Z100000000011"));
        }

        [Fact]
        public void A_loan_request_accepted_with_the_sms_code_lends_its_amount_to_the_borrower()
        {
            var before = Purse("Z100000000011");
            Services(SR.MainMenu_Debt);
            _app.Tap(SR.MainMenu_WmDebt_Tenders);
            _app.Tap("8 WMZ - 0.5%");
            Assert.True(Shows("WmDebt.Tender.Details", "gamma"), _app.Text);
            _app.Submit();
            Assert.True(Shows("WmDebt.Tender.Accept", "8.4 WMZ"), _app.Text);
            _app.Tap(SR.WmDebt_Tender_Accept);
            _app.Tap(SR.Alert_Confirm_Ok);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.Tender.AcceptConfirm") && Screen.Read().Type(1, SmsCode())), _app.Text);
            _app.Submit();

            Assert.True(Shows("WmDebt.Credits", "gamma"), _app.Text);
            Assert.Equal(before - 8, Purse("Z100000000011"));
            Assert.Contains(_app.Server.Store.Debt.Loans, l => l.Lender == Alpha && l.Borrower == "100000000003" && l.Credit.AmountToReturn == 8.4m);
            // Beta's offer to lend is no request for a loan: it is not accepted.
            Assert.ThrowsAny<Exception>(() => new TalvoTor.Api.Requests.WmDebt.Tender.InitiateAcceptLoanByTenderRequest(952, new TalvoTorWebModelsWmDebtAcceptTenderModel { Purse = "Z100000000011" })
                .Execute(new WmDebtTenderApi(AlphaElsewhere())).Result);
        }

        [Fact]
        public void The_escrow_contracts_list_a_contract_which_is_cancelled_from_its_details()
        {
            Services(SR.MainMenu_WmEscrow);
            Assert.True(Shows("WmEscrow.Root", "beta | 120.00"), _app.Text);
            _app.Tap("beta");
            Assert.True(Shows("WmEscrow.Contract", "Website translation"), _app.Text);
            _app.Tap(SR.WmEscrow_Contracts_Cancel);
            _app.Tap(SR.Yes);

            Assert.True(_app.Until(() => _app.Server.Store.Debt.Contracts.Single().Contract.State == TalvoTorWebModelsEscrowContract.StateEnum.NUMBER_2), _app.Text);
        }

        [Fact]
        public void The_buyer_cancels_a_deal_waiting_for_the_seller_from_its_details()
        {
            Services(SR.MainMenu_WmEscrow);
            _app.Tap(SR.WmEscrow_Deals_Title);
            _app.Tap("beta");
            Assert.True(Shows("WmEscrow.Deal", "Logo design"), _app.Text);
            _app.Tap(SR.WmEscrow_Deals_Cancel);
            _app.Tap(SR.Yes);

            Assert.True(Shows("WmEscrow.Deal", "Cancelled"), _app.Text);
        }

        [Fact]
        public void A_good_s_seller_page_shows_the_seller()
        {
            Open("quaritro://market", "Market.Index");
            _app.Type(1, "book");
            _app.Tap("Demo e-book");
            _app.Tap("Demo shop");

            Assert.True(Shows("Market.SellerDetails", $"{SR.Market_SellerDetails_Wmid} | 100000000009"), _app.Text);
            Assert.Contains($"{SR.Market_SellerDetails_Name} | Demo shop", _app.Text);
        }

        [Fact]
        public void The_cashback_campaigns_open_a_campaign_s_details()
        {
            Services(SR.MainMenu_Bonus);
            _app.Tap("Demo books");

            Assert.True(Shows("WmBonus.CampaignDetails", $"{SR.WmBonus_Campaign_Cashback} | 3.5%"), _app.Text);
        }
    }
}
