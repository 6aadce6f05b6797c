using System;
using System.Threading;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Handlers;
using App.Core.Caching;
using TelleTix.Core;
using TelleTix.Core.Caching;
using TelleTix.Core.Ioc;

namespace App.Core
{
    /// <summary>
    /// One signed-in user (or none): runs the user's API requests through the handler chain the
    /// factory builds for it and holds the user's own cache and the cache shared by all users.
    /// </summary>
    public class UserModel
    {
        protected readonly IAsyncCache _userCache;
        protected readonly IAsyncCache _commonCache;

        private readonly bool _background;
        private IApiRequestHandler _handler;

        public UserModel(UserData ud, bool background)
        {
            UserData = ud;
            _background = background;

            // Without a user there is no database to open.
            if (ud != UserData.NoUser)
            {
                var cm = Resolver.Resolve<SqliteCacheManager>();
                _userCache = cm.CreateUserCache(ud);
                _commonCache = cm.CreateCommonCache(SqliteCacheManager.CommonCacheName);
            }
        }

        /// <summary>
        /// Replaced when the access token is refreshed; later requests carry the new token.
        /// </summary>
        public UserData UserData { get; set; }

        public string UserName => UserData?.UserName;

        public string Wmid => UserName;

        /// <summary>
        /// Built on the first request, so a model can be made before the container is complete.
        /// </summary>
        private IApiRequestHandler Handler
            => _handler ?? (_handler = Resolver.Resolve<IApiRequestHandlerFactory>().Create(this, _background));

        /// <summary>
        /// Runs the request as this user and returns its result. purpose: whether the caller's
        /// context is resumed after the call (false for loads that need no UI thread).
        /// </summary>
        public async Task<TResult> Execute<TResult, TApi>(ApiRequestContext<TResult, TApi> request, bool purpose = true)
            where TApi : class
        {
            request.UserData = UserData;
            await Handler.Apply(request).ConfigureAwait(purpose);
            return request.Result;
        }

        public Task Execute<TApi>(ApiRequestContext<TApi> request, bool purpose = true) where TApi : class
        {
            return Execute<object, TApi>(request, purpose);
        }

        /// <summary>
        /// Writes the logon to the user's journal; a model without journal writes nothing.
        /// </summary>
        public virtual void WriteJournalLogin(string msg = null, bool force = false)
        {
        }

        /// <summary>
        /// Called when the model stops being used (logoff or switch of user); the next request
        /// builds a new handler chain.
        /// </summary>
        public virtual void Clean()
        {
            _handler = null;
        }

        protected static Lazy<T> CreateDataSource<T>(Func<T> func)
        {
            // Each source is built once, on first use, even when first read from several threads.
            return new Lazy<T>(func, LazyThreadSafetyMode.ExecutionAndPublication);
        }
    }
}
