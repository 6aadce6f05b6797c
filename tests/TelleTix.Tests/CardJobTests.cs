using System.Linq;
using System.Net.Http;
using IO.Swagger.Api;
using IO.Swagger.Client;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Requests.Login;
using TalvoTor.Api.Requests.Telepay;
using TelleTix.DeviceStandIn;
using Xunit;

namespace TelleTix.Tests
{
    /// <summary>
    /// The card jobs (a point-of-sale order, returning a loan's payout, fast payments) and the
    /// pay-for-services bills, templates, history and scanned bank details, driven through the
    /// running app as alpha; their effects read back on the server stand-in.
    /// </summary>
    [Collection("Resolver")]
    public class CardJobTests
    {
        private readonly RunningApp _app = RunningApp.Instance;

        public CardJobTests()
        {
            _app.GoHome();
        }

        private Configuration Alpha() => _app.Server.Config(new LoginPasswordRequest("100000000001", "alpha-pass-1").Execute(new LoginApi(_app.Server.Config())).Result.Token);

        private decimal Balance(string purse) => new Api.Core.Requests.GetPursesRequest().Execute(new PursesApi(Alpha())).Result.Single(p => p.PurseName == purse).Amount;

        /// <summary>Waits for the screen of this view model showing this text; fails showing the screen.</summary>
        private void Shows(string viewModel, string text = "") =>
            Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels." + viewModel) && _app.Text.Contains(text)), _app.Text);

        /// <summary>Opens a link from outside the app, handed over on the UI loop as the device does (the app builds its page there); back in it, the PIN is entered when the lock asks for it.</summary>
        private void Open(string link, string viewModel, string text = "")
        {
            _app.OnUi(() => { _app.Host.Open(link); return 0; });
            _app.AfterPinUntil(() => RunningApp.Shows("TelleTix.ViewModels." + viewModel) && _app.Text.Contains(text));
        }

        [Fact]
        public void A_terminal_s_link_waits_for_its_invoice_which_paid_moves_the_money()
        {
            var before = Balance("Z100000000011");

            Open("quaritro://pos?a=15&s=12.50&p=POS7&o=9001", "PayInvoice.Index", "order 9001");
            _app.Submit();
            Shows("PayInvoice.Confirm");
            _app.Submit();

            Shows("Transactions.Details.Index");
            Assert.Equal(before - 12.5m, Balance("Z100000000011"));
        }

        [Fact]
        public void A_loan_s_payout_is_repaid_in_part_from_its_details()
        {
            Open("quaritro://op/41", "Transactions.Details.Index", SR.Transaction_stateInCreditNotReturned);
            _app.Tap(SR.Transaction_Details_ShowPaymentByCreditsBtn);
            Shows("Credit.Index", "20.00");
            _app.Type(1, "5");
            _app.Submit();
            Shows("Credit.Confirm", "5.00 WMZ");
            _app.Submit();

            Shows("Transactions.Details.Index");
            var payout = new TalvoTor.Api.Requests.Transactions.GetTransactionRequest(41).Execute(new TransactionsApi(Alpha())).Result;
            Assert.Equal(5m, payout.ReturnedAmount);
            Assert.True(payout.IsCreditReturnable);
            Assert.False(payout.IsRejectable);

            // The lender (gamma) cannot send the repayment back: it offers no Reject, and returning it is refused.
            var gamma = new TransactionsApi(_app.Server.Config(new LoginPasswordRequest("100000000003", "gamma-pass-3").Execute(new LoginApi(_app.Server.Config())).Result.Token));
            var repayment = _app.Server.Store.CreditReturns.Last(r => r.Value == 40).Key + 1;
            Assert.False(new TalvoTor.Api.Requests.Transactions.GetTransactionRequest(repayment).Execute(gamma).Result.IsRejectable);
            Assert.ThrowsAny<System.Exception>(() => new Api.Core.Requests.ReturnTransactionRequest(repayment).Execute(gamma).Wait());
        }

