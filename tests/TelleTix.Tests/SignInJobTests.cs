using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Resx;
using TelleTix.DeviceStandIn;
using Xunit;

namespace TelleTix.Tests
{
    /// <summary>
    /// The shell's sign-in, settings, support and link jobs as a user does them in the running
    /// app: registration, other ways to sign in, e-mail alerts, diagnostics, site links, service cancellation
    /// and the scanner's smart lock.
    /// </summary>
    [Collection("Resolver")]
    public class SignInJobTests
    {
        private readonly RunningApp app = RunningApp.Instance;

        private bool Shows(string text) => app.Until(() => Screen.Read().ToString().Contains(text));

        private bool Opens(string viewModel) => app.Until(() => RunningApp.Shows(viewModel));

        private void Open(string link) => app.OnUi(() => { app.Host.Open(link); return 0; });

        private bool SignedIn(string wmid) => app.Until(() => global::App.Core.Model.AppModel.Instance.CurrentUser?.UserName == wmid);

        private void BackToAlpha()
        {
            if (global::App.Core.Model.AppModel.Instance.CurrentUser?.UserName != "100000000001")
                app.OnUi(() => global::App.Core.Model.AppModel.Instance.SwitchUser("100000000001")).Wait();
        }

        /// <summary>The scanner on screen reads a code holding this text, as the device's `scan` line does.</summary>
        private void Scan(string text) => Assert.True(app.Until(() => Screen.Read().Scan(text)), app.Text);

        private void OpenUsers()
        {
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Users);
        }

        [Fact]
        public async System.Threading.Tasks.Task A_phone_registered_with_its_sms_code_signs_in_by_that_phone_as_typed()
        {
            OpenUsers();
            app.Tap(SR.Login_Start_Registration);
            app.Type(1, "+79990007788");
            app.Submit();
            Assert.True(Opens("TelleTix.ViewModels.Registration.SmsConfirm"), app.Text);
            string code;
            lock (app.Server.Store)
                code = app.Server.Store.Registrations.Values.Last().Code;
            app.Type(1, code);
            app.Submit();
            Assert.True(Opens("TelleTix.ViewModels.Registration.SetPassword"), app.Text);
            app.Type(1, "omega-pass-7");
            app.Type(2, "omega-pass-7");
            app.Submit();
            try
            {
                Assert.True(app.Until(() => global::App.Core.Model.AppModel.Instance.CurrentUser?.UserName?.StartsWith("2") == true), app.Text);
                Assert.NotNull(await ServerJobTests.SignIn(app.Server, "+79990007788", "omega-pass-7"));
            }
            finally { BackToAlpha(); }
        }

        [Fact]
        public void An_empty_sign_in_is_refused_and_a_login_of_two_wmids_lists_both_to_pick()
        {
            OpenUsers();
            app.Tap(SR.Login_Index_LoginPassword);
            app.Submit();
            Assert.True(Shows("Invalid login or password"), app.Text);
            app.Tap(SR.Alert_Alert_Ok);

            app.Type(1, "+79990000066");
            app.Type(2, "zeta-pass-6");
            app.Submit();
            Assert.True(Shows("zeta | 300000000061  BL / TL: 0 / 0") && Shows("300000000062 | 300000000062  BL / TL: 0 / 0"), app.Text);
            try
            {
                app.Tap("300000000062");
                Assert.True(SignedIn("300000000062") && Shows("Z300000000621"), app.Text);
            }
            finally { BackToAlpha(); }
        }

        [Fact]
        public void A_qr_token_scanned_at_the_login_start_signs_its_account_in_once_confirmed()
        {
            var delta = new IO.Swagger.Api.UserDevicesApi(app.Server.Config(ServerJobTests.SignIn(app.Server, "+79990000004", "delta-pass-4").Result));
            var token = new TalvoTor.Api.Requests.UserDevices.GetQrTokenRequest().Execute(delta).Result;
            OpenUsers();
            app.Tap(SR.Login_Index_ScanWebProQr);
            Assert.True(Opens("TelleTix.ViewModels.QrCode.SimpleScanViewModel") && Shows(SR.Login_Index_ScanWebProQr_BottomText), app.Text);
            Scan(token.Link);
            try
            {
                Assert.True(Opens("TelleTix.ViewModels.Login.LoginConfirmation") && Shows("Sign-in with a QR code"), app.Text);
                app.Submit();
                Assert.True(SignedIn("100000000004") && Shows("Z100000000041"), app.Text);
            }
            finally { BackToAlpha(); }
        }

