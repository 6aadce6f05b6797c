using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Resx;
using TelleTix.DeviceStandIn;
using Xamarin.Forms;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("TelleTix.Tests.RequestsFirst", "TelleTix.Tests")]

namespace TelleTix.Tests
{
    /// <summary>The tests of the running app (they share it, one at a time).</summary>
    [CollectionDefinition("Resolver", DisableParallelization = true)]
    public class ResolverCollection
    {
    }

    /// <summary>
    /// The tests that set the app-wide resolver themselves run before the app starts, which sets
    /// it for good.
    /// </summary>
    public sealed class RequestsFirst : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections) =>
            collections.OrderBy(c => c.DisplayName == "Requests" ? 0 : 1);
    }

    /// <summary>
    /// The app as the device runs it, once per process (its init queue and UI thread are the
    /// process's): started from its launcher against the server stand-in on a UI thread of its
    /// own, and signed in through the login form as alpha, first with a wrong password. What the
    /// start showed on the way is kept for StartTests; the job tests go on from the purses home.
    /// </summary>
    public sealed class RunningApp
    {
        private static readonly Lazy<RunningApp> Started = new Lazy<RunningApp>(() => new RunningApp());

        public static RunningApp Instance => Started.Value;

        private readonly SynchronizationContext _ui;

        /// <summary>What ended the UI loop, if something did.</summary>
        private Exception _loopEnded;

        public StandInServer Server { get; } = new StandInServer();
        public Host Host { get; private set; }

        public bool LoginStartShown { get; }
        public bool PasswordFormShown { get; }
        public string Refusal { get; }
        public string Home { get; }

        private RunningApp()
        {
            var ready = new TaskCompletionSource<SynchronizationContext>();
            var thread = new Thread(() =>
            {
                try
                {
                    Host = Host.Start(Path.Combine(Path.GetTempPath(), "telletix-app-" + Guid.NewGuid().ToString("N")), Server.Url);
                    ready.SetResult(SynchronizationContext.Current);
                    Looper.Loop();
                }
                catch (Exception e)
                {
                    _loopEnded = e;
                    ready.TrySetException(e);
                }
            }) { IsBackground = true, Name = "UI" };
            thread.Start();
            _ui = ready.Task.Result;

            LoginStartShown = Until(() => Shows("TelleTix.ViewModels.Login.Start"));
            Tap(SR.Login_Start_WmLoginBtn);
            PasswordFormShown = Until(() => Shows("TelleTix.ViewModels.Login.Password"));
            Type(1, "alpha");
            Type(2, "alpha-wrong");
            Submit();
            Until(() => Screen.Read().ToString().Contains("--- popup ---"));
            Refusal = Text;
            Tap(SR.Alert_Alert_Ok);
            Type(2, "alpha-pass-1");
            Submit();
            // A new account sets its PIN: four digits, then again.
            Until(() => Shows("TelleTix.ViewModels.PinLock.SetPin"));
            foreach (var digit in "1357")
                Tap(digit.ToString());
            Until(() => Screen.Read().ToString().Contains(SR.Settings_PinLock_PinConfirm));
            foreach (var digit in "1357")
                Tap(digit.ToString());
            Until(() => Shows("TelleTix.ViewModels.Purses.Index") && Screen.Read().ToString().Contains("Z100000000011"));
            Home = Text;
        }

        /// <summary>
        /// Back to alpha's purses home, as a user gets there: alpha's account switched back to
        /// (where a test stopped on another), the PIN lock unlocked, popups and dialogs closed,
        /// back through the pages pushed, then the bottom menu's purses tab.
        /// </summary>
        public void GoHome()
        {
            var model = global::App.Core.Model.AppModel.Instance;
            if (OnUi(() => model.CurrentUser?.UserName) is string user && user != "100000000001")
            {
                OnUi(() => model.SwitchUser("100000000001")).Wait();
                Assert.Equal("100000000001", OnUi(() => model.CurrentUser?.UserName)); // else alpha was signed off
            }
            Until(() =>
            {
                // A toast closes by itself, and the app's back passes it by (AppMainActivity.SendBackPressed).
                if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Any(p => !(p is TelleTix.Core.Popup.ToastPage)) || Android.App.Dialog.Showing.Count > 0
                    || Application.Current.MainPage.Navigation.ModalStack.Count > 0 || Visible()?.Navigation.NavigationStack.Count > 1)
                {
                    Host.Back();
                    return false;
                }
                if (Unlock())
                    return false;
                return Shows("TelleTix.ViewModels.Purses.Index") || Screen.Read().Tap(SR.MainMenu_Purses) && false;
            });
        }

        /// <summary>Polls the server (through the app's request classes) until this holds, for a minute at most.</summary>
        public static async Task<bool> Eventually(Func<Task<bool>> done)
        {
            for (var end = DateTime.UtcNow.AddSeconds(60); DateTime.UtcNow < end; await Task.Delay(100))
                if (await done())
                    return true;
            return false;
        }

        /// <summary>On the PIN lock, enters the PIN once the pad takes keys; false on any other screen.</summary>
        private static bool Unlock()
        {
            if (!(Visible()?.BindingContext is TelleTix.ViewModels.PinLock.Index pin))
                return false;
            if (pin.Enabled && string.IsNullOrEmpty(pin.Value))
                "1357".All(digit => Screen.Read().Tap(digit.ToString()));
            return true;
        }

        /// <summary>
        /// Waits until this shows; back in the app after a while (a link or notification opened
        /// from outside), the PIN is entered when the lock asks for it.
        /// </summary>
        public void AfterPinUntil(Func<bool> shown) => Assert.True(Until(() => !Unlock() && shown()), Text);

        /// <summary>Runs on the UI thread and waits for it.</summary>
        public T OnUi<T>(Func<T> f)
        {
            if (SynchronizationContext.Current == _ui)
                return f();
            if (_loopEnded != null)
                throw new InvalidOperationException("The UI loop has ended.", _loopEnded);
            var done = new TaskCompletionSource<T>();
            _ui.Post(_ =>
            {
                try { done.SetResult(f()); }
                catch (Exception e) { done.SetException(e); }
            }, null);
            if (!done.Task.Wait(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("The UI thread does not answer (its loop ended or is stuck).", _loopEnded);
            return done.Task.Result;
        }

        /// <summary>Waits (the UI loop going on) until this is true on the UI thread.</summary>
        public bool Until(Func<bool> done, int seconds = 60)
        {
            var end = DateTime.UtcNow.AddSeconds(seconds);
            while (!OnUi(done))
            {
                if (DateTime.UtcNow > end)
                    return false;
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>What the screen shows now.</summary>
        public string Text => OnUi(() => Screen.Read().ToString());

        /// <summary>Taps what shows this text, once it shows; a test stops where nothing shows it.</summary>
        public bool Tap(string text) => Until(() => Screen.Read().Tap(text)) ? true : throw new Xunit.Sdk.XunitException("Nothing to tap shows \"" + text + "\":\n" + Text);

        public bool Type(int number, string text) => Until(() => Screen.Read().Type(number, text)) ? true : throw new Xunit.Sdk.XunitException("No field " + number + " to type in:\n" + Text);

        /// <summary>
        /// Taps the form's round main-action button once it is enabled (a form loading or
        /// submitting turns it off, and a tap then does nothing, as on a phone).
        /// </summary>
        public bool Submit()
        {
            Until(() => !(Visible()?.BindingContext is TelleTix.ViewModels.ViewModelBase vm) || vm.MainActionEnabled);
            return Tap(OnUi(() => Screen.IconText(CommonImageHelper.Fab.Ok)));
        }

        /// <summary>The page on screen: the innermost page of the main page's navigation.</summary>
        public static Page Visible()
        {
            var page = Application.Current?.MainPage;
            while (page is NavigationPage || page is FlyoutPage)
                page = page is NavigationPage n ? n.CurrentPage : ((FlyoutPage)page).Detail;
            return page;
        }

        /// <summary>Whether the page on screen is the screen of this view model (or one derived from it).</summary>
        public static bool Shows(string viewModel)
        {
            for (var t = Visible()?.BindingContext?.GetType(); t != null; t = t.BaseType)
                if (t.FullName == viewModel)
                    return true;
            return false;
        }
    }
}
