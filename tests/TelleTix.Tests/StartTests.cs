using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading;
using Android.OS;
using Resx;
using TelleTix.DeviceStandIn;
using Xamarin.Forms;
using Xunit;

namespace TelleTix.Tests
{
    [Collection("Resolver")]
    public class StartTests
    {
        /// <summary>
        /// The app starts once per process (the launcher's init queue and the UI thread are the
        /// process's), so the start, the refused sign-in and the sign-in are one run.
        /// </summary>
        [StartFact]
        public void The_launcher_shows_the_login_start_refuses_a_wrong_password_and_signs_in_to_the_purses()
        {
            var context = SynchronizationContext.Current;
            var server = new StandInServer();
            try
            {
                Host.Start(Path.Combine(Path.GetTempPath(), "telletix-start-" + Guid.NewGuid().ToString("N")), server.Url);
                Assert.True(Until(() => Shows("TelleTix.ViewModels.Login.Start")));

                Assert.True(Screen.Read().Tap(SR.Login_Start_WmLoginBtn));
                Assert.True(Until(() => Shows("TelleTix.ViewModels.Login.Password")));
                SignIn("alpha", "wrong-pass");
                Assert.True(Until(() => Screen.Read().ToString().Contains("Invalid login or password")));
                Assert.True(Screen.Read().Tap(SR.Alert_Alert_Ok));
                Assert.True(Shows("TelleTix.ViewModels.Login.Password"));

                SignIn("alpha", "alpha-pass-1");
                Assert.True(Until(() => Shows("TelleTix.ViewModels.Purses.Index")));
                var home = Visible().BindingContext;
                var items = (IEnumerable)home.GetType().GetProperties().First(p => p.Name == "Items").GetValue(home);
                Assert.True(Until(() => Numbers(items).Contains("Z100000000011") && Numbers(items).Contains("R100000000012")));
            }
            finally
            {
                server.DisposeAsync().AsTask().Wait();
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        static void SignIn(string login, string password)
        {
            var screen = Screen.Read();
            Assert.True(screen.Type(1, login) && screen.Type(2, password));
            Assert.True(screen.Tap(SR.Login_Password_Login));
        }

        /// <summary>The purse numbers of the home's rows, within their groups.</summary>
        static string[] Numbers(IEnumerable items) => items.Cast<object>()
            .SelectMany(x => x is IEnumerable g && !(x is string) ? g.Cast<object>() : new[] { x })
            .Select(x => x.GetType().GetProperty("PurseNumber")?.GetValue(x) as string).ToArray();

        static bool Until(Func<bool> done) => Looper.MainLooper.PumpUntil(done, TimeSpan.FromSeconds(60));

        /// <summary>The page on screen: the innermost page of the main page's navigation.</summary>
        static Page Visible()
        {
            var page = Application.Current?.MainPage;
            while (page is NavigationPage || page is FlyoutPage)
                page = page is NavigationPage n ? n.CurrentPage : ((FlyoutPage)page).Detail;
            return page;
        }

        /// <summary>Whether the page on screen is the screen of this view model (or one derived from it).</summary>
        static bool Shows(string viewModel)
        {
            for (var t = Visible()?.BindingContext?.GetType(); t != null; t = t.BaseType)
                if (t.FullName == viewModel)
                    return true;
            return false;
        }
    }

    /// <summary>Skipped until the build holds the launcher activity, i.e. until the start chain compiles.</summary>
    public sealed class StartFactAttribute : FactAttribute
    {
        public StartFactAttribute()
        {
            if (Host.FindLauncher() == null)
            {
                Skip = "the start chain (MainApplication, MainActivity and what they need) is kept out of the build";
            }
        }
    }
}
