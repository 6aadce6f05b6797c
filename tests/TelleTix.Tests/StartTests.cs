using TelleTix.DeviceStandIn;
using Xunit;

namespace TelleTix.Tests
{
    [Collection("Resolver")]
    public class StartTests
    {
        /// <summary>
        /// The launcher runs the init queue and, with no user stored, shows the login start; its
        /// sign-in button opens the password form; a wrong password is refused with the server's
        /// message in the app's alert; the right one, after a new PIN, reaches the purses home
        /// with the seed balances. The start has made the channel pushes are shown on, and it vibrates.
        /// </summary>
        [StartFact]
        public void A_seed_user_signs_in_through_the_login_form_to_the_purses_home_and_a_wrong_password_is_refused()
        {
            var app = RunningApp.Instance;

            Assert.True(app.LoginStartShown);
            Assert.True(app.PasswordFormShown);
            Assert.Contains("Invalid login or password", app.Refusal);
            Assert.Contains("Z100000000011 | Main | 150 | WMZ", app.Home);
            Assert.Contains("R100000000012 | 5 000 | WMR", app.Home);
            // A card whose balance is to be shown lists it.
            Assert.Contains("**** 0001 | Demo card | 20 | USD", app.Home);
            var channels = app.OnUi(() => ((Android.App.NotificationManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.NotificationService)).Channels);
            Assert.True(channels.ContainsKey(TelleTix.Push.NotificationHelper.NotificationChannelId));
            Assert.True(channels.ContainsKey(AppMainActivity.NotificationSilentChannelId));
            // Android's pattern is delay, on, off, on …: the sounding channel has an on segment.
            var pattern = channels[TelleTix.Push.NotificationHelper.NotificationChannelId].VibrationPattern;
            Assert.True(pattern.Length > 1 && pattern[1] > 0);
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
