/*
 * Application model that feeds platform signals into check-in reporting and chooses the root page.
 * The constructor queues the scheduler start and the connectivity subscription as background work,
 * and registers home-screen shortcuts whose ids are dispatched as URI incoming events. User
 * change, resume and login each write a journal entry and, for a non-empty user, queue a check-in
 * event. Entering PIN lock stashes the current page in _saved, and a main-page request within the
 * timeout restores it instead of building a new layout.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using App.Core;
using App.Core.DevicePlatform;
using App.Core.Extensions;
using App.Core.IncomingEvents;
using App.Core.Model;
using App.Core.Security;
using App.Utils;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Core.Location;
using TelleTix.Core.Logging;
using TelleTix.Core.Login;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Security;
using TelleTix.ViewModels.Layout;
using TelleTix.ViewModels.Login;
using TelleTix.ViewModels.PinLock;
using TelleTix.Views;
using TelleTix.Views.Layout;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace TelleTix
{
    public sealed class QuaritroAppModel : AppModel
    {
        /// <summary>
        /// How long after SuspendTime a stashed page may still be restored.
        /// </summary>
        private static readonly TimeSpan SavedPageTimeout = TimeSpan.FromMinutes(15);

        private readonly PinLockManager _pinLock;
        private readonly EventHandler<ConnectivityChangedEventArgs> _connectivityTypeChanged;
        private bool _wifiConnected;
        /// <summary>
        /// Main page stashed while the PIN lock page is shown.
        /// </summary>
        private Page _saved;

        public QuaritroAppModel(
            PinLockManager pinLock,
            ILoginService login,
            UserManager um,
            IIncomingEventDispatcher incomingEventDispatcher,
            BackgroungWorkScheduler sch
        )
            : base(
                pinLock,
                login,
                um,
                incomingEventDispatcher
            )
        {
            _pinLock = pinLock;
            // Kept in a field so the same wrapped delegate is subscribed and later removed through
            // the lambda.
            _connectivityTypeChanged = WeakEventHandler.Wrap<ConnectivityChangedEventArgs>(
                Connectivity_ConnectivityChanged,
                h => Connectivity.ConnectivityChanged -= h
            );

            // InternetAvailable gets its first value only when this queued work runs, together
            // with the connectivity subscription.
            BackgroundWork.TryEnqueue(
                () =>
                    {
                        sch.Start();
                        Connectivity.ConnectivityChanged += _connectivityTypeChanged;
                        InternetAvailable = Connectivity.NetworkAccess.HasFlag(NetworkAccess.Internet);
                        return Task.CompletedTask;
                    },
                5000
            );

            // Starting as false makes the first connectivity event that includes WiFi count as a
            // reconnection.
            _wifiConnected = false;
            SetAppActions();
        }

        private async void SetAppActions()
        {
            try
            {
                // Ids are later parsed with new Uri. "app_info1" and "app_info2" have no scheme,
                // so parsing them throws and the error is logged, which leaves only
                // "quaritro:transfermenu" able to be dispatched.
                await AppActions.SetAsync(
                        new[]
                            {
                                new AppAction("app_info1", "App Info", null, "dark__buttons_download"),
                                new AppAction("app_info2", "App Info", null, "assets/dark/buttons/dark__buttons_download.png"),
                                new AppAction("quaritro:transfermenu", "Payments", null, "shortcut_qr")
                            }
                    );

                AppActions.OnAppAction += AppActions_OnAppAction;
            }
            catch (FeatureNotSupportedException)
            {
            }
        }

        private void AppActions_OnAppAction(object sender, AppActionEventArgs e)
        {
            // A handler left on a replaced model detaches itself, so only the current Instance
            // dispatches shortcuts.
            if (Instance != this && Instance is QuaritroAppModel appmodel)
            {
                AppActions.OnAppAction -= AppActions_OnAppAction;
                return;
            }

            Device.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    var uri = new Uri(e.AppAction.Id);

                    // Ids whose scheme the app does not support are dropped without logging.
                    if (Resolver.Resolve<IAppInfo>().IsSupportedScheme(uri))
                    {
                        var ide = new UriIncomingEvent(e.AppAction.Id, EventSource.Other);
                        Instance.OnIncomingEvent(ide);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Exception(this, ex);
                }
            });
        }

        private void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
        {
            var wifiConnected = e.ConnectionProfiles.Contains(ConnectionProfile.WiFi);
            // True only on a change from false to true: a previous false plus WiFi gives true, and
            // a second WiFi event gives false.
            var reconnected = wifiConnected && !_wifiConnected;

            // Runs on both connect and disconnect, while the queued event below needs a
            // reconnection.
            if (wifiConnected != _wifiConnected)
            {
                CheckInUtil.WifiEvent(true);
            }

            if (reconnected)
            {
                CheckInUtil.QueueEventAndStartUpload(CheckInEventType.WifiConnection, 0, null);
            }

            _wifiConnected = wifiConnected;

            InternetAvailable = e.NetworkAccess.HasFlag(NetworkAccess.Internet);
        }

        protected override void OnUserChanged(string user)
        {
            // For a null or empty user no check-in is queued, but the update check still runs.
            CurrentUser?.WriteJournalLogin(null, true);

            if (!string.IsNullOrEmpty(user))
            {
                CheckInUtil.WifiEvent(true);
                CheckInUtil.QueueEventAndStartUpload(CheckInEventType.AppLaunched, 0, user);
            }

            CheckForUpdates();
        }

        protected override void OnResume(string user)
        {
            // Same shape as OnUserChanged, but it passes false, queues AppRestored and skips the
            // update check.
            CurrentUser?.WriteJournalLogin(null, false);

            if (!string.IsNullOrEmpty(user))
            {
                CheckInUtil.WifiEvent(true);
                CheckInUtil.QueueEventAndStartUpload(CheckInEventType.AppRestored, 0, user);
            }
        }

        protected override void OnLogin(string user)
        {
            CurrentUser?.WriteJournalLogin(null, true);

            if (!string.IsNullOrEmpty(user))
            {
                // CheckIn
                CheckInUtil.QueueEventAndStartUpload(CheckInEventType.Authorization, 0, user);
            }
        }

        protected override Page CreatePage(MainPageMode mode)
        {
            switch (mode)
            {
                case MainPageMode.LoginStart:
                    CurrentMainPage.DisposePage();
                    _saved.DisposePage();
                    _saved = null;

                    return new TransparentToolbarNavPage(ViewFactory.CreatePageParallel<Start>(null));

                case MainPageMode.PinLock:
                    // Unlocking within SavedPageTimeout can then show this page again.
                    _saved = CurrentMainPage;
                    return new TransparentToolbarNavPage(ViewFactory.CreatePageParallel<TelleTix.ViewModels.PinLock.Index>(null));

                case MainPageMode.MainPage:
                    return GetOrCreateMainPage();

                default:
                    throw new NotImplementedException(mode.ToString());
            }
        }

        private Page GetOrCreateMainPage()
        {
            var saved = GetSaved();
            if (saved != null)
            {
                // Cleared so the restored page is not disposed by a later LoginStart or rebuild.
                _saved = null;
                return saved;
            }

            CurrentMainPage.DisposePage();
            _saved.DisposePage();
            _saved = null;

            var index = (TelleTix.Views.Layout.Index)ViewFactory.CreatePageParallel<TelleTix.ViewModels.Layout.Index>(null);
            ((TelleTix.ViewModels.Layout.Index)index.BindingContext).Navigation = new ViewModelNavigation(index.Detail.Navigation);

            return index;
        }

        private Page GetSaved()
        {
            // Example: if the app was suspended at 10:00 UTC, a request at 10:14 restores the page
            // and one at 10:16 gets null. A null _pinLock also gives null.
            if (_saved != null && _pinLock?.SuspendTime.Add(SavedPageTimeout) > DateTime.UtcNow)
                return _saved;
            return null;
        }

        protected override void AfterPageSet(MainPageMode mode, bool ifl = false)
        {
            // SetPin is pushed only when the main page is set with ifl true.
            if (ifl && mode == MainPageMode.MainPage)
            {
                Resolver.Resolve<ViewModelNavigation>().PushAsync<SetPin>(false);
            }
        }
    }
}
