/*
 * Builds the side menu and tracks a badge count and a shake gesture. The menu holds a profile item
 * plus the enabled feature items, all in one source list that the constructor sorts by Order and
 * binds to Menu on the dispatcher. BindModel sums notification counters into BadgeCount and
 * rebuilds the menu when features or enabled menu items change. The first instance in the process
 * runs BindModel one second late on a thread pool thread. Shake listening runs only while the view
 * is visible, and Dispose detaches the resume and shake handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using App.Core.DevicePlatform;
using Resx;
using App.Core.Model;
using App.Core.Settings;
using App.Extensions;
using App.Utils;
using App.Utils.Extensions;
using DynamicData;
using DynamicData.Binding;
using Xamarin.Essentials;
using Xamarin.Forms;
using TelleTix.Core.AppMenu;
using TelleTix.Core.Dialogs;
using TelleTix.Core.Messages;
using TelleTix.Core.Model;
using TelleTix.Core.Settings;
using TelleTix.Extensions;
using Device = Xamarin.Forms.Device;
using TelleTix.Core.Ioc;
using TelleTix.Core;
using TelleTix.Pages;
using TelleTix.ViewModels.SelfInfo;
using TelleTix.ViewModels.Transactions;
using TelleTix.Core.Mvvm;

namespace TelleTix.ViewModels.Layout
{
    public class Index : LayoutBase
    {
        /// <summary>
        /// Shakes needed to open the payments page, and also the length in seconds of the timer
        /// that resets the count.
        /// </summary>
        private const int ShakeRequired = 2;
        private readonly AppModel _model;
        private readonly IDevicePlatform _platform;
        private readonly QuaritroUserModel _user;
        private readonly QuaritroClientSettings _sett;
        private readonly NotificationsModel _nm;
        /// <summary>
        /// Static, so only the first Index created in the process takes the delayed binding path
        /// and passes true to CreateMenu; later instances bind at once.
        /// </summary>
        private static bool _firstLoad = true;
        /// <summary>
        /// Set to false after the accelerometer throws FeatureNotSupportedException, so later start
        /// and stop calls skip the sensor.
        /// </summary>
        private bool _shakeSupported = true;
        
        /// <summary>
        /// Wrapped handlers are kept in fields so Dispose can detach the same delegate instances
        /// the constructor attached.
        /// </summary>
        private readonly EventHandler<EventArgs> _onAppResumeFn;
        private readonly EventHandler _onShakeFn;
        private int _shakeCount = 0;
        private DateTime _shakeStarted;
        /// <summary>
        /// The single store of menu items: the constructor's pipeline binds it into Menu, and
        /// BindModel replaces its whole contents on rebuild.
        /// </summary>
        private readonly SourceList<MenuItem> _menuSl;
        /// <summary>
        /// Refers to the profile item from the latest CreateMenu call, so UpdateAvatar changes the
        /// item that is in the menu now.
        /// </summary>
        private UserInfoMenuItem? _userInfoItem;

        public Index(AppModel model, IDevicePlatform platform, QuaritroUserModel user,
            QuaritroClientSettings sett)
        {
            _model = model;
            _platform = platform;
            _user = user;
            _sett = sett;
            // The stored setting records the expanded state, so it is inverted here.
            IsCollapsed = !_sett.FlyoutExpanded;
            _nm = user.Notifications;

            // Создание меню.
            _menuSl = new SourceList<MenuItem>();
            // Items are added before the pipeline below connects, so they arrive as its first
            // change set.
            _menuSl.AddRange(CreateMenu(_firstLoad));
            if (_firstLoad)
            {
                _firstLoad = false;
                // On the first instance only BindModel waits, one second on a thread pool thread;
                // the menu itself is already filled, so the badge and feature-driven rebuilds
                // start late.
                ThreadPool.QueueUserWorkItem(async s =>
                {
                    await Task.Delay(1000).ConfigureAwait(false);
                    BindModel();
                });
            }
            else
            {
                BindModel();
            }

            // Связываем через bind.
            _menuSl
                .Connect()
                .Sort(SortExpressionComparer<MenuItem>
                    .Ascending(x => x.Order))
                .MyObserveOnDispatcher()
                .BindFast(out var col, false, 25)
                .Subscribe();

            // col comes from the pipeline above, which sorts by Order and observes on the
            // dispatcher before binding, so Menu keeps CreateMenu's sequence after each rebuild.
            Menu = col!;
                

            // Each wrapper gets a callback that removes it from its event source: the model's
            // OnAppResume here, Accelerometer.ShakeDetected below.
            _onAppResumeFn =
                WeakEventHandler.Wrap<EventArgs, AppModel>(ModelOnOnAppResume, model, (m, h) => m.OnAppResume -= h);
            
            _onShakeFn = 
                WeakEventHandler.Wrap(AccelerometerOnShakeDetected, h => Accelerometer.ShakeDetected -= h);

            _model.OnAppResume += _onAppResumeFn;
            Accelerometer.ShakeDetected += _onShakeFn;
        }

        /// <summary>
        /// Builds a full new menu: the profile item first, then one item per enabled feature, then
        /// Order is set from list position. With three features, the profile gets Order 0 and the
        /// features get 1, 2 and 3. firstLoad is only forwarded to ToMenuItem.
        /// </summary>
        private List<MenuItem> CreateMenu(bool firstLoad)
        {
            var menuList = new List<MenuItem>();
            
            // Copies the user name and shows a toast built from the format resource and that name.
            var copyCommand = new Command(() =>
            {
                Resolver.Resolve<IClipboardService>()
                    .CopyToClipboard(_user.UserName);
                UserDialogsHelper.Toast(string.Format(SR.CopiedtoClipboardFormat, _user.UserName));
            });
            var userInfoItem = new UserInfoMenuItem
            {
                Title = SR.MainMenu_Profile,
                Details = GetWmidString(),
                IconSource = ImageExtensions.GetCorrIcon(_user.UserName),
                NavigateCommand = new Command(async () =>
                {
                    await Navigate<SelfInfo.SelfInfo>().ConfigureAwait(false);
                }),
                CopyWmidCommand = copyCommand
            };

            // Replaced on every rebuild, so only the newest profile item receives avatar updates.
            _userInfoItem = userInfoItem;

            menuList.Add(userInfoItem);
            
            // Меню товаров и сервисов.
            var items = AppMenuHelper.GetEnabled(_sett, _user!.AvailableFeatures.Data);
            // Добавление
            menuList.AddRange(items.Select(x => x.ToMenuItem(_nm, firstLoad, CallOnNavigate)));

            for (var i = 0; i < menuList.Count; i++)
            {
                menuList[i].Order = i;
            }
            
            return menuList;
        }


        /// <summary>
        /// Sets up two badge streams. One sums events and WmDebt, and the other sums invoices,
        /// transactions, messages and notifications. Each term goes through GetIfFlagged with its
        /// own NotificationCounterExcludes flag, and every stream is re-read when
        /// NotificationCounterExcludes changes. Both streams are tied to this instance by
        /// ToWeakObservable.
        /// </summary>
        private void BindModel()
        {
            var evt = _nm!.MyWhenAnyPropertyChanged(nameof(_nm.Events), nameof(_nm.WmDebt),
                nameof(_nm.NotificationCounterExcludes))
                .Select(x =>
                    x.GetIfFlagged(NotificationCounterExcludes.CaldeTor, x.Events)
                    + x.GetIfFlagged(NotificationCounterExcludes.WmDebt, x.WmDebt))
                .ToWeakObservable(this);

            var msg = _nm.MyWhenAnyPropertyChanged(nameof(_nm.TotalInInvoices),
                    nameof(_nm.TotalOutInvoices), nameof(_nm.TotalTransactions),
                    nameof(_nm.Messages), nameof(_nm.Notifications), nameof(_nm.NotificationCounterExcludes))
                .Select(x =>
                    x.GetIfFlagged(NotificationCounterExcludes.InInvoices, x.TotalInInvoices)
                    + x.GetIfFlagged(NotificationCounterExcludes.OutInvoices, x.TotalOutInvoices)
                    + x.GetIfFlagged(NotificationCounterExcludes.Transactions, x.TotalTransactions)
                    + x.GetIfFlagged(NotificationCounterExcludes.Messages, x.Messages)
                    + x.GetIfFlagged(NotificationCounterExcludes.Notifications, x.Notifications))
                .ToWeakObservable(this);
            
            // CombineLatest emits only after both streams have produced a value, then sums the
            // latest pair; an events sum of 2 and a messages sum of 5 give BadgeCount 7.
            var bdg = Observable.CombineLatest(evt, msg)
                .Select(x => x.Sum())
                .ToWeakObservable(this);

            bdg.Subscribe(x =>
            {
                BadgeCount = x;
            });

            // Обновим сервисы и обновим меню в случае смены значения в конфиге.
            var availableFeatures = _user.AvailableFeatures.MyWhenAnyPropertyChanged(nameof(_user.AvailableFeatures.Data))
                .Select(x => 1).ToWeakObservable(this);
            // Skip(1) drops the first emission from the settings stream; the features stream has
            // no skip, so every emission it makes triggers a rebuild.
            var sett = _sett.MyWhenAnyPropertyChanged(nameof(QuaritroClientSettings.EnabledMenuItems))
                .Skip(1)
                .Select(x => 1).ToWeakObservable(this);

            // Either trigger rebuilds the whole menu with firstLoad false and hands the new list
            // to _menuSl.Update.
            Observable.Merge(sett, availableFeatures)
                .Subscribe(x =>
                    _menuSl?.Update(CreateMenu(false)));
        }

        /// <summary>
        /// Starts the sensor at the fastest rate only if it is supported and not already running.
        /// An unsupported device turns off further attempts, and any other exception is discarded.
        /// </summary>
        private void StartShakeListening()
        {
            try
            {
                if (_shakeSupported && !Accelerometer.IsMonitoring)
                {
                    Accelerometer.Start(SensorSpeed.Fastest);
                }
            }
            catch (FeatureNotSupportedException)
            {
                _shakeSupported = false;
            }
            catch
            { }
        }

        /// <summary>
        /// Mirrors StartShakeListening: it stops only a running sensor and gives up for good on
        /// FeatureNotSupportedException.
        /// </summary>
        private void StopShakeListening()
        {
            try
            {
                if (_shakeSupported && Accelerometer.IsMonitoring)
                {
                    Accelerometer.Stop();
                }
            }
            catch (FeatureNotSupportedException)
            {
                _shakeSupported = false;
            }
            catch
            {
            }
        }

        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            StartShakeListening();
        }

        public override void OnViewDisappearing()
        {
            base.OnViewDisappearing();
            StopShakeListening();
        }

        public void UpdateAvatar()
        {
            if (_user != null && _userInfoItem != null)
            {
                _userInfoItem.IconSource = null;
                _userInfoItem.IconSource = ImageExtensions.GetCorrIcon(_user.UserName);
            }
        }
        
        /// <summary>
        /// Shakes are ignored when the gesture is off in settings or the payments page is already
        /// current. The first shake records the time and starts a one-shot timer of ShakeRequired
        /// seconds. If a second shake arrives before the timer fires, the count reaches 2, resets,
        /// the phone vibrates for 100 and the payments page opens on the main thread. Shakes at 0 s
        /// and 1.2 s navigate. With shakes at 0 s and 2.5 s, the timer has already reset the count,
        /// so the second shake starts a new window.
        /// </summary>
        private void AccelerometerOnShakeDetected(object? sender, EventArgs e)
        {
            if (!_sett.EnableShakeGesture)
                return;

            if (Navigation.Current is PaymentsIndex)
                return;

            // Для срабатывания необходимо выполнить двойное
            // встряхивание в течении 2 секунд примерно.
            if (_shakeCount == 0)
            {
                var now = DateTime.UtcNow;
                _shakeStarted = now;
                Device.StartTimer(TimeSpan.FromSeconds(ShakeRequired), () =>
                {
                    // Resets the count only if no later window has moved _shakeStarted past this
                    // timer's start; returning false stops the timer after one run.
                    if (_shakeStarted <= now)
                    {
                        _shakeCount = 0;
                    }

                    return false;
                });
            }

            _shakeCount++;
            if (_shakeCount >= ShakeRequired)
            {
                _shakeCount = 0;
                _platform.Vibrate(100);
                Device.BeginInvokeOnMainThread(
                    async () => { 
                        await Navigate<PaymentsIndex>().ConfigureAwait(false);
                    });
            }
        }

        /// <summary>
        /// On resume, a notifications update is scheduled and the message queue runner is started
        /// on a thread pool thread without awaiting it.
        /// </summary>
        private void ModelOnOnAppResume(object? sender, EventArgs eventArgs)
        {
            // На восстановлении приложения пробуем обновить данные, если они устарели.
            _nm.ScheduleUpdateNotifications();
            
            ThreadPool.QueueUserWorkItem(async s =>
            {
                await MessageQueueBackgroundRunner.Run();
            });
        }

        private string GetWmidString()
        {
            return "WMID: " + _user.UserName;
        }
        
        /// <summary>
        /// Base disposal runs first, then both wrapped handlers are removed from their event
        /// sources.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            Accelerometer.ShakeDetected -= _onShakeFn;
            _model.OnAppResume -= _onAppResumeFn;
        }
    }
}