        [Fact]
        public void A_fast_payment_qr_code_paid_by_a_bank_tops_up_the_wmp_purse()
        {
            _app.Tap("Z100000000011");
            _app.Tap(SR.Purse_Details_BtnTopup);
            _app.Tap("SBP");
            Shows("TopupFromSbp.Index", "P100000000014");
            _app.Type(1, "1500");
            _app.Submit();
            Shows("TopupFromSbp.QrCode", "1 500.00 WMP");

            var url = _app.OnUi(() => ((TelleTix.ViewModels.TopupFromSbp.QrCode)RunningApp.Visible().BindingContext).Url);
            new HttpClient().GetStringAsync(url).Wait();
            Assert.Contains(new TalvoTor.Api.Requests.Purses.GetPseudoPursesRequest().Execute(new PursesApi(Alpha())).Result, p => p.PurseName == "P100000000014" && p.Amount >= 1500);
        }

        [Fact]
        public void The_default_bank_for_fast_payments_is_set_with_the_sms_code()
        {
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_Settings);
            _app.Tap(SR.Settings_SbpIndex_Title);
            Shows("Settings.Parts.SbpIndex", SR.Settings_SbpIndex_IsDefault);
            Assert.True(_app.Until(() => Screen.Read().Flip(SR.Settings_SbpIndex_IsDefault)), _app.Text);
            _app.Tap(SR.Yes);
            Assert.True(_app.Until(() => _app.Server.Store.SbpCodes.Values.Any(x => x.Wmid == "100000000001")));
            _app.Type(1, _app.Server.Store.SbpCodes.Values.Last(x => x.Wmid == "100000000001").Code);
            _app.Submit();

            Shows("Settings.Parts.SbpIndex");
            Assert.True(new TalvoTor.Api.Requests.Sbp.GetSettingsRequest().Execute(new SbpApi(Alpha())).Result.IsDefault);
        }

        [Fact]
        public void A_bill_issued_to_the_user_is_paid_from_my_bills_and_leaves_the_list()
        {
            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_PayForServices);
            _app.Tap(SR.Telepay_CustomerBills_Title);
            _app.Tap("Demo Net");
            Shows("Telepay.Pay", ": 123456");
            _app.Submit();
            Shows("Telepay.Confirm", "25.00 WMZ");
            _app.Submit();

