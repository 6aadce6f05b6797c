/*
 * Base contact service: it fetches contacts from the subclass and keeps only those with at least
 * one number. Any failure is reported to Tracker and yields an empty list.
 */
namespace App.Core.Contacts
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;
	using TelleTix.Core.Tracking;

	public abstract class ContactService : IContactService
	{
		protected abstract Task<List<Contact>> GetContactListImpl();

		public async Task<List<Contact>> GetContactListAsync()
		{
			try
			{
				var result = (await GetContactListImpl().ConfigureAwait(false))
				  .Where(x => x.Numbers?.Count > 0)
				  .ToList();

				return result;
			}
			catch (Exception ex)
			{
				Tracker.Report(ex, Levels.Error, null);
			}

			return new List<Contact>();
		}

		public virtual bool IsSupported()
		{
			return true;
		}
	}
}
