using System;
using System.Linq;
using System.Threading.Tasks;
using Api.Core.Requests;
using IO.Swagger.Api;
using IO.Swagger.Model;
using Resx;
using TalvoTor.Api.Requests.CryptoWithdraw;
using TalvoTor.Api.Requests.Transactions;
using Xunit;
using Outgoing = TalvoTor.Api.Requests.OutgoingInvoices;
using Incoming = TalvoTor.Api.Requests.IncomingInvoices;

namespace TelleTix.Tests
{
    /// <summary>
    /// The jobs of purses, transfers, cards and invoices, driven on the running app (signed in as
    /// alpha) from the purses home as a user reaches them; their effects read on the server
    /// stand-in as beta or alpha through the app's request classes.
    /// </summary>
    [Collection("Resolver")]
    public class MoneyJobTests
    {
        private readonly RunningApp app = RunningApp.Instance;

        private Task<string> Token(string who) => ServerJobTests.SignIn(app.Server, who, who + (who == "alpha" ? "-pass-1" : "-pass-2"));

        /// <summary>Waits for the screen of this view model (showing this text); fails showing the screen.</summary>
        private void Shows(string viewModel, string text = "") =>
            Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels." + viewModel) && app.Text.Contains(text)), app.Text);

        private async Task<decimal> Balance(string who, string purse) =>
            (await new GetPursesRequest().Execute(new PursesApi(app.Server.Config(await Token(who))))).Single(p => p.PurseName == purse).Amount;

        [Fact]
        public async Task A_purse_sends_money_to_another_purse_through_its_send_menu_and_the_confirmation()
        {
            var before = await Balance("beta", "R100000000022");
            app.GoHome();
            app.Tap("R100000000012");
            app.Tap(SR.Purse_Details_BtnSend);
            app.Tap("Send to a purse");
            app.Type(1, "R100000000022");
            app.Type(2, "7");
            app.Type(3, "for books");
            app.Submit();
            Shows("WmToPurse.Confirm", "for books");
            app.Submit();

            Shows("Transactions.Details.Index");
            Assert.Equal(before + 7, await Balance("beta", "R100000000022"));
        }

        [Fact]
        public void A_purse_row_opens_the_purses_history()
        {
            app.GoHome();
            app.Tap("Z100000000011");

            Shows("Purses.Details.DetailsHistoryViewModel", "-10.00 Lunch");
        }

        [Fact]
        public void More_transactions_lists_the_operations()
        {
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Transactions);

            Shows("Transactions.AllListViewModel", "-10.00 Lunch");
        }

        [Fact]
        public async Task A_new_purse_is_opened_from_the_purses_toolbar()
        {
            app.GoHome();
            app.Tap(SR.Purse_List_CreateNew);
            app.Tap("WME");
            app.Type(1, "Euro");
            app.Submit();

            Shows("Purses.Details.DetailsHistoryViewModel", "Euro");
            var purses = await new GetPursesRequest().Execute(new PursesApi(app.Server.Config(await Token("alpha"))));
            Assert.Contains(purses, p => p.Currency == "WME" && p.Notes == "Euro");
        }

        [Fact]
        public async Task An_invoice_is_issued_from_the_payments_menu_and_reaches_its_payer()
        {
            app.GoHome();
            app.Tap(SR.Transactions_PaymentsIndex_Title);
            app.Tap("Issue an invoice");
            app.Type(1, "100000000002");
            app.Type(2, "3");
            app.Tap("Z100000000011");
            app.Type(3, "Concert tickets");
            app.Type(4, "Main street 1");
            app.Type(5, "77");
            app.Type(6, "3");
            app.Submit();

            // The invoice keeps its order number and validity, for both sides.
            Shows("OutgoingInvoices.Details", $"{SR.OutgoingInvoice_Details_IdInStore} | 77");
            Shows("OutgoingInvoices.Details", $"{SR.OutgoingInvoice_Details_Valid} | 3 days");
            var incoming = await new Incoming.GetInvoicesBeforeRequest(DateTime.Now.AddMinutes(1), 20).Execute(new IncomingInvoicesApi(app.Server.Config(await Token("beta"))));
            Assert.Contains(incoming, i => i.Description == "Concert tickets" && i.Amount == 3m && i.IssuerPurse == "Z100000000011" && i.StoreOrderId == 77 && i.TimeLiveDays == "3 days");
        }

