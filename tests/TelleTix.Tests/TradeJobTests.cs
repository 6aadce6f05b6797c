using System.Linq;
using IO.Swagger.Api;
using IO.Swagger.Client;
using IO.Swagger.Model;
using TalvoTor.Api.Requests.Market;
using TalvoTor.Api.Requests.Megaseller;
using TalvoTor.Api.Requests.Indx;
using Resx;
using Api.Core.Requests;
using TalvoTor.Api.Requests.Login;
using TalvoTor.Api.Requests.WmDebt.Tender;
using TalvoTor.Api.Core.WmDebt;
using TelleTix.DeviceStandIn;
using Xunit;

namespace TelleTix.Tests
{
    /// <summary>
    /// The trade jobs (pay for services, market and coupons, credit and escrow, exchange and
    /// trading) driven through the running app as a user reaches them, against the server stand-in.
    /// </summary>
    [Collection("Resolver")]
    public class TradeJobTests
    {
        private readonly RunningApp _app = RunningApp.Instance;

        public TradeJobTests()
        {
            _app.GoHome();
        }

        /// <summary>The server configuration of alpha signed in on another device.</summary>
        private Configuration Alpha()
        {
            var token = new LoginPasswordRequest("100000000001", "alpha-pass-1").Execute(new LoginApi(_app.Server.Config())).Result.Token;
            return _app.Server.Config(token);
        }

        /// <summary>
        /// Opens a link from outside the app and waits for its screen; back in the app, the PIN is
        /// entered when the lock asks for it.
        /// </summary>
        private void Open(string link, string viewModel)
        {
            _app.OnUi(() => { _app.Host.Open(link); return 0; });
            _app.AfterPinUntil(() => RunningApp.Shows(viewModel));
        }

        /// <summary>What alpha's purse holds on the server now.</summary>
        private decimal Balance(string purse) =>
            new GetPursesRequest().Execute(new PursesApi(Alpha())).Result.Single(p => p.PurseName == purse).Amount;

