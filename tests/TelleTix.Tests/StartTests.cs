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
        /// process's): with no user stored the first page is the login start, and its sign-in
        /// button opens the password form with its two entries.
        /// </summary>
        [StartFact]
        public void The_launcher_runs_the_init_queue_shows_the_login_start_and_a_tap_opens_the_password_form()
        {
            var context = SynchronizationContext.Current;
            var server = new StandInServer();
            try
            {
                Host.Start(Path.Combine(Path.GetTempPath(), "telletix-start-" + Guid.NewGuid().ToString("N")), server.Url);
                Assert.True(Until(() => Shows("TelleTix.ViewModels.Login.Start")));

                Assert.True(Screen.Read().Tap(SR.Login_Start_WmLoginBtn));
                Assert.True(Until(() => Shows("TelleTix.ViewModels.Login.Password")));
                Assert.True(Until(() => Screen.Read().Type(2, "x")));
            }
            finally
            {
                server.DisposeAsync().AsTask().Wait();
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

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
