using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core.Requests;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Requests.Donate;
using TalvoTor.Api.Requests.Purses;
using Xunit;
using Outgoing = TalvoTor.Api.Requests.OutgoingInvoices;

namespace TelleTix.Tests
{
    /// <summary>
    /// The jobs of purses' menus, pseudo purses, protected transfers, filtered lists, payment and
    /// donation links, refused invoices and confirmation by SMS or captcha, driven on the running app (signed
    /// in as alpha) from the purses home; beta's side and the effects go through the app's request
    /// classes, the codes sent by SMS through the server's state.
    /// </summary>
    [Collection("Resolver")]
    public class PurseJobTests
    {
        private const string Alpha = "100000000001";
        private readonly RunningApp app = RunningApp.Instance;

        private async Task<IO.Swagger.Client.Configuration> Api(string who) =>
            app.Server.Config(await ServerJobTests.SignIn(app.Server, who, who + (who == "alpha" ? "-pass-1" : "-pass-2")));

        private void Shows(string viewModel, string text = "") =>
            Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels." + viewModel) && app.Text.Contains(text)), app.Text);

        private async Task<decimal> Balance(string purse) =>
            (await new GetPursesRequest().Execute(new PursesApi(await Api("alpha")))).Single(p => p.PurseName == purse).Amount;

        /// <summary>beta sends alpha's purse money, protected as given.</summary>
        private async Task Send(string from, string to, decimal amount, string notes, int protection = 0, string code = null)
        {
            var api = new WmTransactionApi(await Api("beta"));
            var op = await new WmTransactionInitiateRequest(new TalvoTorWebModelsWmTransactionInitiateTransactionModel(
                FromPurse: from, ToPurse: to, Amount: amount, Notes: notes, ProtectionPeriod: protection == 0 ? 0 : 3, ProtectionCode: code,
                ProtectionType: (TalvoTorWebModelsWmTransactionInitiateTransactionModel.ProtectionTypeEnum)protection)).Execute(api);
            await new WmTransactionCompleteRequest(op.OperationId).Execute(api);
        }

        /// <summary>Opens a purse's history from the home and waits for a row showing text (the list refreshed until then).</summary>
        private void History(string purse, string text)
        {
            app.GoHome();
            app.Tap(purse);
            Assert.True(app.Until(() => app.Text.Contains(text) || app.Text.Contains("•") && DeviceStandIn.Screen.Read().Tap(SR.List_Refresh) && false), app.Text);
        }

        [Fact]
        public async Task A_purse_exchanges_into_another_own_purse_through_its_send_menu()
        {
            void Open()
            {
                app.GoHome();
                app.Tap("Z100000000011");
                app.Tap(SR.Purse_Details_BtnSend);
                app.Tap("Exchange into my other purse");
                Shows("Exchange.Index", "Z100000000011");
            }
            void Confirm(string amount)
            {
                app.Submit();
                Shows("Exchange.Confirm", amount);
                app.Submit();
                Assert.True(app.Until(() => !RunningApp.Shows("TelleTix.ViewModels.Exchange.Confirm")), app.Text);
            }

            var before = await Balance("R100000000012");
            Open();
            app.Type(1, "2");
            // The fee previewed is the one charged, by the server's fee rules.
            Shows("Exchange.Index", "2.00 WMZ " + SR.Transaction_Create_IncComission + " 0.00");
            Confirm("180.00 WMR");
            Assert.Equal(before + 180, await Balance("R100000000012"));

            // In buy mode the amount is the other currency's: 900 WMR, a figure above the WMZ balance, cost 10 WMZ at 90.
            Open();
            app.Tap(SR.Exchange_Index_Mode_Buy);
            app.Type(1, "900");
            Confirm("10.00 WMZ");
            Assert.Equal(before + 1080, await Balance("R100000000012"));
        }

        [Fact]
        public void A_purses_top_up_menu_shows_its_crypto_top_up_address()
        {
            app.GoHome();
            app.Tap("Z100000000011");
            app.Tap(SR.Purse_Details_BtnTopup);
            app.Tap("By crypto");

            Assert.True(app.Until(() => app.Text.Contains(SR.Purse_Details_CopyTopupAddress)
                && app.Text.Contains(app.Server.Store.TopupAddresses.GetValueOrDefault("Z100000000011") ?? "?")), app.Text);
        }

