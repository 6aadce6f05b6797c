using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Threading;
using Resx;
using TelleTix.Core.Ioc;
using TelleTix.DeviceStandIn;
using Xunit;

namespace TelleTix.Tests
{
    /// <summary>
    /// The shell's jobs as a user does them in the running app: the side and bottom menus, the
    /// login start, the PIN lock, security, the profile, correspondents and QR codes.
    /// </summary>
    [Collection("Resolver")]
    public class ShellJobTests
    {
        private readonly RunningApp app = RunningApp.Instance;

        private bool Shows(string text) => app.Until(() => Screen.Read().ToString().Contains(text));

        private bool Opens(string viewModel) => app.Until(() => RunningApp.Shows(viewModel));

        private void Open(string link) => app.OnUi(() => { app.Host.Open(link); return 0; });

        [Fact]
        public void The_side_menu_lists_the_items_the_features_allow_and_its_header_opens_the_profile()
        {
            app.GoHome();
            app.Tap("menu");

            Assert.True(Shows(SR.MainMenu_WmEscrow) && Shows(SR.MainMenu_Market));
            app.Tap(SR.MainMenu_Profile);
            Assert.True(Opens("TelleTix.ViewModels.SelfInfo.SelfInfo"));
            Assert.True(Shows("alpha | 100000000001"));

            // A picture another app shares becomes the avatar, which the profile's image loads from the server.
            var avatar = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "avatar-" + System.Environment.ProcessId + ".png");
            System.IO.File.WriteAllBytes(avatar, System.Guid.NewGuid().ToByteArray());
            app.OnUi(() => { app.Host.Open(new Android.Content.Intent(Android.Content.Intent.ActionSend).PutExtra(Android.Content.Intent.ExtraStream, Android.Net.Uri.Parse("file://" + avatar))); return 0; });
            app.Tap(SR.Share_Options_SetAsAvatar);
            Assert.True(Shows(SR.SelfInfo_ChangeAvatar_AvatarChanged), app.Text);
            var image = (Xamarin.Forms.UriImageSource)app.OnUi(() => ((TelleTix.Controls.Models.DetailsFields.ImageField)((TelleTix.ViewModels.SelfInfo.SelfInfo)RunningApp.Visible().BindingContext).Fields[0]).ImagePath);
            Assert.Equal(System.IO.File.ReadAllBytes(avatar), new System.Net.Http.HttpClient().GetByteArrayAsync(image.Uri).Result);
        }

        [Fact]
        public void The_bottom_menu_opens_payments_chats_and_more_and_goes_back_to_the_purses()
        {
            app.GoHome();

            app.Tap(SR.Transactions_PaymentsIndex_Title);
            Assert.True(Opens("TelleTix.ViewModels.Transactions.PaymentsIndex"));
            app.Tap(SR.MainMenu_Chats);
            Assert.True(Opens("TelleTix.ViewModels.Messages.Index"));
            app.Tap(SR.BottomMenu_More);
            Assert.True(Opens("TelleTix.ViewModels.Services.More"));
            // The purses home loads its cache on a worker first: the groups its list is bound to change on the UI thread alone.
            var changes = new ConcurrentBag<bool>();
            var resolver = (IResolver)typeof(Resolver).GetField("_resolver", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Resolver.SetResolver(new WatchingResolver(resolver, x => ((INotifyCollectionChanged)x.Groups).CollectionChanged += (s, e) => changes.Add(Android.OS.Looper.MainLooper.IsCurrentThread)));
            try
            {
                app.Tap(SR.MainMenu_Purses);
                Assert.True(Opens("TelleTix.ViewModels.Purses.Index"));
                Assert.True(app.Until(() => !changes.IsEmpty));
            }
            finally
            {
                Resolver.SetResolver(resolver);
            }
            Assert.DoesNotContain(false, changes);
        }

        /// <summary>Resolves as the app does, and hands each purses home made to the watcher before it loads.</summary>
        private sealed class WatchingResolver : IResolver
        {
            private readonly IResolver _app;
            private readonly Action<TelleTix.ViewModels.Purses.Index> _watch;

            public WatchingResolver(IResolver app, Action<TelleTix.ViewModels.Purses.Index> watch) => (_app, _watch) = (app, watch);

            public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

            public object Resolve(Type type)
            {
                var x = _app.Resolve(type);
                if (x is TelleTix.ViewModels.Purses.Index home)
                    _watch(home);
                return x;
            }

            public bool IsRegistered(Type type) => _app.IsRegistered(type);

            public bool IsRegistered<T>() where T : class => _app.IsRegistered<T>();
        }

        [Fact]
        public void The_services_show_the_available_ones_and_open_them()
        {
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Services);

            Assert.True(Opens("TelleTix.ViewModels.Services.Index") && Shows(SR.MainMenu_Files) && Shows(SR.MainMenu_Market));
            app.Tap(SR.MainMenu_Files);
            Assert.True(Opens("TelleTix.ViewModels.WmFiles.Index"));
        }

