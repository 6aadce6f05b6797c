using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Api.Core;
using App.Core.DevicePlatform;
using App.Core.IncomingEvents;
using App.Core.Security;
using App.Utils;
using TelleTix.Core;
using TelleTix.Core.Ioc;
using TelleTix.Core.Logging;
using TelleTix.Core.Login;
using TelleTix.Core.Model;
using TelleTix.Core.Mvvm;
using TelleTix.Core.Security;
using Xamarin.Forms;

namespace App.Core.Model
{
    /// <summary>
    /// The app's state: which user is signed in and which main page is shown (the login start
    /// when no user is stored, the PIN lock, or the main page). It follows the app's start, sleep
    /// and resume, and holds incoming events back until the main page is shown.
    /// </summary>
    public abstract class AppModel : ObservableObject
    {
        private const string CloseContextActionsMessage = "MyCloseContextActions";

        private readonly PinLockManager _pinLock;
        private readonly ILoginService _login;
        private readonly UserManager _um;
        private readonly IIncomingEventDispatcher _dispatcher;
        private readonly List<IncomingEvent> _pending = new List<IncomingEvent>();

        private AppBase _app;
        private UserModel _currentUser;
        private bool _internetAvailable = true;

        protected AppModel(PinLockManager pinLock, ILoginService login, UserManager um, IIncomingEventDispatcher incomingEventDispatcher)
        {
            _pinLock = pinLock;
            _login = login;
            _um = um;
            _dispatcher = incomingEventDispatcher;
            Instance = this;
        }

        /// <summary>
        /// The model made last; there is one per process.
        /// </summary>
        public static AppModel Instance { get; private set; }

        /// <summary>
        /// Null while no user is signed in.
        /// </summary>
        public UserModel CurrentUser
        {
            get => _currentUser;
            private set => SetProperty(ref _currentUser, value);
        }

        public Page CurrentMainPage { get; private set; }

        public MainPageMode MainPageMode { get; private set; }

        public State State { get; private set; }

        public bool InternetAvailable
        {
            get => _internetAvailable;
            protected set => SetProperty(ref _internetAvailable, value);
        }

        /// <summary>
        /// Navigation of the page shown: the detail of a flyout main page, else the page itself.
        /// </summary>
        public ViewModelNavigation ViewModelNavigation
        {
            get
            {
                var page = CurrentMainPage is FlyoutPage fp ? fp.Detail : CurrentMainPage;
                return page == null ? null : new ViewModelNavigation(page.Navigation);
            }
        }

        public event EventHandler<EventArgs> OnAppResume;

        public bool IsAuthenticated() => CurrentUser != null;

        public bool IsActive() => State == State.Running;

        /// <summary>
        /// Follows the app's lifecycle from now on; the app's start shows the first page.
        /// </summary>
        public void Attach(AppBase app)
        {
            _app = app;
            app.OnStartEvent += (s, e) => Run(Start);
            app.OnSleepEvent += (s, e) => Sleep();
            app.OnResumeEvent += (s, e) => Run(Resume);
        }

        private async void Run(Func<Task> step)
        {
            try
            {
                await step().ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                Logger.Exception(this, ex);
            }
        }

        private async Task Start()
        {
            State = State.Running;
            var ud = GetStoredUser();
            if (ud == null)
            {
                await SetMainPage(MainPageMode.LoginStart).ConfigureAwait(false);
                return;
            }

            await ChangeUser(ud).ConfigureAwait(false);
            OnUserChanged(ud.UserName);
            await SetMainPage(_pinLock.ShouldAskPin() ? MainPageMode.PinLock : MainPageMode.MainPage).ConfigureAwait(false);
        }

        /// <summary>
        /// The user signed in last, else any stored one.
        /// </summary>
        private UserData GetStoredUser()
        {
            var recent = _um.RecentWmid;
            var ud = string.IsNullOrEmpty(recent) ? null : _um.GetUser(recent);
            return ud ?? _um.LoggedWmids.Select(_um.GetUser).FirstOrDefault(x => x != null);
        }

        private void Sleep()
        {
            State = State.Sleep;
            _pinLock.OnSuspend();
        }

        private async Task Resume()
        {
            State = State.Running;
            _pinLock.OnResume();

            if (IsAuthenticated())
            {
                OnResume(CurrentUser.UserName);

                if (MainPageMode == MainPageMode.MainPage && _pinLock.ShouldAskPin())
                {
                    await SetMainPage(MainPageMode.PinLock).ConfigureAwait(false);
                }
            }

            OnAppResume?.Invoke(this, EventArgs.Empty);
        }

        public Task OnPinUnlock()
        {
            _pinLock.OnUnlock();
            return SetMainPage(MainPageMode.MainPage);
        }

