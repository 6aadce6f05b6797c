/*
 * Sends journal records for a user through the journal API on a thread-pool thread. Repeats of the
 * same user and type within an hour are dropped unless forced. A static map shared by all
 * instances holds the last send time per key.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using App.Core;
using Api.Core;
using IO.Swagger.Api;
using TelleTix.Core.Logging;
using TalvoTor.Api.Requests.Journal;
using IO.Swagger.Model;
using static TelleTix.GuiHelper;
using Logger = TelleTix.Core.Logging.Logger;

namespace TelleTix.Core.Journal
{
	public class JournalWriter
	{
		private static readonly TimeSpan SamePeriod = TimeSpan.FromMinutes(60);
		private static readonly ConcurrentDictionary<string, DateTime> Sent = new ConcurrentDictionary<string, DateTime>();

		public void Write(UserModel user, int type, bool force, string message = null)
		{
			// For example, user name "u1" with type 3 gives the key "u1_3".
			var key = $"{user.UserName}_{type}";
			if (!force && Sent.TryGetValue(key, out var date) && date.Add(SamePeriod) > DateTime.UtcNow)
			{
				return;
			}
			// The time is stamped before the request runs, so a failed send still suppresses
			// repeats for the whole period.
			Sent[key] = DateTime.UtcNow;

			// Write returns at once; errors from the request are only logged, never passed to the
			// caller.
			ThreadPool.QueueUserWorkItem(async s =>
			{
				try
				{
					Dictionary<string, string> data = new Dictionary<string, string>();
					{
						data.Add("theme", Colors.ThemeName);
					}
					var request = new WriteRequest(
						new TalvoTorWebModelsJournalWriteJournalModel(
							message,
							data,
							type
						)
					);
					await user.Execute<IJournalApi>(request, false)
					          .ConfigureAwait(false);
				}
				catch (Exception e)
				{
					Logger.Exception(this, e);
				}
			});
		}
	}
}