        [Fact]
        public async Task An_incoming_invoice_is_paid_from_the_invoices_list()
        {
            var beta = new OutgoingInvoicesApi(app.Server.Config(await Token("beta")));
            var id = await new Outgoing.CreateInvoiceRequest(0, new TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel(
                Wmid: "100000000001", Description: "Desk lamp", Amount: 4m, Purse: "Z100000000021", ProtectionPeriod: 7)).Execute(beta);
            var before = await Balance("beta", "Z100000000021");
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Invoices);
            // The list shown may be the one cached before the invoice came: once loaded, it is refreshed.
            app.Until(() => app.Text.Contains("Desk lamp") || app.Text.Contains("•") && DeviceStandIn.Screen.Read().Tap(SR.List_Refresh) && false);
            app.Tap("Desk lamp");
            Shows("IncomeInvoices.Details");
            app.Submit();
            Shows("PayInvoice.Index");
            app.Submit();
            // The invoice's protection period protects its payment: it waits for beta.
            Shows("PayInvoice.Confirm", $"{SR.Transaction_Create_Protection}:\nFor 7 days");
            app.Submit();

            // The payment's state is one the app has a text for.
            Shows("Transactions.Details.Index", "| " + SR.Transaction_stateOutProtectedWithTime.Split('{')[0]);
            Assert.Equal(TalvoTorWebModelsInvoice.StateEnum.NUMBER_1, (await new GetOutgoingInvoiceRequest(id).Execute(beta)).State);
            Assert.Equal(before, await Balance("beta", "Z100000000021"));
        }

        [Fact]
        public async Task The_invoices_outgoing_tab_lists_the_invoices_issued()
        {
            await new Outgoing.CreateInvoiceRequest(0, new TalvoTorWebModelsOutgoingInvoicesCreateInvoiceModel(
                Wmid: "100000000003", Description: "Garden chairs", Amount: 9m, Purse: "Z100000000011")).Execute(new OutgoingInvoicesApi(app.Server.Config(await Token("alpha"))));
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Invoices);
            app.Tap(SR.Root_Invoices_Outgoing);
            // The tab may show the list cached before the invoice was issued: it is refreshed then.
            var refresh = DateTime.MinValue;
            app.Until(() => app.Text.Contains("Garden chairs")
                || DateTime.UtcNow > refresh && DeviceStandIn.Screen.Read().Tap(SR.List_Refresh) && (refresh = DateTime.UtcNow.AddSeconds(5)) == DateTime.MinValue);

            Shows("Root.InvoicesRoot", "Garden chairs");
        }
    
        [Fact]
        public async Task A_purse_is_topped_up_from_an_attached_card_through_its_top_up_menu()
        {
            var before = await Balance("alpha", "Z100000000011");
            app.GoHome();
            app.Tap("Z100000000011");
            app.Tap(SR.Purse_Details_BtnTopup);
            app.Tap("From my card");
            app.Type(1, "5");
            app.Submit();

            Assert.True(app.Until(() => !RunningApp.Shows("TelleTix.ViewModels.CardDebit.Index")), app.Text);
            Assert.Equal(before + 5, await Balance("alpha", "Z100000000011"));
            var history = await new GetTransactionsBeforeRequest(DateTime.Now.AddMinutes(1), 50).Execute(new TransactionsApi(app.Server.Config(await Token("alpha"))));
            Assert.Contains(history, t => t.IsIncome && t.Amount == 5 && t.Purse == "Z100000000011" && t.CorrWmid == "100000000008");
        }

        [Fact]
        public async Task A_purse_sends_money_to_an_attached_card_by_paying_the_cards_invoice()
        {
            var before = await Balance("alpha", "Z100000000011");
            app.GoHome();
            app.Tap("Z100000000011");
            app.Tap(SR.Purse_Details_BtnSend);
            app.Tap("To my card");
            app.Type(1, "6");
            app.Submit();
            Shows("CardCredit.Confirm", "**** 0002");
            app.Submit();

            Shows("Transactions.Details.Index");
            Assert.Equal(before - 6, await Balance("alpha", "Z100000000011"));
        }
    
        [Fact]
        public async Task A_purse_sends_money_to_a_phone_through_its_send_menu_and_the_confirmation()
        {
            app.GoHome();
            app.Tap("Z100000000011");
            app.Tap(SR.Purse_Details_BtnSend);
            app.Tap("Send to a phone");
            // The purse's menu item gives the form its purse (not the richest, R100000000012) and no phone.
            Shows("WmToPhone.Index", "- Z100000000011) >");
            Shows("WmToPhone.Index", "[1] " + SR.WmToPhone_Create_To_Placeholder + ": \n");
            app.Type(1, "+79990000004");
            app.Type(2, "2");
            app.Submit();
            Shows("WmToPhone.Confirm", "Z100000000041");
            app.Submit();

            Shows("Transactions.Details.Index");
            var delta = await ServerJobTests.SignIn(app.Server, "+79990000004", "delta-pass-4");
            Assert.Equal(2m, (await new GetPursesRequest().Execute(new PursesApi(app.Server.Config(delta)))).Single().Amount);
        }
    
        [Fact]
        public async Task A_purse_sends_money_to_a_card_by_its_number_by_paying_the_cards_invoice()
        {
            var before = await Balance("alpha", "Z100000000011");
            app.GoHome();
            app.Tap("Z100000000011");
            app.Tap(SR.Purse_Details_BtnSend);
            app.Tap("To my card account");
            app.Tap("- Z100000000011");
            app.Type(1, "4111111111111111");
            app.Type(2, "8");
            app.Submit();
            Shows("CardCredit.WmsConfirm", "1111");
            app.Submit();

            Shows("Transactions.Details.Index");
            Assert.Equal(before - 8, await Balance("alpha", "Z100000000011"));
        }
    
        [Fact]
        public async Task A_purse_is_topped_up_from_a_card_given_by_its_number()
        {
            var before = await Balance("alpha", "Z100000000011");
            app.GoHome();
            app.Tap("Z100000000011");
            app.Tap(SR.Purse_Details_BtnTopup);
            app.Tap("From my card account");
            app.Tap("- Z100000000011");
            app.Type(1, "4111111111111111");
            app.Tap("09");
            app.Tap("2030");
            app.Type(2, "4");
            app.Submit();

            Shows("Transactions.Details.Index");
            Assert.Equal(before + 4, await Balance("alpha", "Z100000000011"));
        }
    
        [Fact]
        public async Task A_paymer_voucher_is_redeemed_into_a_purse_through_its_top_up_menu()
        {
            var before = await Balance("alpha", "Z100000000011");
            app.GoHome();
            app.Tap("Z100000000011");
            app.Tap(SR.Purse_Details_BtnTopup);
            app.Tap("Redeem a voucher");
            app.Tap("- Z100000000011");
            app.Type(1, "70001");
            app.Type(2, "1234567890");
            app.Type(3, "10");
            app.Submit();
            Shows("PaymerPayoff.Confirm", "70001");
            app.Submit();

            // The purse's history opens from its cache; refreshed, it shows the voucher's row.
            Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Purses.Details.DetailsHistoryViewModel") && app.Text.Contains("+10.00 Paymer voucher 70001")
                || DeviceStandIn.Screen.Read().Tap(SR.List_Refresh) && false), app.Text);
            Assert.Equal(before + 10, await Balance("alpha", "Z100000000011"));
        }

        [Fact]
        public async Task A_purse_sends_money_to_any_bank_card_by_paying_the_card_services_invoice()
        {
            var before = await Balance("alpha", "Z100000000011");
            app.GoHome();
            app.Tap("Z100000000011");
            app.Tap(SR.Purse_Details_BtnSend);
            app.Tap("To any bank card");
            Shows("WithdrawToCard.Card");
            app.Type(1, "4111111111111111");
            app.Type(2, "9");
            app.Submit();
            Shows("CardCredit.WmsConfirm", "1111");
            app.Submit();

            Shows("Transactions.Details.Index");
            Assert.Equal(before - 9, await Balance("alpha", "Z100000000011"));
        }

        [Fact]
        public async Task A_purse_is_topped_up_from_any_bank_card_with_its_details()
        {
            var before = await Balance("alpha", "Z100000000011");
            app.GoHome();
            app.Tap("Z100000000011");
            app.Tap(SR.Purse_Details_BtnTopup);
            app.Tap("From any bank card");
            Shows("TopupFromCard.Card");
            app.Type(1, "4111111111111111");
            app.Submit();
            Shows("TopupFromCard.Index");
            app.Type(1, "A HOLDER");
            app.Tap("09");
            app.Tap("2030");
            app.Type(2, "123");
            app.Type(3, "7");
            app.Submit();
            Shows("TopupFromCard.Confirm", "7.00 WMZ");
            app.Submit();
            // The bank takes the card at once: its page goes straight back to the app.
            app.Tap("web https://cards.example/");

            Shows("Purses.Index");
            Assert.Equal(before + 7, await Balance("alpha", "Z100000000011"));
        }

        /// <summary>The device's NFC hands the app a tag held to the phone, as the system does.</summary>
        private void Hold(Android.Nfc.Tag tag) => app.OnUi(() =>
        {
            app.Host.Open(new Android.Content.Intent(Android.Nfc.NfcAdapter.ActionTechDiscovered).PutExtra(Android.Nfc.NfcAdapter.ExtraTag, tag));
            return 0;
        });

        [Fact]
        public void A_tag_held_to_the_phone_opens_its_link_and_a_bank_card_fills_the_card_top_up()
        {
            app.GoHome();
            Hold(new Android.Nfc.Tag(new[] { "android.nfc.tech.Ndef" },
                new Android.Nfc.NdefMessage(Android.Nfc.NdefRecord.CreateUri("quaritro://transfermenu"))));
            Shows("Transactions.PaymentsIndex");

            app.GoHome();
            app.Tap("Z100000000011");
            app.Tap(SR.Purse_Details_BtnTopup);
            app.Tap("From any bank card");
            Shows("TopupFromCard.Card");
            Hold(Android.Nfc.Tag.BankCard("4111111111111111", "12/29"));
            Shows("TopupFromCard.Card", "4111111111111111");
        }

        [Fact]
        public async Task A_purse_withdraws_to_a_crypto_address_by_paying_the_services_invoice()
        {
            var before = await Balance("alpha", "Z100000000011");
            app.GoHome();
            app.Tap("Z100000000011");
            app.Tap(SR.Purse_Details_BtnSend);
            app.Tap("To a crypto address");
            Shows("CryptoWithdraw.Index");
            app.Type(1, "TXr7kPbcA5Mdc1nEbJt9S3kZQ8yVwRuE4m");
            app.Type(2, "10");
            Assert.True(app.Until(() => DeviceStandIn.Screen.Read().Flip(SR.CryptoWithdraw_Index_SaveAddress)), app.Text);
            app.Type(4, "Cold wallet");
            app.Submit();
            Shows("PayInvoice.Index", "TXr7kPbcA5Mdc1nEbJt9S3kZQ8yVwRuE4m");
            app.Submit();
            Shows("PayInvoice.Confirm");
            // Back from the invoice's confirm to the form without paying, and the withdrawal started again: the address is saved once
            app.OnUi(() => app.Host.Back());
            Shows("PayInvoice.Index");
            app.OnUi(() => app.Host.Back());
            Shows("CryptoWithdraw.Index", "Cold wallet");
            app.Submit();
            Shows("PayInvoice.Index", "TXr7kPbcA5Mdc1nEbJt9S3kZQ8yVwRuE4m");
            app.Submit();
            Shows("PayInvoice.Confirm");
            app.Submit();

            Shows("Transactions.Details.Index");
            Assert.Equal(before - 11, await Balance("alpha", "Z100000000011"));
            var saved = await new GetStoredWithdrawAddressesRequest("Z100000000011").Execute(new CryptoWithdrawApi(app.Server.Config(await Token("alpha"))));
            Assert.Equal("Cold wallet", Assert.Single(saved, x => x.Address == "TXr7kPbcA5Mdc1nEbJt9S3kZQ8yVwRuE4m").Name);
        }

        [Fact]
        public async Task A_merchants_payment_link_is_paid_from_a_purse()
        {
            var before = await Balance("beta", "Z100000000021");
            app.GoHome();
            app.OnUi(() => { app.Host.Open("quaritro://lmi?sid=5b1d0c3e-0001"); return 0; });
            // Back in the app from the link, the PIN is entered when the lock asks for it.
            app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmMerchant.Index")
                || RunningApp.Shows("TelleTix.ViewModels.PinLock.Index") && "1357".All(d => DeviceStandIn.Screen.Read().Tap(d.ToString())) && false);
            Shows("WmMerchant.Index", "Two paperbacks");
            app.Submit();
            Shows("WmMerchant.Confirm", "Z100000000021");
            app.Submit();

            Shows("Transactions.Details.Index");
            Assert.Equal(before + 12, await Balance("beta", "Z100000000021"));
        }

        [Fact]
        public void A_merchants_order_priced_in_two_currencies_without_a_fee_line_offers_the_purse_that_covers_its_own_price()
        {
            // Priced at 900000 WMR (the merchant's currency) or 1.5 WMZ, and listing no fee: alpha's WMZ purse pays the WMZ price.
            app.Server.Store.MerchantPayments.Add(new TalvoTorWebModelsWmMerchantPaymentDetailsModel
            {
                Ui = new TalvoTorWebModelsWmMerchantUiModel { Title = "Seed shop" },
                Payment = new TalvoTorWebModelsWmMerchantPaymentDataModel
                {
                    SessionId = "5b1d0c3e-0003", Purse = "R100000000022", Amount = 900000,
                    Prices = new() { new() { Amount = 900000, Currency = "WMR" }, new() { Amount = 1.5m, Currency = "WMZ" } },
                },
                Items = new() { new() { Name = "Order", Value = "A packet of seeds" }, new() { Name = "Amount", Type = "amount" } },
            });
            app.GoHome();
            app.OnUi(() => { app.Host.Open("quaritro://lmi?sid=5b1d0c3e-0003"); return 0; });
            app.Until(() => RunningApp.Shows("TelleTix.ViewModels.WmMerchant.Index")
                || RunningApp.Shows("TelleTix.ViewModels.PinLock.Index") && "1357".All(d => DeviceStandIn.Screen.Read().Tap(d.ToString())) && false);
            Shows("WmMerchant.Index", "Z100000000011");
            Assert.Contains("1.5 WMZ", app.Text);
        }
    }
}