        [Fact]
        public void Paying_a_provider_of_a_category_takes_the_money_from_the_purse()
        {
            var before = Balance("Z100000000011");

            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_PayForServices);
            _app.Tap("Mobile");
            _app.Tap("Demo Mobile");
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Telepay.Pay") && Screen.Read().Type(2, "12.5")));
            _app.Type(1, "79001234567");
            _app.Submit();
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Telepay.Confirm")), _app.Text);
            _app.Submit();

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Telepay.Payment") && Screen.Read().ToString().Contains(SR.Telepay_Payment_State_Complete)
                && Screen.Read().ToString().Contains("Amount | 12.50 WMZ")), _app.Text);
            Assert.Equal(before - 12.5m, Balance("Z100000000011"));
        }

        [Fact]
        public void A_phone_number_opens_the_payment_to_its_operator_with_the_number_filled_in()
        {
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_PayForServices);
            _app.Tap("settings_mainmenu"); // the round menu button
            _app.Tap(SR.Telepay_Operators_Phone);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Telepay.Phone") && Screen.Read().Type(1, "79011234567")));
            _app.Submit();

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Telepay.Pay") && Screen.Read().ToString().Contains("Other Mobile")), _app.Text);
            Assert.Contains(": 79011234567", _app.Text);
        }

        [Fact]
        public void Buying_a_good_found_in_the_market_pays_the_seller_and_delivers_it()
        {
            var before = Balance("Z100000000011");

            Open("quaritro://market", "TelleTix.ViewModels.Market.Index");
            _app.Type(1, "book");
            _app.Tap("Demo e-book");
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Market.GoodDetails") && Screen.Read().ToString().Contains("4 WMZ")), _app.Text);
            _app.Submit();
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Market.Payment")));
            _app.Submit();
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Market.Confirm")), _app.Text);
            _app.Submit();

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Market.PurchaseDetails") && Screen.Read().ToString().Contains("EBOOK-701")), _app.Text);
            Assert.Equal(before - 4m, Balance("Z100000000011"));
        }

        [Fact]
        public void The_purchase_history_lists_a_purchase_and_opens_its_content()
        {
            var market = new MarketApi(Alpha());
            var started = new InitPurchaseRequest(701, new TalvoTorWebModelsMarketPurchaseModel { FromPurse = "R100000000012" }).Execute(market).Result;
            var bought = new CompletePurchaseRequest(started.OperationId).Execute(market).Result;

            Open("quaritro://market", "TelleTix.ViewModels.Market.Index");
            _app.Tap("settings_mainmenu"); // the round menu button
            _app.Tap(SR.Market_History_Title);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Market.History") && Screen.Read().ToString().Contains("360.00 WMR")), _app.Text);
            _app.Tap("360.00 WMR");

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Market.PurchaseDetails") && Screen.Read().ToString().Contains("EBOOK-701")), _app.Text);
            Assert.Contains($"ID | {bought.HistoryItemId}", _app.Text);
        }

        [Fact]
        public void A_coupon_of_a_running_campaign_is_reserved_with_its_own_code()
        {
            Open("quaritro://coupons", "TelleTix.ViewModels.Megaseller.Index");
            _app.Type(1, "qqq");
            Assert.True(_app.Until(() => Screen.Read().ToString().Contains(SR.List_EmptyMessage)), _app.Text);
            _app.Type(1, "half");
            _app.Tap("Pizza at half price");
            _app.Tap(SR.Megaseller_Action_GetCoupon);

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Megaseller.Coupon") && Screen.Read().ToString().Contains("PIZZA-")), _app.Text);
            Assert.Contains(SR.QrCode_Title, _app.Text);
            var code = _app.Text.Split('\n').Single(l => l.Contains("PIZZA-")).Split('|').Last().Trim();
            var mine = new GetCouponsRequest().Execute(new MegasellerApi(Alpha())).Result;
            Assert.Contains(mine, x => x.Promocode == code && x.CampaignId == 801);
        }

        [Fact]
        public void My_coupons_list_a_coupon_reserved_on_another_device()
        {
            var api = new MegasellerApi(Alpha());
            _ = new CouponReserveRequest(801).Execute(api).Result;
            var count = new GetCouponsRequest().Execute(api).Result.Count;

            Open("quaritro://mycoupons", "TelleTix.ViewModels.Megaseller.Coupons");
            _app.Until(() => ((TelleTix.ViewModels.DataViewModelBase)RunningApp.Visible().BindingContext).DataInitiated);

            // Refreshed until it shows them (a refresh tapped while one runs is passed by).
            Assert.True(_app.Until(() => Screen.Read().ToString().Split('\n').Count(l => l.Contains("Pizza at half price")) == count
                || Screen.Read().Tap(SR.List_Refresh) && false), _app.Text);
            _app.Type(1, "qqq");
            Assert.True(_app.Until(() => Screen.Read().ToString().Contains(SR.List_EmptyMessage)), _app.Text);
        }

        [Fact]
        public void The_loans_taken_list_a_loan_with_what_is_left_to_pay()
        {
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_Services);
            _app.Tap(SR.MainMenu_Debt);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.TileMethodsActions")));
            _app.Tap(SR.MainMenu_WmDebt_Loans);
            _app.Tap(SR.WmDebt_CreditsRoot_BorrowTitle);

            Assert.True(_app.Until(() => Screen.Read().ToString().Contains("beta | ") && Screen.Read().ToString().Contains("33.00 WMZ")), _app.Text);
        }

        [Fact]
        public void A_loan_request_link_opens_the_request_to_accept()
        {
            Open("quaritro://debt_tender/951", "TelleTix.ViewModels.WmDebt.Tender.Details");

            Assert.True(_app.Until(() => Screen.Read().ToString().Contains("gamma") && Screen.Read().ToString().Contains("50 WMZ")), _app.Text);
            _app.Submit();
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.Tender.Accept")), _app.Text);
        }

        [Fact]
        public void The_escrow_deals_list_a_deal_with_its_other_side()
        {
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_Services);
            _app.Tap(SR.MainMenu_WmEscrow);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmEscrow.Root")));
            _app.Tap(SR.WmEscrow_Deals_Title);

            Assert.True(_app.Until(() => Screen.Read().ToString().Contains("beta | 80.00")), _app.Text);
        }

        [Fact]
        public void My_counter_bids_list_a_bid_with_its_amounts_and_rate()
        {
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_Services);
            _app.Tap(SR.MainMenu_Exchanger);
            _app.Tap(SR.TelsaNex_MyOffers_Title);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.TelsaNex.MyQueries")));
            _app.Tap("settings_mainmenu"); // the round menu button
            _app.Tap(SR.TelsaNex_MyOffers_MyCounterQueries);

            Assert.True(_app.Until(() => Screen.Read().ToString().Contains("10.00 WMZ → 900.00 WMR | Rate 90 · Not paid")), _app.Text);
        }

        [Fact]
        public void An_offer_s_history_lists_the_counter_bids_made_to_it()
        {
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_Services);
            _app.Tap(SR.MainMenu_Exchanger);
            _app.Tap(SR.TelsaNex_MyOffers_Title);
            _app.Tap("11.12.2026");
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.TelsaNex.MyQueryViewModel") && Screen.Read().ToString().Contains("ID | 62")), _app.Text);
            _app.Tap(SR.TelsaNex_MyOffer_History);

            Assert.True(_app.Until(() => Screen.Read().ToString().Contains("5.00 WMZ → 460.00 WMR | Rate 92 · Not paid")), _app.Text);
        }

        [Fact]
        public void Getting_a_loan_without_a_formal_passport_shows_what_the_lenders_require()
        {
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_Services);
            _app.Tap(SR.MainMenu_Debt);
            _app.Tap(SR.MainMenu_WmDebt_GetALoan);

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.Requirements") && Screen.Read().ToString().Contains("A formal passport is required")), _app.Text);
        }
            [Fact]
        public void An_order_placed_from_the_order_book_is_among_my_offers_on_the_server()
        {
            _app.Tap(SR.MainMenu_Indx_Details);
            _app.Tap("Demo Index");
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Indx.Offers") && Screen.Read().ToString().Contains("1.25")), _app.Text);
            _app.Tap("1.25");
            _app.Tap(string.Format(SR.Indx_Offers_BuyXNotesFor, 1.25m, 15));
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Indx.CreateOffer") && Screen.Read().ToString().Contains("18.75 WMZ")), _app.Text);
            _app.Submit();
            _app.Tap(SR.Yes);

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Indx.Offers")), _app.Text);
            var mine = new GetMyOffersRequest().Execute(new IndxApi(Alpha())).Result;
            Assert.Contains(mine, x => x.IsBuy && x.Notes == 15 && x.Price == 1.25m && x.ToolName == "Demo Index");
        }

        [Fact]
        public void My_offers_of_the_trading_account_list_an_order_with_its_notes_and_price()
        {
            _app.Tap(SR.MainMenu_Indx_Details);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Indx.Balance")), _app.Text);
            _app.Tap("settings_mainmenu"); // the round menu button
            _app.Tap(SR.Indx_Balance_MyOffers);

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Indx.MyOffers") && Screen.Read().ToString().Contains($"{SR.Indx_CreateOffer_Count}: 4, {SR.Indx_CreateOffer_Price}: 1.3")), _app.Text);
        }
            [Fact]
        public void The_trust_limit_a_correspondent_opened_shows_in_the_credit_line_s_details_with_its_loans()
        {
            // A loan alpha lent to beta is of the other direction: not among the loans of beta's line to alpha.
            var lent = new TelleTix.ServerStandIn.Store.Loan { Lender = "100000000001", Borrower = "100000000002", Credit = new TalvoTorWebModelsWmDebtCredit
            {
                Id = 899, Amount = 12.12m, AmountToReturn = 12.12m, AmountRestToReturn = 12.12m, Currency = "WMZ", CreateDate = System.DateTime.UtcNow, ReturnDate = System.DateTime.UtcNow.AddDays(9), State = 1,
            } };
            _app.Server.Store.Debt.Loans.Add(lent);
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_Correspondents);
            _app.Tap("beta");
            _app.Tap(SR.Correspondent_Details_TrustLimits);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.CorrDebtLines") && Screen.Read().ToString().Contains("150.00 WMZ")), _app.Text);
            _app.Tap(SR.WmDebt_CorrDebtLines_Details);

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.CreditLine") && Screen.Read().ToString().Contains($"{SR.WmDebt_CreditLine_AmountMax} | 150.00 WMZ")), _app.Text);
            _app.Tap(SR.WmDebt_CreditLineLoans_Title);

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.CreditLineLoans") && Screen.Read().ToString().Contains("33.00 WMZ")), _app.Text);
            Assert.DoesNotContain("12.12 WMZ", _app.Text);
            _app.Server.Store.Debt.Loans.Remove(lent);
        }

        /// <summary>The code the server sent alpha's phone last, to confirm a credit operation.</summary>
        private string SmsCode() => _app.Server.Store.DebtOperations.LastOrDefault(o => o.Wmid == "100000000001")?.Code;

        [Fact]
        public void A_credit_line_opened_to_a_correspondent_with_the_sms_code_is_among_those_given()
        {
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_Correspondents);
            _app.Tap("gamma");
            _app.Tap(SR.Correspondent_Details_TrustLimits);
            _app.Tap(SR.WmDebt_CorrDebtLines_OpenCreditLine);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.CreditLines.Create") && Screen.Read().Tap("Z100000000011")), _app.Text);
            _app.Type(2, "25");
            _app.Type(3, "0.05");
            _app.Tap("Every 30 days");
            _app.Submit();
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.CreditLines.Confirm") && Screen.Read().Type(1, SmsCode())), _app.Text);
            _app.Submit();

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.CreditLines.List") && Screen.Read().ToString().Contains("25.00 WMZ Open")), _app.Text);
            Assert.Contains("gamma", _app.Text);
        }

        [Fact]
        public void A_loan_asked_for_on_its_agreement_with_the_sms_code_is_among_my_requests()
        {
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_Services);
            _app.Tap(SR.MainMenu_Debt);
            _app.Tap(SR.MainMenu_WmDebt_AskForALoan);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.Tender.Create") && Screen.Read().Tap("Z100000000011")), _app.Text);
            _app.Type(1, "100000000002");
            _app.Type(2, "30");
            _app.Type(3, "0.05");
            _app.Tap(SR.WmDebt_Tender_Index_EndOfPeriod);
            _app.Submit();
            // The agreement asked for is the one of a new request, not of a prolongation.
            Assert.True(_app.Until(() => _app.Text.Contains("The borrower returns the loan")), _app.Text);
            _app.Tap(SR.Alert_Confirm_Ok);
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.Tender.Confirm") && Screen.Read().Type(1, SmsCode())), _app.Text);
            _app.Submit();

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.Tenders") && Screen.Read().ToString().Contains("30 WMZ - 0.05%")), _app.Text);

            // Asked of beta, the request is among beta's loan requests only: gamma neither sees nor accepts it. Beta's own
            // requests hold no offer of his to lend (952).
            var asked = _app.Server.Store.Debt.Tenders.Last(t => t.Wmid == "100000000001").Id;
            WmDebtTenderApi As(string wmid, string password) =>
                new WmDebtTenderApi(_app.Server.Config(new LoginPasswordRequest(wmid, password).Execute(new LoginApi(_app.Server.Config())).Result.Token));
            var beta = As("100000000002", "beta-pass-2");
            Assert.Contains(new GetTendersRequest(CreditOperationTypes.To).Execute(beta).Result.Items, t => t.Id == asked);
            Assert.DoesNotContain(new GetTendersRequest(CreditOperationTypes.TenderCreate).Execute(beta).Result.Items, t => t.Id == 952);
            var gamma = As("100000000003", "gamma-pass-3");
            Assert.DoesNotContain(new GetTendersRequest(CreditOperationTypes.To).Execute(gamma).Result.Items, t => t.Id == asked);
            Assert.ThrowsAny<System.Exception>(() => new InitiateAcceptLoanByTenderRequest(asked, new TalvoTorWebModelsWmDebtAcceptTenderModel { Purse = "Z100000000031" }).Execute(gamma).Result);
        }

        [Fact]
        public void A_loan_taken_on_an_offer_with_the_sms_code_pays_the_purse_and_is_among_those_borrowed_until_its_payout_is_sent_back()
        {
            // The back office has given alpha a formal passport, which the lenders require.
            var passport = _app.Server.Store.FindUser("100000000001").Passport;
            passport.Passport = TalvoTorWebModelsPassportPassportModel.PassportEnum.NUMBER_110;
            try
            {
                var before = Balance("Z100000000011");
                _app.Tap(SR.BottomMenu_More);
                _app.Tap(SR.MainMenu_Services);
                _app.Tap(SR.MainMenu_Debt);
                _app.Tap(SR.MainMenu_WmDebt_GetALoan);
                // Beta's 20 WMZ is the only offer (gamma's requests for a loan are none): the app opens it straight away.
                Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.AutomateLoan.Index") && Screen.Read().Tap("Z100000000011")), _app.Text);
                _app.Submit();
                _app.Tap(SR.Alert_Confirm_Ok);
                Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.AutomateLoan.Confirm") && Screen.Read().Type(1, SmsCode())), _app.Text);
                _app.Submit();

                Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.Credits") && Screen.Read().ToString().Contains("20.60")), _app.Text);
                Assert.Equal(before + 20, Balance("Z100000000011"));

                // Its payout sent back (Reject) ends it: nothing is left to pay off (no payment due), and the payout no longer repays it.
                var loan = _app.Server.Store.Debt.Loans.Last(l => l.Borrower == "100000000001").Credit;
                Open($"quaritro://op/{loan.WmTranId + 1}", "TelleTix.ViewModels.Transactions.Details.Index");
                _app.Tap(SR.Transaction_Details_RejectBtn);
                _app.Tap(SR.Yes);
                Assert.True(_app.Until(() => !_app.Text.Contains(SR.Transaction_Details_RejectBtn)), _app.Text);
                _app.Tap(SR.Transaction_Details_ShowPaymentByCreditsBtn);
                Assert.True(_app.Until(() => _app.Text.Contains(SR.Credit_Return_AlreadyReturnedOrNotCredit)), _app.Text);
                Assert.Empty(new TalvoTor.Api.Requests.WmDebt.Credits.GetCreditPaymentsRequest(loan.Id).Execute(new WmDebtCreditsApi(Alpha())).Result);
                _app.GoHome();
                _app.Tap(SR.BottomMenu_More);
                _app.Tap(SR.MainMenu_Services);
                _app.Tap(SR.MainMenu_Debt);
                _app.Tap(SR.MainMenu_WmDebt_Loans);
                _app.Tap(SR.WmDebt_CreditsRoot_BorrowTitle);
                // The list shows the one cached before: refreshed, the loan is no longer among those running.
                Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.CreditsRoot") && _app.Text.Contains("33.00 WMZ") && !_app.Text.Contains("20.60")
                    || Screen.Read().Tap(SR.List_Refresh) && false), _app.Text);
            }
            finally
            {
                passport.Passport = TalvoTorWebModelsPassportPassportModel.PassportEnum.NUMBER_100;
            }
        }

        [Fact]
        public void The_credit_lines_taken_list_the_trust_limit_a_correspondent_opened()
        {
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_Services);
            _app.Tap(SR.MainMenu_Debt);
            _app.Tap(SR.WmDebt_CreditLinesRoot_Title);
            _app.Tap(SR.WmDebt_CreditLinesRoot_BorrowTitle);

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.CreditLines.CreditLinesRoot") && Screen.Read().ToString().Contains("150.00 WMZ Open")), _app.Text);
            Assert.Contains("beta", _app.Text);
        }

        [Fact]
        public void The_loan_requests_list_a_correspondent_s_request_and_open_it()
        {
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_Services);
            _app.Tap(SR.MainMenu_Debt);
            _app.Tap(SR.MainMenu_WmDebt_Tenders);
            // Only requests for a loan: beta's offer to lend (20 WMZ) is not among them.
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.Tenders") && _app.Text.Contains("50 WMZ - 5%")), _app.Text);
            Assert.DoesNotContain("20 WMZ - 0.1%", _app.Text);
            _app.Tap("50 WMZ - 5%");

            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmDebt.Tender.Details") && Screen.Read().ToString().Contains("gamma")), _app.Text);
        }
    }
}
