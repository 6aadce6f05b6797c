using System;
using System.Threading.Tasks;
using Api.Core;
using App.Core.Exceptions;
using App.Utils;
using TelleTix.Core;

namespace App.Core.Model
{
    public abstract class LoadableData : ObservableObject, ILoadableData
    {
        public static readonly TimeSpan DayValidity = TimeSpan.FromDays(1);

        public static readonly TimeSpan MonthValidity = TimeSpan.FromDays(30);

        public static readonly TimeSpan HourValidity = TimeSpan.FromHours(1);

        public static readonly TimeSpan ForeverValidity = TimeSpan.FromDays(7);

        /// <summary>
        /// Time to live for items in list.
        /// </summary>
        public static readonly TimeSpan ListValidity = TimeSpan.FromMinutes(5);

        /// <summary>
        /// For use with each request for frequently changing data.
        /// </summary>
        public static readonly TimeSpan PerRequestValidity = TimeSpan.FromSeconds(1);

        /// <summary>
        /// One executor instance is shared by every LoadableData subclass and every instance, since
        /// the field is static.
        /// </summary>
        protected static readonly SingletonTaskExecutor SingletonTaskExecutor = new SingletonTaskExecutor();
        
        /// <summary>
        /// Implementations fetch fresh data and publish it; the mode is passed through unchanged to
        /// the loader.
        /// </summary>
        public abstract Task Load(ApiRequestMode mode = ApiRequestMode.Default);
    }

    /// <summary>
    /// Wraps a loader delegate and exposes its last successful result through the observable Data
    /// property.
    /// </summary>
    public abstract class LoadableData<TVal> : LoadableData
    {
        protected readonly Func<UserModel, ApiRequestMode, Task<TVal>> _func;

        public TVal Data
        {
            get { return _data; }
            // SetProperty raises change notification, so bound views update whenever a load
            // succeeds.
            private set { SetProperty(ref _data, value); }
        }

        private TVal _data;

        // ReSharper disable once MemberCanBePrivate.Global
        protected UserModel User { get; }

        // ReSharper disable once MemberCanBeProtected.Global
        protected LoadableData(UserModel api, Func<UserModel, ApiRequestMode, Task<TVal>> func)
        {
            User = api;
            _func = func;
        }

        /// <summary>
        /// this method is need to load data in another context, not in UI-context,
        /// because in wp context.Post deadlocks the app.
        /// </summary>
        // ReSharper disable once MemberCanBePrivate.Global
        public Task StartBackgroundLoad(ApiRequestMode mode = ApiRequestMode.Default)
        {
            // Task.Run moves the load off the caller's context, and the wrapper swallows API
            // exceptions, so a failed background load leaves Data unchanged.
            return Task.Run(() => ApiExceptionIgnoreTaskHelper.Wrap(Load(mode)));
        }

        public override async Task Load(ApiRequestMode mode = ApiRequestMode.Default)
        {
            var data = await _func(User, mode).ConfigureAwait(false);

            // A null result is treated as a failed load, so Data is never overwritten with null by
            // Load.
            if (data == null)
            {
                throw new ViewModelInitException(null);
            }

            // SetData is virtual, so subclasses can post-process or filter the value before it is
            // published.
            SetData(data);
        }

        /// <summary>
        /// Loads the data and returns it.
        /// </summary>
        public async Task<TVal> Get(ApiRequestMode mode = ApiRequestMode.Default)
        {
            await Load(mode).ConfigureAwait(false);
            return Data;
        }

        protected virtual void SetData(TVal data)
        {
            Data = data;
        }
    }
}