        [Fact]
        public async Task A_pseudo_purse_is_opened_with_its_sms_code_and_topped_up_with_a_prepaid_code()
        {
            app.GoHome();
            app.Tap(SR.Purse_List_CreateNew);
            app.Tap("WMP");
            app.Type(1, "Points");
            app.Submit();
            Shows("Purses.Create.Confirm");
            string code;
            lock (app.Server.Store)
                code = app.Server.Store.PendingPseudoPurses[Alpha].Code;
            app.Type(1, code);
            app.Submit();
            // The opened purse's history shows over the purse list.
            Shows("Purses.Details.PpDetailsHistoryViewModel");
            var purse = (await new GetPseudoPursesRequest().Execute(new PursesApi(await Api("alpha")))).Single(p => p.Notes == "Points").PurseName;
            Shows("Purses.Details.PpDetailsHistoryViewModel", purse);
            app.Tap(SR.Purse_Details_BtnTopup);
            app.Tap("Redeem a prepaid code");
            Shows("EpiToWmp.Index", purse);
            app.Type(1, "40010002");
            app.Type(2, "5555555555");
            app.Submit();

            Shows("Purses.Index", "Points | 12.5");
            app.Tap(purse);
            // The history opened before the top-up is shown from its cache until refreshed.
            Assert.True(app.Until(() => app.Text.Contains("+12.50 Code 40010002")
                || RunningApp.Shows("TelleTix.ViewModels.Purses.Details.PpDetailsHistoryViewModel") && DeviceStandIn.Screen.Read().Tap(SR.List_Refresh) && false), app.Text);
        }

        [Fact]
        public async Task A_transfer_protected_by_code_is_completed_by_its_receiver_with_the_code()
        {
            await Send("R100000000022", "R100000000012", 6m, "Garden tools", 2, "tools-77");
            var before = await Balance("R100000000012");
            History("R100000000012", "Garden tools");
            app.Tap("Garden tools");
            Shows("Transactions.Details.Index", SR.Transaction_Details_Correspondent);
            Assert.DoesNotContain(SR.Transaction_Details_ShowInvoiceBtn, app.Text);
            app.Tap(SR.Transaction_Details_ConfirmBtn);
            Shows("Transactions.Details.Finish");
            app.Type(1, "tools-77");
            app.Submit();

            Shows("Transactions.Details.Index", "the protection code entered");
            Assert.Single(app.Text.Split('\n'), l => l.Contains(SR.Transaction_Details_MyPurse));
            Assert.Equal(before + 6, await Balance("R100000000012"));
        }

        [Fact]
        public async Task A_purses_transactions_list_holds_that_purses_operations_only()
        {
            await Send("R100000000022", "R100000000012", 1m, "For the R list");
            await Send("Z100000000021", "Z100000000011", 1m, "For the Z list");
            History("R100000000012", "For the R list");
            app.Tap("settings_mainmenu");
            app.Tap(SR.Purse_Details_History_Transactions);

            Shows("Transactions.ListViewModel", "For the R list");
            Assert.DoesNotContain("For the Z list", app.Text);
            // The period starts where the purse's history starts.
            var start = app.Server.Store.History(app.Server.Store.FindUser("100000000001")).Where(t => t.Purse == "R100000000012").Min(t => t.CreateDate).ToLocalTime().Date;
            Assert.True(app.Until(() => RunningApp.Visible().BindingContext is ViewModels.Transactions.ListViewModel { From: var from } && from == start), app.Text);
        }

        [Fact]
        public async Task A_payment_link_made_from_a_purses_top_up_menu_is_a_payment_request_for_that_purse()
        {
            app.GoHome();
            app.Tap("Z100000000011");
            app.Tap(SR.Purse_Details_BtnTopup);
            app.Tap("Payment link");
            app.Type(1, "4.20");
            app.Type(2, "Coffee beans");
            app.Submit();

            Shows("PaymentLink.Details", "quaritro://lmi?sid=");
            var sid = app.Text.Split("lmi?sid=")[1].Split(' ', '\n')[0];
            var request = await new TalvoTor.Api.Requests.WmMerchant.GetMerchantPaymentDetailsRequest { Sid = sid }.Execute(new WmMerchantApi(await Api("beta")));
            Assert.Equal(("Z100000000011", 4.20m), (request.Payment.Purse, request.Payment.Amount));
        }