        /// <summary>
        /// Stores a user who has just signed in, makes it current and opens the main page; when no
        /// PIN is set yet, the page is told so (ifl).
        /// </summary>
        public async Task AddUser(UserData ud)
        {
            _um.AddUser(ud);
            var ifl = !_pinLock.PinSpecified();

            await ChangeUser(ud).ConfigureAwait(false);
            OnLogin(ud.UserName);
            await SetMainPage(MainPageMode.MainPage, ifl).ConfigureAwait(false);
        }

        /// <summary>
        /// Makes a stored user current and opens a new main page for it; an unknown user changes
        /// nothing.
        /// </summary>
        public async Task SwitchUser(string wmid)
        {
            var ud = _um.GetUser(wmid);
            if (ud == null)
                return;

            await ChangeUser(ud).ConfigureAwait(false);
            OnUserChanged(wmid);
            await SetMainPage(MainPageMode.MainPage).ConfigureAwait(false);
        }

        /// <summary>
        /// Signs the user off. When it was the current user, another stored user takes its place,
        /// or the login start is shown when none is left.
        /// </summary>
        public async Task LogoffUser(string wmid, bool isTokenExpired)
        {
            var ud = _um.GetUser(wmid) ?? (CurrentUser?.UserName == wmid ? CurrentUser.UserData : null);
            if (ud != null)
            {
                await _login.DoLogoff(ud, isTokenExpired).ConfigureAwait(false);
            }

            if (CurrentUser?.UserName != wmid)
                return;

            var next = _um.LoggedWmids.FirstOrDefault(x => x != wmid);
            if (next != null)
            {
                await SwitchUser(next).ConfigureAwait(false);
                return;
            }

            await ToLoginStart().ConfigureAwait(false);
        }

        public async Task LogoffAll(bool ignoreErrors)
        {
            await _login.LogoffAll(ignoreErrors).ConfigureAwait(false);
            await ToLoginStart().ConfigureAwait(false);
        }

        private async Task ToLoginStart()
        {
            var old = CurrentUser;
            CurrentUser = null;
            old?.Clean();

            OnUserChanged(null);
            await SetMainPage(MainPageMode.LoginStart).ConfigureAwait(false);
        }

        private async Task ChangeUser(UserData ud)
        {
            var old = CurrentUser;
            CurrentUser = await _login.DoLogin(ud).ConfigureAwait(false);

            if (old != null && old != CurrentUser)
            {
                old.Clean();
            }
        }

        /// <summary>
        /// Builds the page for the mode on the UI thread and makes it the app's main page. Events
        /// held back are handled once the main page is shown.
        /// </summary>
        protected Task SetMainPage(MainPageMode mode, bool ifl = false)
        {
            return ThreadHelper.RunOnUIThreadAsync(() =>
            {
                var page = CreatePage(mode);
                CurrentMainPage = page;
                MainPageMode = mode;
                (_app ?? Application.Current as AppBase)?.ChangeMainPage(page);

                AfterPageSet(mode, ifl);

                if (mode == MainPageMode.MainPage)
                {
                    HandlePending();
                }

                return Task.CompletedTask;
            });
        }

        protected abstract Page CreatePage(MainPageMode mode);

        protected virtual void AfterPageSet(MainPageMode mode, bool ifl = false)
        {
        }

        /// <summary>
        /// Called when the current user was made current or, with null, when none is left.
        /// </summary>
        protected virtual void OnUserChanged(string user)
        {
        }

        protected virtual void OnResume(string user)
        {
        }

        protected virtual void OnLogin(string user)
        {
        }

        /// <summary>
        /// An event is handled at once when it may be (immediate) or when a user works on the main
        /// page; else it waits for the main page if it can wait, or is dropped.
        /// </summary>
        public void OnIncomingEvent(IncomingEvent e)
        {
            if (e == null)
                return;

            if (e.IsImmediate() || (IsAuthenticated() && MainPageMode == MainPageMode.MainPage))
            {
                _ = _dispatcher.Handle(e);
                return;
            }

            if (e.IsPendingable())
            {
                lock (_pending)
                {
                    _pending.Add(e);
                }
            }
        }

        private void HandlePending()
        {
            IncomingEvent[] events;
            lock (_pending)
            {
                events = _pending.ToArray();
                _pending.Clear();
            }

            foreach (var e in events)
            {
                _ = _dispatcher.Handle(e);
            }
        }

        /// <summary>
        /// Tells the lists to close their open context actions.
        /// </summary>
        public void CloseContextActions()
        {
            MessagingCenter.Send<AppModel>(this, CloseContextActionsMessage);
        }

        public void CheckForUpdates()
        {
            Resolver.Resolve<IDevicePlatform>().CheckForUpdates();
        }
    }
}
