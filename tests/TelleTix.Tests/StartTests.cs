using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Android.OS;
using TelleTix.DeviceStandIn;
using Xamarin.Forms;
using Xunit;

namespace TelleTix.Tests
{
    [Collection("Resolver")]
    public class StartTests
    {
        [StartFact]
        public void With_no_user_stored_the_launcher_comes_up_on_the_login_start()
        {
            var context = SynchronizationContext.Current;
            try
            {
                // No server listens there: the login start needs none.
                var port = new TcpListener(IPAddress.Loopback, 0);
                port.Start();
                var api = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/";
                port.Stop();

                Host.Start(Path.Combine(Path.GetTempPath(), "telletix-start-" + Guid.NewGuid().ToString("N")), api);

                Assert.True(Looper.MainLooper.PumpUntil(() => Application.Current?.MainPage != null, TimeSpan.FromSeconds(60)));
                var start = Assert.IsAssignableFrom<NavigationPage>(Application.Current.MainPage).CurrentPage;
                Assert.Equal("TelleTix.ViewModels.Login.Start", start.BindingContext?.GetType().FullName);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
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
