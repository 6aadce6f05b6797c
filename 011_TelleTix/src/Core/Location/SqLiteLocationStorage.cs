using System.Collections.Generic;
using System.Threading.Tasks;
using App.Core.Caching;
using SQLite;

namespace TelleTix.Core.Location
{
    /// <summary>
    /// The check-in queue in the common "wmcheckin" database, one row per event.
    /// </summary>
    public class SqLiteLocationStorage : ILocationStorage
    {
        private readonly SQLiteAsyncConnection _db;
        private Task _init;

        public SqLiteLocationStorage(SqliteCacheManager cm)
        {
            _db = cm.CreateCommonDb(SqliteCacheManager.CheckinCacheName).GetConnection();
        }

        private Task Init() => _init ??= _db.CreateTableAsync<CheckInEvent>();

        public async Task Store(CheckInEvent p)
        {
            await Init().ConfigureAwait(false);
            await _db.InsertAsync(p).ConfigureAwait(false);
        }

        public async Task<List<CheckInEvent>> Get()
        {
            await Init().ConfigureAwait(false);
            return await _db.Table<CheckInEvent>().ToListAsync().ConfigureAwait(false);
        }

        public async Task Delete(IEnumerable<CheckInEvent> list)
        {
            await Init().ConfigureAwait(false);
            foreach (var p in list)
                await _db.DeleteAsync<CheckInEvent>(p.Id).ConfigureAwait(false);
        }
    }
}