        [Fact]
        public void The_correspondents_list_shows_them_in_their_group_and_a_row_opens_the_card()
        {
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Correspondents);

            Assert.True(Shows("General") && Shows("beta | 100000000002") && Shows("gamma | 100000000003"));
            app.Tap("gamma");
            Assert.True(Opens("TelleTix.CorrDetailsIndex"));
        }

        [Fact]
        public void The_security_state_lists_the_failed_checks_and_a_check_tells_how_to_fix_it()
        {
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Settings);
            app.Tap(SR.Settings_Index_SecurityState);

            Assert.True(Shows("Photo ID | " + SR.SecurityState_Details_Failed));
            app.Tap("Photo ID");
            Assert.True(Shows("Upload a photo of yourself holding your ID"));
        }

        [Fact]
        public void The_profile_shows_a_qr_token_for_a_new_device()
        {
            app.GoHome();
            Open("quaritro://me");
            app.Tap(SR.SelfInfo_ShowQrCodeForNewDevice);

            Assert.True(Opens("TelleTix.ViewModels.UserDevices.QrToken"));
            Assert.True(Shows("Valid for"));
        }

        [Fact]
        public void Shared_text_is_sent_to_a_contact_through_the_chat()
        {
            app.GoHome();
            Open("quaritro://share?text=see%20you");
            app.Tap(SR.Share_Options_SendToContact);
            app.Tap("beta");

            Assert.True(Opens("TelleTix.ChatIndexType"));
            Assert.True(Shows(": see you"));
        }

        [Fact]
        public void Back_from_the_background_the_pin_lock_refuses_a_wrong_pin_and_the_right_one_goes_on_to_the_link()
        {
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Settings);
            app.Tap(SR.Settings_Index_AppLock);
            app.Tap(SR.ResourceManager.GetString("Settings_AppLock_Timeout_0"));
            try
            {
                Open("quaritro://me");
                Assert.True(Opens("TelleTix.ViewModels.PinLock.Index"));
                foreach (var digit in "0000")
                    app.Tap(digit.ToString());
                Assert.True(Shows(SR.PinLock_InvalidPin));
                app.Tap(SR.Alert_Alert_Ok);
                // The pad takes keys again once the alert is closed and the wait is applied.
                app.Until(() => RunningApp.Visible().BindingContext is ViewModels.PinLock.Index { Enabled: true });
                foreach (var digit in "1357")
                    app.Tap(digit.ToString());
                Assert.True(Opens("TelleTix.ViewModels.SelfInfo.SelfInfo"), app.Text);
            }
            finally
            {
                app.OnUi(() => Core.Ioc.Resolver.Resolve<Core.Security.PinLockManager>().SuspendTimeout = System.TimeSpan.FromMinutes(5));
            }
        }

        [Fact]
        public void The_login_start_adds_an_account_and_switches_back()
        {
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Users);
            app.Tap(SR.Login_Index_LoginPassword);
            app.Type(1, "beta");
            app.Type(2, "beta-pass-2");
            app.Submit();
            Assert.True(app.Until(() => RunningApp.Shows("TelleTix.ViewModels.Purses.Index") && global::App.Core.Model.AppModel.Instance.CurrentUser?.UserName == "100000000002"));
            // The added account's purses home loads its purses (back to alpha even when it does not).
            try { Assert.True(Shows("Z100000000021")); }
            catch { app.OnUi(() => global::App.Core.Model.AppModel.Instance.SwitchUser("100000000001")).Wait(); throw; }

            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Users);
            Assert.True(Shows("100000000001") && Shows("100000000002"));
            app.Tap("100000000001");
            Assert.True(Shows("Z100000000011"));
        }
    
        [Fact]
        public void The_storage_shows_the_cache_size_and_clears_it()
        {
            // The size shown, in bytes (-1 while none shows).
            double Size()
            {
                var shown = app.Text.Split('\n').SkipWhile(x => x.Trim() != SR.Files_File_Size).Skip(1).FirstOrDefault()?.Trim().Split(' ');
                var unit = System.Array.IndexOf(new[] { SR.FileSize_B, SR.FileSize_KB, SR.FileSize_MB, SR.FileSize_GB }, shown?.Last());
                return unit < 0 ? -1 : double.Parse(shown[0]) * System.Math.Pow(1024, unit);
            }

            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Settings);
            // The caches' files, each database with its write-ahead log and index, all that the clear takes.
            var folder = Resolver.Resolve<TelleTix.Core.Caching.SqliteDbFactory>().Folder;
            var files = System.IO.Directory.GetFiles(folder, "*.db*").Where(x => !System.IO.Path.GetFileName(x).StartsWith(TelleTix.Core.Location.SqLiteLocationStorage.DbName + ".")).Sum(x => new System.IO.FileInfo(x).Length);
            app.Tap(SR.Settings_Storage_Title);

            // Shown to one decimal of its unit.
            Assert.True(app.Until(() => Size() >= files / 1.05), files + " B:\n" + app.Text);
            var before = Size();
            // A database no account here has open, as an account signed in before left it, goes.
            var left = System.IO.Path.Combine(folder, "WMID_100000000009.db");
            System.IO.File.WriteAllBytes(left, new byte[0]);
            // The check-in queue is no cache: open, it keeps its table through the clear.
            var queue = Resolver.Resolve<TelleTix.Core.Location.ILocationStorage>();
            queue.Get().Wait();
            app.Submit();
            Assert.True(Shows(SR.Settings_Storage_CacheSize_Cleared));
            Assert.True(Size() < before, app.Text);
            Assert.False(System.IO.File.Exists(left));
            queue.Get().Wait();
            // The cleared cache fills again.
            app.GoHome();
            app.Tap(SR.List_Refresh);
            Assert.True(Shows("Z100000000011 | Main | "), app.Text);
        }
    
        [Fact]
        public void An_app_link_pairs_the_named_application_once_confirmed()
        {
            app.GoHome();
            Open("quaritro://app2appinit?app=shop");

            Assert.True(Opens("TelleTix.ViewModels.CoApp.Index") && Shows("shop"));
            app.Submit();
            // The screen closes once the server has completed the pairing.
            Assert.True(Opens("TelleTix.ViewModels.Purses.Index"));
        }
    
        /// <summary>The device has neither camera nor gallery: the screen says it found no image source.</summary>
        [Fact]
        public void The_photo_id_link_opens_the_upload_that_finds_no_image_source_on_this_device()
        {
            app.GoHome();
            Open("quaritro://photoid");

            Assert.True(Opens("TelleTix.ViewModels.PhotoId.Index"));
            Assert.True(Shows(SR.PhotoId_FailedToFindImageSource));
        }

        [Fact]
        public void A_contact_picked_in_the_chat_attach_menu_reaches_the_correspondent()
        {
            app.GoHome();
            app.Tap(SR.MainMenu_Chats);
            app.Tap("beta");
            Assert.True(Opens("TelleTix.ChatIndexType"));
            app.Tap("buttons_attach");
            app.Tap(SR.Chat_AttachmentType_Contact);
            Assert.True(Opens("TelleTix.ViewModels.Messages.Contact"), app.Text);
            app.Tap("gamma");

            var beta = new IO.Swagger.Api.MessagesApi(app.Server.Config(ServerJobTests.SignIn(app.Server, "beta", "beta-pass-2").Result));
            Assert.True(SpinWait.SpinUntil(() => new Api.Core.Requests.GetNewChatMessagesRequest("100000000001", 0).Execute(beta).Result
                .Any(m => m.IsIncome && m.Text.EndsWith("100000000003")), 60000), app.Text);
        }
    

        /// <summary>Back to alpha's account after a test that signed another one in.</summary>
        private void BackToAlpha()
        {
            if (global::App.Core.Model.AppModel.Instance.CurrentUser?.UserName != "100000000001")
                app.OnUi(() => global::App.Core.Model.AppModel.Instance.SwitchUser("100000000001")).Wait();
        }

        [Fact]
        public void The_web_login_signs_in_the_account_the_sign_in_site_knows()
        {
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Users);
            app.Tap(SR.Login_Start_WmLoginBtn);
            app.Tap("web " + app.Server.Url + "oauth/authorize?");
            // The sign-in site's page: gamma signs in there.
            app.Type(1, "gamma");
            app.Type(2, "gamma-pass-3");
            app.Tap("Sign in");
            try
            {
                Assert.True(app.Until(() => global::App.Core.Model.AppModel.Instance.CurrentUser?.UserName == "100000000003"), app.Text);
                Assert.True(Shows("Z100000000031"), app.Text);
            }
            finally { BackToAlpha(); }
        }

        [Fact]
        public void A_sign_in_that_asks_a_second_factor_signs_in_once_confirmed()
        {
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Users);
            app.Tap(SR.Login_Index_LoginPassword);
            app.Type(1, "epsilon");
            app.Type(2, "epsilon-pass-5");
            app.Submit();
            try
            {
                Assert.True(Opens("TelleTix.ViewModels.Login.LoginConfirmation") && Shows("Sign-in from a new device"), app.Text);
                app.Submit();
                Assert.True(app.Until(() => global::App.Core.Model.AppModel.Instance.CurrentUser?.UserName == "100000000005"), app.Text);
                Assert.True(Shows("Z100000000051"), app.Text);
            }
            finally { BackToAlpha(); }
        }

        [Fact]
        public void The_login_start_logs_off_one_account_and_keeps_the_other()
        {
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Users);
            app.Tap(SR.Login_Index_LoginPassword);
            app.Type(1, "beta");
            app.Type(2, "beta-pass-2");
            app.Submit();
            app.Until(() => global::App.Core.Model.AppModel.Instance.CurrentUser?.UserName == "100000000002");
            BackToAlpha();
            app.GoHome();
            app.Tap(SR.BottomMenu_More);
            app.Tap(SR.MainMenu_Users);

            // The log-off removes the account's cache database.
            var db = System.IO.Path.Combine(TelleTix.Core.Ioc.Resolver.Resolve<TelleTix.Core.Caching.SqliteDbFactory>().Folder, "WMID_100000000002.db");
            Assert.True(System.IO.File.Exists(db));
            app.Tap("100000000002 | [ icon");
            app.Tap(SR.Yes);
            Assert.True(app.Until(() => !Screen.Read().ToString().Contains("100000000002")), app.Text);
            Assert.True(Shows("100000000001 | [ icon"));
            Assert.Equal("100000000001", global::App.Core.Model.AppModel.Instance.CurrentUser?.UserName);
            Assert.False(System.IO.File.Exists(db));
        }

        [Fact]
        public void The_formal_passport_request_goes_through_its_steps_to_the_server()
        {
            app.GoHome();
            Open("quaritro://formalpassport");
            Assert.True(Opens("TelleTix.ViewModels.FormalPassport.Index"));
            app.Type(1, "Alpha");
            app.Type(2, "Alfred");
            app.Type(4, "1990-05-01");
            app.Submit();
            app.Type(1, "Minsk");
            app.Type(2, "Main street 1");
            app.Type(3, "220000");
            app.Submit();
            Assert.True(Shows("3 of 3"));
            app.Type(1, "MP1234567");
            app.Type(2, "Minsk office");
            app.Type(3, "1234567A123BC4");
            app.Type(4, "2015-03-02");
            app.Submit();

            // The steps close once the request is sent.
            Assert.True(Opens("TelleTix.ViewModels.Purses.Index"), app.Text);
            var sent = app.Server.Store.FindUser("100000000001").FormalPassportRequest;
            Assert.Equal(("Alpha", new System.DateTime(1990, 5, 1), "Minsk", 26, "1234567A123BC4", new System.DateTime(2015, 3, 2)),
                (sent.LastName, sent.BirthDate.Date, sent.City, sent.PassportCountryId, sent.PersonalNumber, sent.PassportIssueDate.Date));
        }

        [Fact]
        public void A_placed_widget_shows_the_purses_its_settings_switch_on_in_their_layout_and_a_tap_opens_the_app()
        {
            app.GoHome();
            // Placed right after a transfer, the settings list the balances after it, as the widget draws them.
            app.Tap("Z100000000011");
            app.Tap(SR.Purse_Details_BtnSend);
            app.Tap("Send to a purse");
            app.Type(1, "Z100000000021");
            app.Type(2, "4.35");
            app.Type(3, "for the widget");
            app.Submit();
            Assert.True(Opens("TelleTix.ViewModels.WmToPurse.Confirm") && Shows("for the widget"));
            app.Submit();
            Assert.True(Opens("TelleTix.ViewModels.Transactions.Details.Index"));
            app.OnUi(() => { app.Host.PlaceWidget(7); return 0; });
            Assert.True(Opens("TelleTix.ViewModels.Settings.Parts.AndroidWidget") && Shows("WMZ [off]"));
            var lines = app.Text.Split('\n').Select(l => l.Trim()).ToList();
            string Balance(string currency) => currency + " " + lines[lines.IndexOf(currency + " [off]") + 1];
            app.Tap("Black");
            // Saved with none switched on, the form says so and takes the switches again.
            app.Submit();
            Assert.True(Shows(SR.Settings_AndroidWidget_SelectAtLeastOneCurrency));
            app.Tap(SR.Alert_Alert_Ok);
            Assert.True(app.Until(() => Screen.Read().Flip("WMR")) && app.Until(() => Screen.Read().Flip("WMZ")), app.Text);
            app.Submit();

            // Saved, the settings close the app, and the home screen shows the widget.
            Assert.True(app.Until(() => Host.HomeScreen().Contains("WMZ")), Host.HomeScreen());
            Assert.Equal($"[widget 7] widget_black_bg\n{Balance("WMR")}\n{Balance("WMZ")}\n", Host.HomeScreen().Split("---\n")[1].Replace("\r", ""));
            Assert.True(app.OnUi(() => app.Host.TapWidget(7)));
            app.AfterPinUntil(() => RunningApp.Shows("TelleTix.ViewModels.Purses.Index"));

            // Saved again from the settings, the widget shows what they switch on now.
            Open("quaritro://widgetsettings");
            Assert.True(Opens("TelleTix.ViewModels.Settings.Parts.AndroidWidget") && Shows("WMZ [on]"));
            app.OnUi(() => Screen.Read().Flip("WMZ"));
            app.Submit();
            Assert.True(app.Until(() => !Host.HomeScreen().Contains("WMZ")), Host.HomeScreen());
            Assert.Contains(Balance("WMR"), Host.HomeScreen());
        }

        [Fact]
        public void The_launcher_shortcut_opens_the_payments()
        {
            app.GoHome();

            Assert.True(app.OnUi(() => Xamarin.Essentials.AppActions.Tap("quaritro:transfermenu")));
            Assert.True(Opens("TelleTix.ViewModels.Transactions.PaymentsIndex"));
        }
    }
}