            Shows("Telepay.Payment", SR.Telepay_Payment_State_Complete);
            Assert.Empty(new GetCustomerBillsRequest().Execute(new TelepayApi(Alpha())).Result);
        }

        /// <summary>A payment to Demo Mobile made on another device.</summary>
        private void Paid(string phone, string amount)
        {
            var api = new TelepayFrontendApi(Alpha());
            var start = new TelepayFrontendStartPaymentRequest(501, new TalvoTorWebModelsTelepayStartPaymentModel
            {
                Purse = "Z100000000011",
                Parameters = new() { new TalvoTorWebModelsTelepayPaymentParameterModel { Name = "account", Value = phone }, new TalvoTorWebModelsTelepayPaymentParameterModel { Name = "amount", Value = amount } },
            }).Execute(api).Result;
            var op = new TelepayPaymentInitiateRequest(new TalvoTorWebModelsTelepayInitiateFrontendPaymentModel(start.ContextId)).Execute(api).Result.OperationId;
            new TelepayPaymentCompleteRequest(op).Execute(api).Wait();
        }

        [Fact]
        public void The_payment_history_lists_a_payment_made_today()
        {
            Paid("79005550101", "3");

            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_PayForServices);
            _app.Tap(SR.Root_Messages_History);
            Shows("Telepay.History", "3.00 WMZ");
        }

        [Fact]
        public void The_payment_history_lists_a_payment_to_a_provider_no_longer_offered()
        {
            var gone = ("100000000001", new TalvoTorWebModelsTelepayPayment
            {
                Id = _app.Server.Store.NextId(), Contractor = 9999, Amount = 7.77m, Currency = "WMZ", Source = "Z100000000011", Stamp = System.DateTime.UtcNow, Completed = System.DateTime.UtcNow,
            });
            _app.Server.Store.TelepayPayments.Add(gone);
            try
            {
                _app.Tap(SR.BottomMenu_More);
                _app.Tap(SR.MainMenu_PayForServices);
                _app.Tap(SR.Root_Messages_History);
                Shows("Telepay.History", "7.77 WMZ");
            }
            finally { _app.Server.Store.TelepayPayments.Remove(gone); }
        }

        [Fact]
        public void A_template_made_from_a_payment_is_listed_and_opens_its_payment()
        {
            Paid("79005550202", "4");

            _app.Tap(SR.BottomMenu_More);
            _app.Tap(SR.MainMenu_PayForServices);
            // Opened with none yet, the templates' list says so.
            _app.Tap(SR.Telepay_Templates_Title);
            Shows("Telepay.Templates.Templates", SR.List_EmptyMessage);
            _app.OnUi(() => _app.Host.Back());
            _app.Tap(SR.Root_Messages_History);
            _app.Tap("4.00 WMZ");
            Shows("Telepay.Payment", "79005550202");
            _app.Tap(SR.Telepay_Payment_CreateTemplate);
            Shows("Telepay.Templates.CreateTemplate", ": 79005550202");
            _app.Type(1, "Mom phone");
            _app.Submit();

            Shows("Telepay.Templates.Templates", "Mom phone");
            _app.Tap("Mom phone");
            Shows("Telepay.Pay", ": 79005550202");
            Assert.Contains(new GetTelepayTemplatesRequest().Execute(new TelepayApi(Alpha())).Result, t => t.Name == "Mom phone" && t.Contractor == 501);
        }

        [Fact]
        public void A_template_saved_without_an_account_is_listed()
        {
            // Saved on another device with no account set.
            new CreateTemplateRequest(501, new TalvoTorWebModelsTelepayCreateTemplateModel { Name = "Any phone" }).Execute(new TelepayApi(Alpha())).Wait();
            try
            {
                _app.Tap(SR.BottomMenu_More);
                _app.Tap(SR.MainMenu_PayForServices);
                _app.Tap(SR.Telepay_Templates_Title);
                // Refreshed until the list holds it (a refresh while the cached list loads is skipped).
                Assert.True(_app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Telepay.Templates.Templates")
                    && (_app.Text.Contains("Any phone") || Screen.Read().Tap(SR.List_Refresh) && false)), _app.Text);
            }
            finally { _app.Server.Store.Templates.RemoveAll(x => x.Template.Name == "Any phone"); }
            // Deleted on the server, refreshed it leaves the list.
            Assert.True(_app.Until(() => !_app.Text.Contains("Any phone") || Screen.Read().Tap(SR.List_Refresh) && false), _app.Text);
        }

        [Fact]
        public void A_scanned_bill_with_bank_details_pays_through_the_bank_transfer_provider()
        {
            var before = Balance("R100000000012");

            Open("quaritro://scan", "QrCode.ScanViewModel");
            Assert.True(_app.Until(() => Screen.Read().Scan("ST00012|Name=Water utility|PersonalAcc=40702810000000000001|BIC=044525225|Sum=123450|Purpose=Water for May")), _app.Text);
            Shows("Telepay.Pay", ": 40702810000000000001");
            Assert.Contains(": 044525225", _app.Text);
            _app.Submit();
            Shows("Telepay.Confirm", "1234.50 WMR");
            _app.Submit();

            Shows("Telepay.Payment", SR.Telepay_Payment_State_Complete);
            Assert.Equal(before - 1234.5m, Balance("R100000000012"));
        }
    }
}