        [Fact]
        public async Task A_donation_link_is_made_from_the_payments_menu_with_its_payment_methods()
        {
            app.GoHome();
            app.Tap(SR.Transactions_PaymentsIndex_Title);
            app.Tap("Donation link");
            app.Type(1, "Stream tips");
            app.Type(2, "Support my stream");
            app.Type(3, "alpha");
            app.Type(4, "A new microphone");
            app.Submit();
            Shows("Donate.PaymentMethods", "Z100000000011");
            app.Submit();

            Shows("Donate.Details", "https://donate.example/");
            Assert.Contains(await new GetLinksRequest().Execute(new WmDonateApi(await Api("alpha"))), l => l.DisplayName == "Stream tips");
        }

        [Fact]
        public async Task An_incoming_invoice_is_rejected_from_its_details()
        {
            var beta = new OutgoingInvoicesApi(await Api("beta"));
            var id = await new Outgoing.CreateInvoiceRequest(0, new TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel(
                Wmid: Alpha, Description: "Broken vase", Amount: 2m, Purse: "Z100000000021")).Execute(beta);
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Invoices);
            app.Until(() => app.Text.Contains("Broken vase") || app.Text.Contains("•") && DeviceStandIn.Screen.Read().Tap(SR.List_Refresh) && false);
            app.Tap("Broken vase");
            app.Tap(SR.IncomingInvoice_Details_Reject);
            app.Tap(SR.Yes);

            Assert.True(app.Until(() => app.Text.Contains("Rejected")), app.Text);
            Assert.Equal(TalvoTorWebModelsInvoice.StateEnum.NUMBER_2, (await new GetOutgoingInvoiceRequest(id).Execute(beta)).State);
        }

        [Fact]
        public void A_user_who_confirms_by_sms_or_by_captcha_completes_a_transfer_with_the_code_a_push_brings_or_shown()
        {
            var store = app.Server.Store;
            try
            {
                foreach (var (by, notes, part) in new[] { (8, "Stamps by SMS", SR.Confirmation_Title_SmsConfirmation), (4, "Stamps by captcha", SR.Confirmation_Captcha_InputNumberFromPicture) })
                {
                    lock (store)
                        store.ConfirmBy[Alpha] = by;
                    app.GoHome();
                    app.Tap("Z100000000011");
                    app.Tap(SR.Purse_Details_BtnSend);
                    app.Tap("Send to a purse");
                    app.Type(1, "Z100000000021");
                    app.Type(2, "1");
                    app.Type(3, notes);
                    app.Submit();
                    Shows("WmToPurse.Confirm", part);
                    string code;
                    lock (store)
                        code = store.ConfirmationCodes.Values.Last().Code;
                    if (by == 8)
                    {
                        // The SMS code comes in a system notification push (type 70), which the open SMS part reads and offers to confirm with.
                        new TelleTix.Push.FcmMessagingService().OnMessageReceived(new Firebase.Messaging.RemoteMessage(new Dictionary<string, string>
                            { ["user"] = Alpha, ["jsonData"] = $"{{\"type\":70,\"data\":{{\"id\":3,\"text\":\"Your code is {code}\",\"code\":\"{code}\"}}}}" }));
                        // The push's own code alert races the form's question for the popup stack, each clearing it
                        // first: a user closes the alert on top, then answers the question, or types the code if the
                        // alert took its place.
                        Assert.True(app.Until(() => app.Text.Contains("[ " + SR.Yes + " ]") || app.Text.Contains(SR.Notifications_List_CopyCode)), app.Text);
                        if (app.Text.Contains(SR.Notifications_List_CopyCode))
                            app.Tap(SR.Alert_Confirm_Close);
                    }

                    if (by == 8 && app.Until(() => app.Text.Contains("[ " + SR.Yes + " ]"), 5))
                        app.Tap(SR.Yes);
                    else
                    {
                        app.Type(1, code);
                        app.Submit();
                    }

                    Shows("Transactions.Details.Index", notes);
                }
            }
            finally
            {
                lock (store)
                    store.ConfirmBy.Remove(Alpha);
            }
        }
    }
}
