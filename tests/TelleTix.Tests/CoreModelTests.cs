using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Api.Core;
using Api.Core.Exceptions;
using Api.Core.Handlers;
using App.Core;
using App.Core.Api.Handlers;
using App.Core.Exceptions;
using App.Core.Model;
using MessagePack.Resolvers;
using SQLite;
using TelleTix.Core;
using TelleTix.Core.Caching;
using Xunit;

namespace TelleTix.Tests
{
    public class CoreModelTests
    {
        [Fact]
        public async Task A_cached_source_answers_each_mode_from_the_cache_the_api_or_both()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            var cache = new SingletonAsyncCacheWrapper(new AsyncSqLiteCache(new SqLiteDb(path),
                new global::App.Core.Serialization.MessagePackSerializer(StandardResolver.Instance)));
            var user = new UserModel(UserData.NoUser, true);
            var calls = 0;
            var fail = false;
            var ds = new CacheableItemDataSource<string>(cache, user, "k", (u, m) =>
            {
                calls++;
                return fail ? throw new ApiCallException(503, "down") : Task.FromResult("v" + calls);
            }, TimeSpan.FromHours(1));

            await Assert.ThrowsAsync<ViewModelInitException>(() => ds.Load(ApiRequestMode.CacheOnly));
            Assert.Equal("v1", await ds.Get());
            Assert.Equal("v1", await ds.Get());
            Assert.Equal(1, calls);
            Assert.Equal("v2", await ds.Get(ApiRequestMode.Refresh));

            ds.InvalidateCache();
            Assert.Equal("v3", await ds.Get());
            Assert.Equal("v3", await ds.Get(ApiRequestMode.CacheElseWeb));

            fail = true;
            Assert.Equal("v3", await ds.Get(ApiRequestMode.WhenFailedIfNoCache));
            await Assert.ThrowsAsync<ApiCallException>(() => ds.Load(ApiRequestMode.Refresh));

            // A run started before an invalidation that answers after the newer run's answer
            // neither shows nor stores its older data.
            var late = new TaskCompletionSource<string>();
            var answers = new[] { late.Task, Task.FromResult("new") };
            var n = 0;
            var list = new CacheableItemDataSource<string>(cache, user, "l", (u, m) => answers[n++], TimeSpan.FromHours(1));
            var older = list.Load();
            list.InvalidateCache();
            Assert.Equal("new", await list.Get());
            late.SetResult("old");
            await older;
            Assert.Equal("new", list.Data);
            Assert.Equal("new", await list.Get(ApiRequestMode.CacheElseWeb));
        }

        private class Row
        {
            [PrimaryKey]
            public string Key { get; set; }
        }

        [Fact]
        public async Task A_store_waits_for_the_cache_lock_and_a_removal_under_it_leaves_it_the_open_connection()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            var db = new SqLiteDb(path);
            var cache = new SqliteObjectCache<Row>(db);
            Task store;
            using (db.GetConnectionWithLock().Lock())
            {
                store = Task.Run(() => cache.Store(new Row { Key = "k" }));
                Thread.Sleep(400);
                Assert.False(store.IsCompleted);
                db.Remove();
            }

            await store;
            Assert.NotNull(cache.Find("k"));
            db.Remove();
        }

        private class Retriable : ApiRequestContext<int, object>, IRetriableRequest
        {
            public override Task<int> Execute(object api) => Task.FromResult(0);
        }

        private class Failing : IApiRequestHandler
        {
            public int Calls;
            public Func<int, Exception> Error;

            public Task Apply<TResult, TApi>(ApiRequestContext<TResult, TApi> ctx) where TApi : class
            {
                var e = Error(++Calls);
                return e == null ? Task.CompletedTask : Task.FromException(e);
            }
        }

        [Fact]
        public async Task Network_errors_are_retried_twice_and_final_client_errors_not_at_all()
        {
            var flaky = new Failing { Error = n => n < 3 ? new NetworkErrorException(new Exception("net")) : null };
            await new RetryCallHandler(flaky).Apply(new Retriable());
            Assert.Equal(3, flaky.Calls);

            var missing = new Failing { Error = n => new ApiCallException(404, "none") };
            await Assert.ThrowsAsync<ApiCallException>(() => new RetryCallHandler(missing).Apply(new Retriable()));
            Assert.Equal(1, missing.Calls);

            var down = new Failing { Error = n => new NetworkErrorException(new Exception("net")) };
            await Assert.ThrowsAsync<NetworkErrorException>(() => new RetryCallHandler(down).Apply(new Retriable { DisableRetry = true }));
            Assert.Equal(1, down.Calls);
        }

        [Fact]
        public void A_queued_file_is_uploading_until_it_has_a_file_id_and_then_sending()
        {
            var file = new TelleTix.Core.Messages.MessageSendingQueueItem(new TelleTix.Core.Messages.MessageSendingQueueDbItem { ItemType = TelleTix.Core.Messages.MessageItemType.File, StoredFileName = "f.txt" });
            file.PrepareForSending();
            Assert.Equal(TelleTix.Core.Messages.SendingStates.UploadingFile, file.SendingState);

            file.FileId = "uploaded";
            file.SendingState = TelleTix.Core.Messages.SendingStates.Waiting;
            file.PrepareForSending();
            Assert.Equal(TelleTix.Core.Messages.SendingStates.Sending, file.SendingState);
            Assert.False(file.CanTryCancel());
        }
    }
}
