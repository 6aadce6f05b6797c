using System.Collections.Generic;
using System.Threading.Tasks;
using SQLite;
using TelleTix.Core.Caching;

namespace TelleTix.Core.Location
{
	/// <summary>
	/// The check-in queue in its own SQLite file, one row per event.
	/// </summary>
	public class SqLiteLocationStorage : ILocationStorage
	{
		/// <summary>The queue's file, which Settings › Storage leaves: it is no cache.</summary>
		public const string DbName = "checkin";

		private readonly SqliteDbFactory _dbf;
		private SQLiteAsyncConnection _connection;

		public SqLiteLocationStorage(SqliteDbFactory dbf)
		{
			_dbf = dbf;
		}

		private async Task<SQLiteAsyncConnection> GetConnection()
		{
			if (_connection == null)
			{
				var connection = _dbf.GetDb(DbName, null).GetConnection();
				await connection.CreateTableAsync<CheckInEvent>().ConfigureAwait(false);
				_connection = connection;
			}

			return _connection;
		}

		public async Task Store(CheckInEvent p)
		{
			var c = await GetConnection().ConfigureAwait(false);
			await c.InsertOrReplaceAsync(p).ConfigureAwait(false);
		}

		public async Task<List<CheckInEvent>> Get()
		{
			var c = await GetConnection().ConfigureAwait(false);
			return await c.Table<CheckInEvent>().OrderBy(x => x.EventDateTimeUtc).ToListAsync().ConfigureAwait(false);
		}

		public async Task Delete(IEnumerable<CheckInEvent> list)
		{
			var c = await GetConnection().ConfigureAwait(false);
			await c.RunInTransactionAsync(t =>
			{
				foreach (var e in list)
				{
					t.Delete<CheckInEvent>(e.Id);
				}
			}).ConfigureAwait(false);
		}
	}
}