        [Fact]
        public void A_key_file_opened_with_its_wmid_and_password_adds_the_key_that_signs_in()
        {
            // The key file, as the keeper writes it: the key sealed under the WMID and password.
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".kwm");
            byte[] salt = RandomNumberGenerator.GetBytes(16), nonce = RandomNumberGenerator.GetBytes(12), tag = new byte[16];
            var text = Encoding.UTF8.GetBytes("zeta-classic-key-6");
            var sealedText = new byte[text.Length];
            using (var aes = new AesGcm(Rfc2898DeriveBytes.Pbkdf2("300000000061:kwm-pass", salt, 10000, HashAlgorithmName.SHA256, 32), 16))
                aes.Encrypt(nonce, text, sealedText, tag);
            File.WriteAllBytes(file, salt.Concat(nonce).Concat(tag).Concat(sealedText).ToArray());
            Xamarin.Essentials.FilePicker.Picks.Enqueue(new[] { file });

            OpenUsers();
            app.Tap(SR.Login_Classic_Title);
            // The list has loaded (a key added while it first loads is not refreshed into it).
            Assert.True(app.Until(() => RunningApp.Visible()?.BindingContext is ViewModels.ClassicKeysManagement.List { DataLoaded: true }), app.Text);
            app.Tap(SR.Login_Classic_AddKeys);
            app.Type(1, "300000000061");
            app.Tap("OK");
            Shows("== " + SR.Login_Classic_WmidPasswordForm_PasswordPlaceholder + " ==");
            app.Type(1, "kwm-pass");
            app.Tap("OK");
            Assert.True(Shows(SR.Login_Classic_SuccessAddKeys), app.Text);
            try
            {
                app.Tap("300000000061");
                Assert.True(SignedIn("300000000061") && Shows("Z300000000611"), app.Text);
            }
            finally { BackToAlpha(); }
        }

        [Fact]
        public void The_e_mail_alerts_turned_on_for_sign_ins_are_saved()
        {
            OpenSettings(SR.Settings_Security_EmailNotifications);
            Assert.True(Opens("TelleTix.ViewModels.Settings.Parts.EmailNotifications") && Shows(SR.Settings_Security_EmailNotifications_LoginFailed));

            app.Until(() => RunningApp.Visible().BindingContext is ViewModels.FormViewModelBase { Enabled: true });
            app.Until(() => Screen.Read().Flip(SR.Settings_Security_EmailNotifications_LoginSuccess));
            app.Until(() => Screen.Read().Flip(SR.Settings_Security_EmailNotifications_LoginFailed));
            app.Submit();
            Assert.True(Shows(SR.Settings_Permissions_Saved), app.Text);
            var saved = app.Server.Store.FindUser("100000000001").EmailNotifications;
            Assert.True(saved.LoginSuccess && saved.LoginFailedAttempt && !saved.Message);
        }

        private void OpenSettings(string item)
        {
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Settings);
            app.Tap(item);
        }

        [Fact]
        public void Credit_settings_are_saved_by_an_account_with_no_purse_to_pay_out_to()
        {
            var z = app.Server.Store.FindUser("100000000001").Purses.Single(p => p.PurseName == "Z100000000011");
            var purses = Core.Ioc.Resolver.Resolve<Core.Model.QuaritroUserModel>().Purses.WmPurses;
            z.Type = IO.Swagger.Model.TalvoTorWebModelsPursesPurse.TypeEnum.NUMBER_1;
            app.OnUi(() => purses.Load(Api.Core.ApiRequestMode.Refresh)).Wait();
            try
            {
                OpenSettings(SR.Settings_Index_Credit);
                app.Until(() => RunningApp.Visible().BindingContext is ViewModels.FormViewModelBase { Enabled: true });
                var hide = !app.Text.Contains(SR.Settings_Credit_HideStatus + " [on]");
                app.Until(() => Screen.Read().Flip(SR.Settings_Credit_HideStatus));
                app.Submit();
                Assert.True(Shows(SR.Settings_Permissions_Saved), app.Text);
                Assert.True(app.Until(() => app.Server.Store.FindUser("100000000001").CreditSettings.HideCreditStatus == hide), app.Text);
            }
            finally
            {
                z.Type = IO.Swagger.Model.TalvoTorWebModelsPursesPurse.TypeEnum.NUMBER_0;
                app.OnUi(() => purses.Load(Api.Core.ApiRequestMode.Refresh)).Wait();
            }
        }

        [Fact]
        public void An_alert_answered_with_a_button_of_its_own_completes()
        {
            app.GoHome();
            var alert = app.OnUi(() => Core.Ioc.Resolver.Resolve<global::App.Core.Popup.IPopupDialogs>().Alert(new global::App.Core.Popup.AlertViewModel
            {
                Text = "Your code", Buttons = new[] { new global::App.Core.Popup.AlertButton { Text = "Copy code" } }
            }));
            app.Tap("Copy code");
            Assert.True(app.Until(() => alert.IsCompleted, 10), app.Text);
        }

        [Fact]
        public void The_transaction_confirmation_shows_the_methods_the_account_has_on()
        {
            OpenSettings(SR.Settings_Index_TransactionConfirmation);

            Assert.True(Shows(SR.Settings_Security_Enum + " 400100 [on]") && Shows(SR.Settings_Security_Sms + " [on]"), app.Text);
        }

        [Fact]
        public void The_correspondent_permissions_saved_are_read_back()
        {
            OpenSettings(SR.Settings_Index_CorrPermissions);
            Assert.True(Shows(SR.Settings_Permissions_AllowTransactions + " [off]"), app.Text);
            app.Until(() => RunningApp.Visible().BindingContext is ViewModels.FormViewModelBase { Enabled: true });
            app.Until(() => Screen.Read().Flip(SR.Settings_Permissions_AllowTransactions));
            app.Submit();
            Assert.True(Shows(SR.Settings_Permissions_Saved), app.Text);

            OpenSettings(SR.Settings_Index_CorrPermissions);
            Assert.True(Shows(SR.Settings_Permissions_AllowTransactions + " [on]") && Shows(SR.Settings_Permissions_AllowMessages + " [off]"), app.Text);
        }

        [Fact]
        public void Diagnostics_show_the_memory_figures_in_dev_mode()
        {
            OpenSettings(SR.Settings_Index_Interface);
            try
            {
                for (var i = 0; i < 10; i++)
                    app.Tap("ver. ");
                app.OnUi(() => app.Host.Back());
                app.Tap(SR.Root_Diagnostics_Title);
                app.Tap("Memory");
                Assert.True(Opens("TelleTix.ViewModels.Diagnostics.Memory") && Shows("Max Memory"), app.Text);

                // With no log file yet, the logs page opens with an empty list.
                var logs = app.OnUi(() => Core.Ioc.Resolver.Resolve<global::App.Core.Logging.ILogServiceFactory>().GetLogsFolder());
                var aside = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "telletix-logs-" + Guid.NewGuid().ToString("N"))).FullName;
                try
                {
                    foreach (var f in Directory.GetFiles(logs))
                        File.Move(f, Path.Combine(aside, Path.GetFileName(f)));
                    app.OnUi(() => app.Host.Back());
                    app.Tap("Logs");
                    Assert.True(Opens("TelleTix.ViewModels.Diagnostics.Logs") && Shows(SR.List_EmptyMessage), app.Text);
                }
                finally
                {
                    foreach (var f in Directory.GetFiles(aside))
                        File.Move(f, Path.Combine(logs, Path.GetFileName(f)), true);
                }
            }
            finally { app.OnUi(() => Core.Ioc.Resolver.Resolve<global::App.Core.Settings.ICommonClientSettings>().DevMode = false); }
        }

        [Fact]
        public void A_site_link_asks_to_authorize_the_application_and_allowing_it_reaches_the_service()
        {
            app.GoHome();
            Open("https://login.paysite.example/App/4711");

            Assert.True(Opens("TelleTix.ViewModels.AppAuth.Index") && Shows("Demo shop"), app.Text);
            app.Tap(SR.AppAuth_Index_SubmitText);
            Assert.True(app.Until(() => app.Server.Store.AppAuths["4711"].AuthorizedBy == "100000000001"), app.Text);
        }

        [Fact]
        public void A_merchant_site_link_shows_its_payment_request()
        {
            app.GoHome();
            Open("https://merchant.paytransfer.example/lmi/payment.asp?gid=5b1d0c3e-0002");

            Assert.True(Opens("TelleTix.ViewModels.WmMerchant.Index") && Shows("Five tulips"), app.Text);
        }

        [Fact]
        public void A_smart_lock_scanned_opens_for_its_code()
        {
            app.GoHome();
            Open("quaritro://scan");
            Scan("smartlock://open?lock_id=42&code=7788");

            Assert.True(app.Until(() => app.Server.Store.SmartLocks.Single(l => l.Id == 42).Openings.Any(o => o.Wmid == "100000000001")), app.Text);
        }

        [Fact]
        public void Service_cancellation_is_requested_once_confirmed()
        {
            app.GoHome();
            Open("quaritro://me");
            app.Tap(SR.SelfInfo_ServiceCancellation);
            Assert.True(Opens("TelleTix.ViewModels.ServiceCancellation.Index") && Shows("Your purses still hold money"), app.Text);
            app.Tap(SR.SelfInfo_ServiceCancellation);
            Assert.True(Opens("TelleTix.ViewModels.ServiceCancellation.Confirmation"), app.Text);
            app.Submit();

            Assert.True(Opens("TelleTix.ViewModels.ServiceCancellation.Index") && Shows("to cancel the service is being handled"), app.Text);
            Assert.True(app.Server.Store.ServiceCancellations.ContainsKey("100000000001"));
        }

        [Fact]
        public void Support_opens_the_chat_with_the_support_account()
        {
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.Settings_Index_Support);

            Assert.True(Opens("TelleTix.ChatIndexType") && Shows("== 123456789012 ==") && Shows(SR.Chat_NoMessages), app.Text);
        }
    }
}
